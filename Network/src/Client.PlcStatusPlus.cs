/*
 * Decodes PLC status packets into device state, dispatches Plus responses, reassembles fragmented
 * replies, and splits large outgoing packets. The two PLC parsers each run only for their own
 * PlcType value: 3 selects the AU layout and 4 selects the LY3PT layout. Both turn each on/off
 * flag into one bit of an int through the GetAuStatus overloads, and write lists on the Device
 * that are indexed by FixLevel - 1. OnRespPlus routes each command code to its handler. OnSubResp
 * collects sub-packets per device and command, and SendPlusCmd cuts any serialized proto over 3996
 * bytes into numbered chunks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BTSPLUS;
using Common;
using Network.App;
using Proto;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region 解包处理
        /// <summary>
        /// Copies an AU status packet into dev.PlcM2AUStatus; any other PlcType leaves the device
        /// unchanged. FixLevel is 1-based, so level 1 maps to index 0. A list that is too short
        /// grows by a single Add, which puts the value at nIndex only when the list length equals
        /// nIndex at that moment. Fix levels therefore need to fill the lists from the front,
        /// without gaps.
        /// </summary>
        private void SetPlcStatusAU80(Device dev, TPacketPlcStatus proto)
        {
            if (proto.PlcType != 3)
            {
                return;
            }
            dev.PlcTypee = Device.PlcType.PlcAU;
            // The protocol's numeric CommStatus is cast straight to ConnectType, so the two sides
            // must keep the same numbering.
            dev.PlcM2AUStatus.ConnectStatus = (Device.PlcBase.ConnectType)proto.CommStatus;
            foreach (var item in proto.AU.FixList)
            {
                // Hot-chamber statuses start at this fix's slot and use one consecutive slot per
                // item. A fix at level 2 with three statuses writes indexes 1, 2 and 3.
                int nIndex = (int)(item.FixLevel - 1);
                //AU 热室
                foreach (var fixststus in item.StatusList)
                {
                    // Each status item becomes one bitmask int here; see GetAUStatus.
                    int nData = GetAUStatus(fixststus);
                    if (dev.PlcM2AUStatus.ListHotStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListHotStatus.Add(nData);
                    }
                    else
                    {
                        dev.PlcM2AUStatus.ListHotStatus[nIndex] = nData;
                    }
                    nIndex++;
                }
                //条码
                nIndex = (int)(item.FixLevel - 1);
                // i is the barcode's position inside this fix's inner list, while nIndex stays
                // fixed for the whole barcode loop. All barcodes of one fix go into
                // ListBarcode[nIndex].
                int i = 0;
                foreach (var itemCode in item.BarCodeList)
                {
                    if (dev.PlcM2AUStatus.ListBarcode.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListBarcode.Add(new List<string>());
                    }
                    if (dev.PlcM2AUStatus.ListBarcode[nIndex].Count <= i)
                    {
                        // Raw barcode bytes are decoded with the platform default code page, not a
                        // fixed encoding.
                        dev.PlcM2AUStatus.ListBarcode[nIndex].Add(System.Text.Encoding.Default.GetString(itemCode.ToByteArray()));
                    }
                    else
                    {
                        dev.PlcM2AUStatus.ListBarcode[nIndex][i] = System.Text.Encoding.Default.GetString(itemCode.ToByteArray());
                    }
                    i++;
                }
                //电芯坐标
                foreach (var itemLoc in item.LocationAddrList)
                {
                    if (dev.PlcM2AUStatus.listBatteryLoc.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.listBatteryLoc.Add((int)itemLoc);
                    }

                    // Runs after the Add as well; in that case it only rewrites the same value.
                    dev.PlcM2AUStatus.listBatteryLoc[nIndex] = (int)itemLoc;
                    nIndex++;
                }
            }

            foreach (var item in proto.AU.ColdFixList)
            {
                // Cold-chamber entries are PlcM2AUCool objects. They are created on demand so that
                // later loops can set single fields on them.
                int nIndex = (int)(item.FixLevel - 1);
                //AU 冷室
                foreach (var fixStatus in item.StatusList)
                {
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }
                    dev.PlcM2AUStatus.ListCoolStatus[nIndex].Status = GetAUStatus(fixStatus);
                    nIndex++;
                }
                // The pressure, origin and temperature loops below never move nIndex. Every value
                // in those lists writes the same entry at FixLevel - 1, so the last item in each
                // list wins.
                nIndex = (int)(item.FixLevel - 1);
                foreach (var setPress in item.SetPressList)
                {
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }
                    // Pressure is stored as a tenth-unit int with truncation. A SetPress of 1.27
                    // becomes (int)12.7 = 12.
                    dev.PlcM2AUStatus.ListCoolStatus[nIndex].PressSet = (int)(setPress * 10);
                }
                foreach (var relPress in item.RealPressList)
                {
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }
                    dev.PlcM2AUStatus.ListCoolStatus[nIndex].Press = (int)(relPress * 10);
                }
                foreach (var come in item.FixComeFromList)
                {
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= nIndex)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }
                    dev.PlcM2AUStatus.ListCoolStatus[nIndex].ComeFrom = (int)come;
                }
                int j = 0;
                // Temperatures go into a per-entry list by position j, scaled by 10 and truncated
                // like the pressures. This loop indexes ListCoolStatus[nIndex] without creating
                // it, so the entry must already exist from one of the loops above.
                foreach (var temp in item.TempList)
                {
                    if (dev.PlcM2AUStatus.ListCoolStatus[nIndex].ListTemp.Count <= j)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus[nIndex].ListTemp.Add((int)(temp * 10));
                    }
                    else
                    {
                        dev.PlcM2AUStatus.ListCoolStatus[nIndex].ListTemp[j] = (int)(temp * 10);
                    }
                    j++;
                }
            }
        }
        /// <summary>
        /// Packs the flags of one AU status item into a bitmask. Each field whose value is exactly
        /// 1 sets the bit numbered by its PlcM2AU.type enum value. Values of 0, 2 or more leave the
        /// bit clear. For example, if only Request is 1 and Request has enum value 1, the result is
        /// 2. Starting from 0 means every flag not reported as 1 reads as off.
        /// </summary>
        private int GetAUStatus(TProtoAUStatusItem fixststus)
        {
            int nData = 0;
            //AU 热室
            GetAuStatus(fixststus.RunStatus.Value, Device.PlcM2AU.type.RunStatus, ref nData);
            GetAuStatus(fixststus.Request.Value, Device.PlcM2AU.type.Request, ref nData);
            GetAuStatus(fixststus.WorkFinish.Value, Device.PlcM2AU.type.WorkFinish, ref nData);
            GetAuStatus(fixststus.ReqStop.Value, Device.PlcM2AU.type.ReqStop, ref nData);
            GetAuStatus(fixststus.Move2.Value, Device.PlcM2AU.type.Move2, ref nData);
            GetAuStatus(fixststus.SmokeAlarm1.Value, Device.PlcM2AU.type.SmokeAlarm1, ref nData);
            GetAuStatus(fixststus.Material.Value, Device.PlcM2AU.type.Material, ref nData);
            GetAuStatus(fixststus.FixTempRange.Value, Device.PlcM2AU.type.FixTempRange, ref nData);
            GetAuStatus(fixststus.PressAlarm.Value, Device.PlcM2AU.type.PressAlarm, ref nData);
            GetAuStatus(fixststus.AllNG.Value, Device.PlcM2AU.type.AllNG, ref nData);
            GetAuStatus(fixststus.PressChange.Value, Device.PlcM2AU.type.PressChange, ref nData);
            GetAuStatus(fixststus.AutoStatus.Value, Device.PlcM2AU.type.AutoStatus, ref nData);
            GetAuStatus(fixststus.PowerCali.Value, Device.PlcM2AU.type.PowerCali, ref nData);
            GetAuStatus(fixststus.TestingAddr.Value, Device.PlcM2AU.type.TestingAddr, ref nData);
            GetAuStatus(fixststus.BarCodeBind.Value, Device.PlcM2AU.type.BarCodeBind, ref nData);
            GetAuStatus(fixststus.FixShield.Value, Device.PlcM2AU.type.FixShield, ref nData);
            GetAuStatus(fixststus.SmokeAlarmOpp.Value, Device.PlcM2AU.type.SmokeAlarmOpp, ref nData);
            GetAuStatus(fixststus.FixStatus.Value, Device.PlcM2AU.type.FixStatus, ref nData);
            GetAuStatus(fixststus.FixTempRangeOpp.Value, Device.PlcM2AU.type.FixTempRangeOpp, ref nData);
            GetAuStatus(fixststus.Heart.Value, Device.PlcM2AU.type.Heart, ref nData);
            GetAuStatus(fixststus.Form5Verr.Value, Device.PlcM2AU.type.Form5Verr, ref nData);
            GetAuStatus(fixststus.FireAlarm.Value, Device.PlcM2AU.type.FireAlarm, ref nData);
            GetAuStatus(fixststus.FixDoorClose.Value, Device.PlcM2AU.type.FixDoorClose, ref nData);
            GetAuStatus(fixststus.FixOpen.Value, Device.PlcM2AU.type.FixOpen, ref nData);
            GetAuStatus(fixststus.WholeError.Value, Device.PlcM2AU.type.WholeError, ref nData);
            GetAuStatus(fixststus.SmokeAlarm2.Value, Device.PlcM2AU.type.SmokeAlarm2, ref nData);
            GetAuStatus(fixststus.MESFireAlarm.Value, Device.PlcM2AU.type.MESFireAlarm, ref nData);
            GetAuStatus(fixststus.FixReqSpray.Value, Device.PlcM2AU.type.FixReqSpray, ref nData);
            GetAuStatus(fixststus.TurnCap.Value, Device.PlcM2AU.type.TurnCap, ref nData);
            GetAuStatus(fixststus.FanStatus.Value, Device.PlcM2AU.type.FanStatus, ref nData);

            return nData;
        }
        /// <summary>
        /// Copies an LY3PT status packet into dev.Plc3PT; any other PlcType leaves the device
        /// unchanged. It produces two line-wide bitmasks and one bitmask plus analog readings per
        /// fix. The whole body sits in a try whose catch discards the exception, so parsing simply
        /// stops at the point of failure.
        /// </summary>
        private void SetPlcStatus3PT80(Device dev, TPacketPlcStatus proto)
        {
            try
            {
                if (proto.PlcType != 4)
                {
                    return;
                }
                dev.PlcTypee = Device.PlcType.PlcLY3PT;
                dev.Plc3PT.ConnectStatus = (Device.PlcBase.ConnectType)proto.CommStatus;
                //解析整线状态
                int nData = 0;
                // The general and whole-line flags use separate enums and separate target fields.
                // nData is reset to 0 between them so that bits never carry over.
                GetAuStatus(proto.Air.Whole.NearFireAlarm.Value, Device.PlcLY3PT.GeneralStatusType.NearFireAlarm, ref nData);
                GetAuStatus(proto.Air.Whole.FixAbnormal.Value, Device.PlcLY3PT.GeneralStatusType.FixAbnormal, ref nData);
                GetAuStatus(proto.Air.Whole.WholeDoorStatus.Value, Device.PlcLY3PT.GeneralStatusType.WholeDoorStatus, ref nData);
                GetAuStatus(proto.Air.Whole.WholeHeart.Value, Device.PlcLY3PT.GeneralStatusType.WholeHeart, ref nData);
                GetAuStatus(proto.Air.Whole.WholeAutoState.Value, Device.PlcLY3PT.GeneralStatusType.WholeAutoState, ref nData);
                dev.Plc3PT.GeneralStatus = nData;
                nData = 0;
                GetAuStatus(proto.Air.Whole.WholeProtect.Value, Device.PlcLY3PT.WholeStatusType.WholeProtect, ref nData);
                GetAuStatus(proto.Air.Whole.SystemRun.Value, Device.PlcLY3PT.WholeStatusType.SystemRun, ref nData);
                GetAuStatus(proto.Air.Whole.Mode.Value, Device.PlcLY3PT.WholeStatusType.Mode, ref nData);
                GetAuStatus(proto.Air.Whole.AlarmReset.Value, Device.PlcLY3PT.WholeStatusType.AlarmReset, ref nData);
                GetAuStatus(proto.Air.Whole.OnlineDetection.Value, Device.PlcLY3PT.WholeStatusType.OnlineDetection, ref nData);
                dev.Plc3PT.WholeStatus = nData;
                //解析工位状态
                foreach (var fixStatus in proto.Air.FixList)
                {
                    // Fix levels are 1-based. nData starts again at 0 for each fix, so its status
                    // describes only that fix.
                    int nFixIndex = (int)(fixStatus.FixLevel - 1);
                    nData = 0;
                    // Tray flags come from list positions 0 to 3, one per tray layer. GetArrData
                    // returns 0 for any missing position, so a short list just leaves the higher
                    // layer bits clear.
                    GetAuStatus(GetArrData(fixStatus.InTrayList.ToList(), 0, 1), Device.PlcLY3PTItem.type.InTrayL1, ref nData);
                    GetAuStatus(GetArrData(fixStatus.InTrayList.ToList(), 1, 1), Device.PlcLY3PTItem.type.InTrayL2, ref nData);
                    GetAuStatus(GetArrData(fixStatus.HasTrayList.ToList(), 0, 1), Device.PlcLY3PTItem.type.HasTrayL1, ref nData);
                    GetAuStatus(GetArrData(fixStatus.HasTrayList.ToList(), 1, 1), Device.PlcLY3PTItem.type.HasTrayL2, ref nData);
                    GetAuStatus((int)fixStatus.CylinderForeIn.Value, Device.PlcLY3PTItem.type.CylinderForeIn, ref nData);
                    GetAuStatus((int)fixStatus.CylinderBackIn.Value, Device.PlcLY3PTItem.type.CylinderBackIn, ref nData);
                    GetAuStatus((int)fixStatus.SmokeParticls.Value, Device.PlcLY3PTItem.type.SmokeParticls, ref nData);
                    GetAuStatus((int)fixStatus.SmokeScope.Value, Device.PlcLY3PTItem.type.SmokeScope, ref nData);
                    GetAuStatus((int)fixStatus.DoorState.Value, Device.PlcLY3PTItem.type.DoorState, ref nData);
                    GetAuStatus((int)fixStatus.CylinderPowerState.Value, Device.PlcLY3PTItem.type.CylinderPowerState, ref nData);
                    GetAuStatus((int)fixStatus.WzyAirState.Value, Device.PlcLY3PTItem.type.WzyAirState, ref nData);
                    GetAuStatus((int)fixStatus.LowAirState.Value, Device.PlcLY3PTItem.type.LowAirState, ref nData);
                    GetAuStatus((int)fixStatus.HighAirState.Value, Device.PlcLY3PTItem.type.HighAirState, ref nData);
                    GetAuStatus((int)fixStatus.IsTrayTop.Value, Device.PlcLY3PTItem.type.IsTrayTop, ref nData);
                    GetAuStatus((int)fixStatus.AutoState.Value, Device.PlcLY3PTItem.type.AutoState, ref nData);
                    GetAuStatus(GetArrData(fixStatus.InTrayList.ToList(), 2, 1), Device.PlcLY3PTItem.type.InTrayL3, ref nData);
                    GetAuStatus(GetArrData(fixStatus.InTrayList.ToList(), 3, 1), Device.PlcLY3PTItem.type.InTrayL4, ref nData);
                    GetAuStatus(GetArrData(fixStatus.HasTrayList.ToList(), 2, 1), Device.PlcLY3PTItem.type.HasTrayL3, ref nData);
                    GetAuStatus(GetArrData(fixStatus.HasTrayList.ToList(), 3, 1), Device.PlcLY3PTItem.type.HasTrayL4, ref nData);
                    GetAuStatus((int)fixStatus.LightState.Value, Device.PlcLY3PTItem.type.Light, ref nData);
                    GetAuStatus((int)fixStatus.SprayRequest.Value, Device.PlcLY3PTItem.type.SprayRequest, ref nData);

                    // Grows the list by one when needed. The new item lands at nFixIndex only if
                    // the list length equals nFixIndex, so fixes are expected to arrive from level
                    // 1 upward without gaps.
                    if (dev.Plc3PT.ListStatus.Count <= nFixIndex)
                    {
                        dev.Plc3PT.ListStatus.Add(new Device.PlcLY3PTItem());
                    }

                    dev.Plc3PT.ListStatus[nFixIndex].Status = nData;
                    // Analog values use a factor of 10, and Convert.ToInt32 rounds instead of
                    // truncating. An EnvTemp of 23.46 gives 234.6 and is stored as 235; midpoints
                    // round to even. The cold-chamber values above are truncated instead.
                    dev.Plc3PT.ListStatus[nFixIndex].AirPressure = GetArrData(fixStatus.NegAirValueList.ToList(), 0, 10);
                    dev.Plc3PT.ListStatus[nFixIndex].EvnTempLeft = GetArrData(fixStatus.EnvTempList.ToList(), 0, 10);
                    // Type and error code are taken unscaled from position 0 of their lists; a
                    // missing entry gives 0.
                    dev.Plc3PT.ListStatus[nFixIndex].CtrlType = GetArrData(fixStatus.OptionTypeList.ToList(), 0, 1);
                    dev.Plc3PT.ListStatus[nFixIndex].ErrCode = GetArrData(fixStatus.ErrCodeList.ToList(), 0, 1);
                    dev.Plc3PT.ListStatus[nFixIndex].EvnTempRight = GetArrData(fixStatus.EnvTempList.ToList(), 1, 10);
                    dev.Plc3PT.ListStatus[nFixIndex].EvnTemp3 = GetArrData(fixStatus.EnvTempList.ToList(), 2, 10);
                    dev.Plc3PT.ListStatus[nFixIndex].EvnTemp4 = GetArrData(fixStatus.EnvTempList.ToList(), 3, 10);
                    dev.Plc3PT.ListStatus[nFixIndex].EvnTemp5 = GetArrData(fixStatus.EnvTempList.ToList(), 4, 10);
                    dev.Plc3PT.ListStatus[nFixIndex].EvnTemp6 = GetArrData(fixStatus.EnvTempList.ToList(), 5, 10);
                    dev.Plc3PT.ListStatus[nFixIndex].EvnTemp7 = GetArrData(fixStatus.EnvTempList.ToList(), 6, 10);
                    dev.Plc3PT.ListStatus[nFixIndex].EvnTemp8 = GetArrData(fixStatus.EnvTempList.ToList(), 7, 10);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each overload sets the bit numbered by the enum value only when the status equals 1, and
        /// leaves nData untouched otherwise. Example: a type value of 5 with status 1 turns nData
        /// 0b0001 into 0b100001. Enum values must stay within 0–31, because a shift on int uses
        /// only the low five bits of the count.
        /// </summary>
        private void GetAuStatus(int uStatus, Device.PlcLY3PTItem.type t, ref int nData)
        {
            if (uStatus == 1)
            {
                nData = nData | (1 << (int)t);
            }
        }
        /// <summary>
        /// Same as above, for uint statuses and the whole-line status enum.
        /// </summary>
        private void GetAuStatus(uint uStatus, Device.PlcLY3PT.WholeStatusType t, ref int nData)
        {
            if (uStatus == 1)
            {
                nData = nData | (1 << (int)t);
            }
        }
        /// <summary>
        /// Same as above, for uint statuses and the general-status enum.
        /// </summary>
        private void GetAuStatus(uint uStatus, Device.PlcLY3PT.GeneralStatusType t, ref int nData)
        {
            if (uStatus == 1)
            {
                nData = nData | (1 << (int)t);
            }
        }
        /// <summary>
        /// Same as above, for uint statuses and the AU item enum.
        /// </summary>
        private void GetAuStatus(uint uStatus, Device.PlcM2AU.type t, ref int nData)
        {
            if (uStatus == 1)
            {
                nData = nData | (1 << (int)t);
            }
        }
        /// <summary>
        /// Reads listData[Indx] multiplied by nMult as an int, and returns 0 when the list is null
        /// or too short for the index. The dynamic cast lets the multiplication work for any
        /// numeric element type at run time. Convert.ToInt32 then rounds fractional results and
        /// throws if the value falls outside the int range. Example: [1.5f, 2.25f] with Indx 1 and
        /// nMult 10 gives 22.5, which is stored as 22 under round-to-even.
        /// </summary>
        private int GetArrData<T>(List<T> listData, int Indx, int nMult = 1)
        {
            int nRet = 0;
            if (listData != null && (listData.Count - 1) >= Indx)
            {
                nRet = Convert.ToInt32((dynamic)listData[Indx] * nMult);
            }
            return nRet;
        }
        #endregion
        /// <summary>
        /// The four server status codes are exposed read-only; they are written elsewhere in
        /// Client.
        /// </summary>
        public int SvrDisStatus
        {
            get { return _svrDiskStatus; }
        }
        public int SvrMemoryStatus
        {
            get { return _svrMemoryStatus; }
        }
        public int SvrThreadStatus
        {
            get { return _svrThreadStatus; }
        }
        public int SvrMysqlStatus
        {
            get { return _svrMysqlStatus; }
        }
        /// <summary>
        /// True only when all four server status codes are 0; any nonzero code marks the server as
        /// unusable.
        /// </summary>
        public bool SvrEnable
        {
            get
            {
                if (this._svrDiskStatus != 0 || this._svrMemoryStatus != 0 || this._svrThreadStatus != 0 || this._svrMysqlStatus != 0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Enables the Plus heartbeat only for servers whose version is at least 0x800 and whose
        /// SvrData is on or after a fixed cutoff date. TotalDays &gt;= 0 also accepts the exact
        /// cutoff. Any exception during the check counts as not allowed.
        /// </summary>
        private  bool AllowPlusHeartBeat
        {
            get
            {
                if ((int)SvrVersion < 0x800)
                {
                    return false;
                }
                try
                {
                    var Date = new DateTime(2019, 9, 6);
                    if ((SvrData - Date).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        #region ---------------服务磁盘空间显示---------------
        /// <summary>
        /// Plain read/write properties for the disk root, total size and free size that the
        /// database and NDC servers report.
        /// </summary>
        public string DbRoot { get { return _dbRoot; } set { _dbRoot = value; } }
        public int DbTotalDisk { get { return _dbTotalDisk; } set { _dbTotalDisk = value; } }
        public int DbFreeDisk { get { return _dbFreeDisk; } set { _dbFreeDisk = value; } }

        public string NdcRoot { get { return _ndcRoot; } set { _ndcRoot = value; } }
        public int NdcTotalDisk { get { return _ndcTotalDisk; } set { _ndcTotalDisk = value; } }
        public int NdcFreeDisk { get { return _ndcFreeDisk; } set { _ndcFreeDisk = value; } }
        #endregion
        /// <summary>
        /// Routes a decoded Plus command code to its handler and passes along the received bytes
        /// unchanged. One case uses the base CommandConst set instead of the Plus set, so both code
        /// spaces share this switch. An unknown code is logged in hexadecimal; for example, 26 is
        /// logged as 0x1a.
        /// </summary>
        protected void OnRespPlus(UInt16 sCmd, List<Byte> listRecBuf)
        {
            switch (sCmd)
            {
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_DEV_MODEL_INFO:
                    OnPlusRespGetDevInfo(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.CMD_NDC_RELIADE:
                    OnPlusCmdRt(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SET_DB_OPTION:
                    OnPlusRespSendStartRemarkInfo(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_STEP:
                    OnPlusRespSendStep(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SET_DBC_STEP:
                    OnPlusRespSetStepDBC(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_START_INFO:
                    OnPlusRespSendStart(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_START_INFO_CONFIRM:
                    OnPlusRespStartConfirm(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_DEV_INFO:
                    OnPlusRespStartInfo(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_STOP:
                    OnPlusRespStop(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_CONTINUE:
                    OnPlusRespContinue(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_JUMP:
                    OnPlusRespJump(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_CLEAR_STEP:
                    OnPlusRespClear(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_VERSION_INFO:
                    OnPlusRespGetVersionInfo(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_MAP:
                    OnPlusRespSetMap(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_PUT_FILE:
                    OnRespPutFile(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_RESET_STEP:
                    OnPlusRespResetStep(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_MOVE:
                    OnPlusRespMove(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_HEART_BEAT_INFO:
                    OnPlusRespHeartBeat(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_TFTP:
                    OnRespSendTftpPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SET_PARALLEL_DB_SWITCH:
                    OnRespSetParalDbPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_RESERVE_PAUSE:
                    OnRespReservePausePlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_GET_RESERVE_PAUSE:
                    OnRespGetReservePausePlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SET_DEV_ID:
                    OnRespSetDevIDPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_RESTART_ZWJ:
                    OnRespRestartZwjPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_LIGHT:
                    OnRespLightPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_HIS_CONTINUE:
                    OnPlusRespHisConginue(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_TEMP_MAP:
                    OnRespSendTempMapPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_GET_DEV_LIST:
                    OnRespGetDevListPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_QUERY_ALNORMAL_STATUS:
                    OnRespAlnormalDevStatus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_UPDATE_DEV_STATUS:
                    OnRespUpdateDevStatusPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_DEL_OFFLINE_DEV:
                    OnRespDelOfflineDevPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEL_DEV:
                    OnRespSelectDevPlus(listRecBuf);
                    break;
                case (UInt16)CommandConst.CMD_XWJ_COMPL:
                    OnCmdUpdateXwjProgress(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SET_ALARM:
                    OnRespSetAlarmPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SET_RTC:
                    OnRespSendSetRtcPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEND_ALL_STEP:
                    OnPlusRespSendGlobalPrt(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SET_DBC:
                    OnPlusRespSendDBC(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_PLC_STATUS:
                    OnPlcStatusPlus(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_SEARCH_BMS:
                    OnPlusRespSearchBms(listRecBuf);
                    break;
                case (UInt16)NDCPlusApp.CommandConstPlus.NORESP_GET_ZWJ_ADAPTER:
                    OnRespGetZwjAdapter(listRecBuf);
                    break;
                default:
                    LogErr(string.Format("不识别命令：0x{0:x}", sCmd));
                    break;
            }
        }
        /// <summary>
        /// Reassembles a fragmented Plus response. Fragments are keyed by device type, device ID
        /// and extended command, so streams from different devices or commands never mix. A
        /// fragment with SubIndex 0 clears the buffer and starts a new message, and every fragment
        /// appends its bytes. The returned list is the same instance kept in the dictionary, so the
        /// next fragment with that key keeps changing it.
        /// </summary>
        List<Byte> OnSubResp(PacketPlusResp resp)
        {
            string sKey = string.Format("{0}-{1}-{2}", resp.DevType, resp.DevID, resp.CmdEx);
            List<Byte> listBuf = null;
            if (_dicPlusSubBuf.ContainsKey(sKey))
            {
                listBuf = _dicPlusSubBuf[sKey];
            }
            else
            {
                listBuf = new List<byte>();
                _dicPlusSubBuf[sKey] = listBuf;
            }
            if (resp.SubIndex == 0)
            {
                listBuf.Clear();
            }
            listBuf.AddRange(resp.ProtoBuf);
            return listBuf;
        }
        /// <summary>
        /// Asks for device info only when the device is offline or was just added, so known online
        /// devices are not polled again.
        /// </summary>
        void UpdateDevicePlus(Device dev, bool bExist)
        {
            if ((!dev.IsOnline) || (!bExist))
            {
                SendGetPlusDevInfo(dev.DevType, dev.DevID);
            }
        }
        void UpdateDevicePlus(Byte btDevType, UInt16 sDevID)
        {
            SendGetPlusDevInfo((DevType.type)btDevType, sDevID);
        }
        /// <summary>
        /// Sends a device-info poll with the default empty request body, addressed by device type
        /// and ID.
        /// </summary>
        public void SendGetPlusDevInfo(DevType.type devType, UInt16 sDevID)
        {
            BTSPLUS.PacketPlus packetdev = new BTSPLUS.PacketPlus((UInt16)NDCPlusApp.CommandConstPlus.CMD_POLL_DEVICE_INFO, BTSPLUS.TPacketGetDeviceInfo.DefaultInstance) { DevType = (byte)devType, DevID = sDevID };
            LogDebug(string.Format("设备{0}-{1}发送获取设备信息", devType, sDevID));
            SendPlusCmd(packetdev);
        }
        /// <summary>
        /// Sends a Plus packet and splits it when its serialized proto exceeds 3996 bytes. A proto
        /// of exactly 3996 bytes still goes out whole. Packets without a proto, or with a small
        /// one, go through SendCmd unchanged. The result is true only if every send succeeded.
        /// </summary>
        private bool SendPlusCmd(PacketPlus packet)
        {
            if (packet.Proto != null)
            {
                int nPacketIndex = 0;
                // SerializedSize also decides how many bytes the loop copies, so chunk lengths add
                // up exactly to the written stream.
                int nTotalLen = packet.Proto.SerializedSize;
                if (nTotalLen > 3996)
                {
                    List<PacketPlus> listPacPlus = new List<PacketPlus>();
                    MemoryStream memStream = new MemoryStream();
                    packet.Proto.WriteTo(memStream);
                    int nCout = 0;
                    PacketPlus packetplus = null;
                    // Example: 10000 bytes becomes chunks of 3996, 3996 and 2008 with SubIndex 0,
                    // 1 and 2. Only the last chunk is flagged FLAG_SEND_LAST. SubIndex 0 marks the
                    // start, which is the same signal OnSubResp uses to reset its buffer.
                    while (nCout < nTotalLen)
                    {
                        int nPacketLen = 3996;
                        if ((nPacketLen + nCout) >= nTotalLen)
                        {
                            nPacketLen = (nTotalLen - nCout);
                        }
                        // Each chunk copies CmdEx, DevType and DevID from the original and carries
                        // raw bytes in ProtoBuf instead of a proto object.
                        packetplus = new PacketPlus(packet.CmdEx, (ProtoInterface)null)
                        {
                            DevType = packet.DevType,
                            DevID = packet.DevID,
                            ProtoBuf = new byte[nPacketLen],
                        };
                        packetplus.SubIndex = (UInt16)(nPacketIndex++);
                        packetplus.SubFlagg = BTSPLUS.PacketPlus.SubFlag.FLAG_SEND_MIDLLE;
                        // Seeks to the chunk's start offset before each read, since WriteTo left
                        // the stream position at the end.
                        memStream.Seek(nCout, SeekOrigin.Begin);
                        memStream.Read(packetplus.ProtoBuf, 0, nPacketLen);
                        listPacPlus.Add(packetplus);
                        nCout += nPacketLen;
                    }
                    if (packetplus != null)
                    {
                        packetplus.SubFlagg = BTSPLUS.PacketPlus.SubFlag.FLAG_SEND_LAST;
                    }

                    // Chunks go out in order, and sending stops at the first failure. Chunks
                    // already sent are not recalled, so the peer may hold a partial message.
                    foreach (var item in listPacPlus)
                    {
                        if (!SendCmd(item))
                        {
                            return false;
                        }
                    }
                    return true;

                }
                else
                {
                    return SendCmd(packet);
                }
            }
            else
            {
                return SendCmd(packet);
            }
        }
    }
}
