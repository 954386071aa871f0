using Common;

namespace Network
{
    /// <summary>
    /// One event a connection sends to its parent: what happened (MsgType), on which connection and
    /// server, for which device, unit and channel, the result of the answer, the command it answers
    /// (Parent) and up to five values whose meaning goes with MsgType.
    /// </summary>
    public class NetEvent
    {
        /// <summary>
        /// The kinds of events. The names are the callers'; svrOnline / svrOffline say the server was
        /// reached (logged in) / lost, msg1..msg4 are the events of the GUID file download
        /// (DownloadGuidFileClient), names ending in 9 those of the 9-series client.
        /// </summary>
        public enum type
        {
            svrOnline,
            svrOffline,
            msg1,
            msg2,
            msg3,
            msg4,
            AbnormalDevStatus,
            CaliInfoRemove,
            CaliOk,
            CheckChlUploadDF9,
            ChlBindTempBox9,
            ChlMove9,
            ChlUnBindTempBox9,
            ClearAlarm9,
            ClearFlag,
            ClientHeartBeatResp,
            Continue,
            Continue9,
            DelCombMap,
            DelOfflineDev,
            DelParalToDb,
            DevInfoPlus,
            DiskAlarm,
            EncodeStepFailed,
            failedGetChlView,
            failedGetDevList,
            failedHisContinue,
            FailedModifyDevID,
            failedMove,
            failedPressureCtrl,
            failedReservePause,
            failedSendAux,
            failedSendBarcode,
            failedSendChlInfo,
            failedSendHeightGaugeMap,
            failedSendMap,
            failedSendPressureMap,
            failedSendStart,
            failedSendStep,
            failedSendTempMap,
            failedSendWaterMap,
            failedSetMapDb,
            failedSetParal,
            failedStartConfirm,
            failedTempBoxCtrl,
            failedUpgradeContinue,
            failedUpgradeMove,
            failedWaterCtrl,
            FormationResult,
            getChlInfo,
            GetChlList9,
            GetChlView,
            getDevInfo,
            GetLastDfTime,
            getPopedom,
            getReservePause,
            getReservePausePlus,
            GetSvrVersion,
            GetTempBoxCtrlList9,
            GetTempBoxCtrlRunDatas9,
            GetVersionInfo,
            GetXwjSn,
            GetXwjVer,
            GetXwjVerEx,
            GetZwjAdapterFail,
            GetZwjAdapterSuccess,
            GetZwjIP,
            GetZwjSn,
            GetZwjSnEx,
            GetZwjVer,
            HisContinueSuccess,
            HisContinueTimeout,
            Jump9,
            MoveSuccess,
            OnGetDevList,
            OnUpDevStatus,
            PanException,
            PrtChanged,
            RecPlcData,
            RecRtData,
            RefreshZwjStatus,
            ResetStep,
            ResetStep9,
            ResetStepResult,
            RestBarcode9,
            SearchBmsIdFail,
            SearchBmsIdSuccess,
            SendAdapterJsonConfFail,
            SendAdapterJsonConfSuccess,
            SendAdapterMapFailed,
            SendAdapterMapSuccess,
            SendGlobalPrtSuccess,
            SendTempBoxProtocalFail9,
            SendTempBoxProtocalSuccess9,
            SendUpdateXwj,
            SendUpdateZwj,
            ServiceStatus,
            SetChlImage9,
            SetChlStatus9,
            SetChlTestInfoSrc9,
            SetParal,
            SetParalToDb,
            SetPopedom,
            SetStep9,
            SetTempBoxCtrlName9,
            SetTempBoxResult,
            SetTftp,
            specialContinue,
            Start9,
            StartTestID,
            StartTestTimeOut,
            Stop9,
            successSendAux,
            successSendBarcode,
            successSendMap,
            successSendStart,
            successSendStep,
            successSetMapDb,
            successStartStep,
            updateChlMap,
            updateDev,
            updateDev9,
            UpdateDevCailToolStatus,
            updateParal,
            updateTempBoxMap,
            updateXwjProgress,
            UpdateXwjTimeOut,
            UpdateZwjTimeOut,
            UpgradeMoveTimeOut,
        }

        public type MsgType { get; set; }

        /// <summary>
        /// The connection that sent the event.
        /// </summary>
        public OnLine Client { get; set; }

        public string SvrIP { get; set; }

        public byte DevType { get; set; }

        public Common.DevType.type DevTypee
        {
            get { return (Common.DevType.type)DevType; }
            set { DevType = (byte)value; }
        }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        public uint Result { get; set; }

        /// <summary>
        /// The command the event answers, or what the sender names as the event's parent.
        /// </summary>
        public object Parent { get; set; }

        public object Msg1 { get; set; }

        public object Msg2 { get; set; }

        public object Msg3 { get; set; }

        public object Msg4 { get; set; }

        public object Msg5 { get; set; }
    }

    /// <summary>
    /// A test moved to another channel (MoveSuccess): the channel it came from beside the one it is
    /// on now (DevTypee, DevID, UnitID, ChlID).
    /// </summary>
    public class NetEventMove : NetEvent
    {
        public DevType.type MoveFromDevTypee { get; set; }

        public ushort MoveFromDevID { get; set; }

        public byte MoveFromUnitID { get; set; }

        public int MoveFromChlID { get; set; }
    }

    /// <summary>
    /// A test continued from its history (HisContinueSuccess): the channel and test it came from.
    /// </summary>
    public class NetEventHisContinue : NetEventMove
    {
        public uint HisTestID { get; set; }
    }

    /// <summary>
    /// The answer to a step program reset on a channel (ResetStepResult); Msg4 carries the step
    /// program, Msg5 its start information.
    /// </summary>
    public class NetEventResetStep : NetEvent
    {
    }
}
