using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// A test channel of a device on a BTS server.
    /// </summary>
    public class Channel : ChlBase
    {
        public Channel()
        {
        }

        /// <summary>
        /// A copy of chl (its lists shared), for lookups that set fields without touching chl.
        /// </summary>
        public Channel(Channel chl)
        {
            foreach (System.Reflection.PropertyInfo prop in typeof(Channel).GetProperties())
            {
                if (prop.CanRead && prop.CanWrite && prop.GetIndexParameters().Length == 0)
                {
                    prop.SetValue(this, prop.GetValue(chl));
                }
            }
        }

        /// <summary>
        /// "dev_uid-unit-channel", the key of the channel in report_export.
        /// </summary>
        public string devUid_UnitChlID_ToString()
        {
            return devUidUnitChl_ID_ToString();
        }

        /// <summary>
        /// "device-unit-channel".
        /// </summary>
        public string devUnitChl_ID_ToString()
        {
            return ToString();
        }

        /// <summary>
        /// The BTS server the channel belongs to; its database holds the channel's tests.
        /// </summary>
        public string SvrIP { get; set; } = string.Empty;

        /// <summary>
        /// 测试编号, 0 = not known (the readers then take the current test).
        /// </summary>
        public uint TestID { get; set; }

        /// <summary>
        /// 充电电流量程
        /// </summary>
        public float ChgCurrRange { get; set; }

        /// <summary>
        /// 放电电流量程
        /// </summary>
        public float DchgCurrRange { get; set; }

        /// <summary>
        /// 电压量程
        /// </summary>
        public uint VoltRange { get; set; }

        public List<AuxChl> ListAuxChl { get; set; } = new List<AuxChl>();

        /// <summary>
        /// 并联通道
        /// </summary>
        public List<Channel> ParallChls { get; set; } = new List<Channel>();

        /// <summary>
        /// MACs of the communication boxes bound to the channel (ChlBoxMacBind.box_mac).
        /// </summary>
        public List<string> ListMac { get; set; } = new List<string>();

        /// <summary>
        /// IPs of those boxes, one per MAC (ChlBoxMacBind.box_ip).
        /// </summary>
        public List<string> ListBoxIP { get; set; } = new List<string>();

        public List<int> ListCan { get; set; } = new List<int>();

        public List<int> ListRs485 { get; set; } = new List<int>();

        /// <summary>
        /// The channel's number on its device as the device counts (real_chl_id).
        /// </summary>
        public int RealChlID { get; set; }

        /// <summary>
        /// The unit number as the user sees it and as 9-series packets carry it: the unit itself.
        /// </summary>
        public byte UnitIDDisplay
        {
            get { return UnitID; }
        }

        /// <summary>
        /// The lower machine of a 9-series device the channel belongs to.
        /// </summary>
        public ZwjItem Zwj { get; set; }

        /// <summary>
        /// 电池条码
        /// </summary>
        public string Barcode { get; set; } = string.Empty;

        /// <summary>
        /// The channel number as the user sees it: the channel itself.
        /// </summary>
        public int ChlIDDisplay
        {
            get { return ChlID; }
        }

        /// <summary>
        /// The device the channel belongs to.
        /// </summary>
        public Device Dev { get; set; }

        /// <summary>
        /// Position of the channel among its device's main channels, in map order.
        /// </summary>
        public int Index { get; set; }

        public bool IsOnline { get; set; }

        /// <summary>
        /// Selected, and under the mouse, in the channel view.
        /// </summary>
        public bool IsSelect { get; set; }

        public bool IsMouseIn { get; set; }

        /// <summary>
        /// The channel's light is on (SendLight).
        /// </summary>
        public bool IsLighted { get; set; }

        /// <summary>
        /// An aux voltage channel of the device is mapped to this channel (Plus device info).
        /// </summary>
        public bool isMaped { get; set; }

        /// <summary>
        /// The channel is being calibrated; it then takes no test commands.
        /// </summary>
        public bool IsCaling { get; set; }

        /// <summary>
        /// A data file of the channel is being uploaded (9 series).
        /// </summary>
        public bool IsUploadingDF { get; set; }

        /// <summary>
        /// The device forbids resuming the channel's test.
        /// </summary>
        public bool ForbidResume { get; set; }

        /// <summary>
        /// Ranges are kept to 1/10000 of the range (not 1/1000); the step limits are then sent so.
        /// </summary>
        public bool Is10000Accuracy { get; set; }

        /// <summary>
        /// Grade of the channel and of its device; only channels whose grades agree are listed as
        /// in use.
        /// </summary>
        public int Grade { get; set; }

        public int DevGrade { get; set; }

        // Real-time data, as the last report of the device gave it (base units: V, A, Ah, Wh, ms).

        public uint Cycle { get; set; }

        public uint StepID { get; set; }

        /// <summary>
        /// The step numbers of the Plus report: the step, then its sub-steps.
        /// </summary>
        public uint[] SubStepID { get; set; } = new uint[0];

        public StepType.type StepType { get; set; }

        /// <summary>
        /// The work state as the device reports it; WorkTypee reads it.
        /// </summary>
        public uint WorkType { get; set; }

        /// <summary>
        /// The work state, read by the numbering of the device's protocol (Plus or older).
        /// </summary>
        public Common.WorkType.type WorkTypee
        {
            get { return Common.DevType.IsPlus(DevType) ? Common.WorkType.ToPlusType(WorkType) : Common.WorkType.ToType(WorkType); }
        }

        /// <summary>
        /// A test is running on the channel (running, also under synchronous control).
        /// </summary>
        public bool IsRunning
        {
            get { return WorkTypee == Common.WorkType.type.WT_CHG || WorkTypee == Common.WorkType.type.WT_SYNC; }
        }

        /// <summary>
        /// Step time, ms.
        /// </summary>
        public ulong TestTime { get; set; }

        /// <summary>
        /// Test time, ms.
        /// </summary>
        public ulong TotalTime { get; set; }

        public double Volt { get; set; }

        public double Curr { get; set; }

        public double IR { get; set; }

        public double Temp { get; set; }

        /// <summary>
        /// Capacity and energy of the 9 series' report (one value for charge and discharge).
        /// </summary>
        public double Cap { get; set; }

        public double Eng { get; set; }

        public double CCap { get; set; }

        public double DCap { get; set; }

        public double CEng { get; set; }

        public double DEng { get; set; }

        /// <summary>
        /// The charge and discharge energy as the raw 64 bits of the report.
        /// </summary>
        public ulong nCEng { get; set; }

        public ulong nDEng { get; set; }

        public double TotalCap { get; set; }

        public double TotalEng { get; set; }

        /// <summary>
        /// The current range the step runs in.
        /// </summary>
        public float CurrStepRange { get; set; }

        /// <summary>
        /// The current ranges of the channel.
        /// </summary>
        public List<float> ListStepRange { get; set; } = new List<float>();

        /// <summary>
        /// The charge current range of the channel with its parallel channels: theirs added to
        /// its own.
        /// </summary>
        public float ChgParalRange
        {
            get { return ChgCurrRange + ParallChls.Sum(p => p.ChgCurrRange); }
        }

        /// <summary>
        /// Protection (log) code, with its values (Plus).
        /// </summary>
        public uint PrtCode { get; set; }

        public float[] PrtValue { get; set; } = new float[0];

        public uint WarningCode { get; set; }

        /// <summary>
        /// The test the last report belongs to; a change clears the DBC, SMBUS and converter data.
        /// </summary>
        public uint RtTestID { get; set; }

        /// <summary>
        /// Sequence number of the last record, and of the record in the data file.
        /// </summary>
        public ulong SeqID { get; set; }

        public ulong CurrSeqID { get; set; }

        /// <summary>
        /// The test changed (RtTestID), and the channel's test data is to be read again.
        /// </summary>
        public bool bTestIDChange { get; set; }

        public bool bRequery { get; set; }

        /// <summary>
        /// Reserved pause (预约暂停): at a step and cycle, or a time; the type is
        /// ReversePauseType.type.
        /// </summary>
        public uint ReservePauseStep { get; set; }

        public uint ReservePauseCycle { get; set; }

        public uint ReservePauseType { get; set; }

        /// <summary>
        /// The time of the reserved pause, s since 1970-01-01, and its time-out, s.
        /// </summary>
        public uint ReservePauseTime { get; set; }

        public uint ReservePauseTimeOut { get; set; }

        /// <summary>
        /// The sound-and-light alarm state (VoiceLightState, as a number).
        /// </summary>
        public uint VoiceLightState { get; set; }

        /// <summary>
        /// The main channel this one runs in parallel with; null when it is none's.
        /// </summary>
        public Channel ParallMainChl { get; set; }

        /// <summary>
        /// The channel of the combined (COMB) device this channel is mapped to.
        /// </summary>
        public int CombUnitID { get; set; }

        public int CombChlID { get; set; }

        /// <summary>
        /// The temporary barcode file's values for the channel: start remark, BDMS barcode and
        /// battery mass.
        /// </summary>
        public string StartRemark { get; set; } = string.Empty;

        public string BdmsBarcode { get; set; } = string.Empty;

        public string BatteryMass { get; set; } = string.Empty;

        /// <summary>
        /// The lock of the channel (ChlLock file); null when it is not locked.
        /// </summary>
        public ChlLock LockInfo { get; set; }

        public bool Locked
        {
            get { return LockInfo != null; }
        }

        /// <summary>
        /// Aux channels by AuxID (83 and older), and by "AuxID-ChlType-TypeID" (Plus).
        /// </summary>
        public Dictionary<int, AuxChl> DicAuxChl { get; set; } = new Dictionary<int, AuxChl>();

        public Dictionary<string, AuxChl> DicAuxChlPlus { get; set; } = new Dictionary<string, AuxChl>();

        /// <summary>
        /// Every aux channel of the channel answers.
        /// </summary>
        public bool IsAuxOnline
        {
            get { return ListAuxChl.All(p => p.IsXwjOnline); }
        }

        /// <summary>
        /// The DBC/SMBUS values (virtual aux channels) and those of the CLab boards.
        /// </summary>
        public List<VirtualAuxChl> ListVirtualAuxChl { get; set; } = new List<VirtualAuxChl>();

        public List<CLabVirtualAuxChl> ListCLabVirtualAuxChl { get; set; } = new List<CLabVirtualAuxChl>();

        /// <summary>
        /// The DBC, SMBUS and converter settings of the running test, read again on a new test.
        /// </summary>
        public List<DBC> ListDbc { get; set; } = new List<DBC>();

        public SMBUS Smbus { get; set; } = new SMBUS();

        public AdapterRtDf AdapterRt { get; set; } = new AdapterRtDf();

        public Grouping CusVarGroup { get; set; } = new Grouping();

        /// <summary>
        /// Points of the live curve, oldest first.
        /// </summary>
        public List<RtCurveItem> ListRtCurveData { get; set; } = new List<RtCurveItem>();

        // 9 series: the channel's place on its lower machine.

        public uint ZwjNuid { get; set; }

        public uint UnitNuid { get; set; }

        public ChlRtParam ChlRtParam9 { get; set; }

        private WorkStatus _workStatus;

        /// <summary>
        /// The work state a 9-series server reports (a WorkType number); WorkType follows it.
        /// </summary>
        public WorkStatus WorkStatus
        {
            get { return _workStatus; }
            set
            {
                _workStatus = value;
                if (value != null)
                {
                    WorkType = value.Value;
                }
            }
        }

        public List<float> ListRtValue9 { get; set; } = new List<float>();

        public int AuxIndex { get; set; }

        public int AuxMapUnitID { get; set; }

        public int AuxMapChlID { get; set; }
    }
}
