/*
 * Handles device-info replies and start-test commands for one device family, shown here as type
 * 83. OnRespGetDevInfo83 copies the reply into a Device and reads per-board (Xwj) data. It then
 * rebuilds that device's Channel and AuxChl objects from the channel map, keeping runtime values
 * from the old objects, and swaps them into _listChl, _dicChls, _dicChlInDev and _dicChlReal.
 * Parallel groups and temperature-box maps are rebuilt afterwards. SendStart83Child builds a
 * CmdStart83 and queues it with SaveCmd. OnRespStart83 decodes the reply, advances the queue
 * through SendNextCmd, and on success clears the channels' barcode fields and raises the start
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

using BTSPLUS;

using Google.ProtocolBuffers;
using Common.Cail;
namespace Network
{
    public partial class Client : OnLineEx, IClient
    {

        private uint _cailSessionID = 0;
        public CailEnum.CaliPacketZWJType _OnRespZwjPackType;
        public CailEnum.CaliXWJPacketType _OnRespXwjPackType;

        private int _rtCurveTime = 0;
        private bool _isUserLogin;
        private bool _isLogined;
        private int _errPacketCount;
        private int _svrDiskStatus;
        private int _svrMemoryStatus;
        private int _svrThreadStatus;
        private int _svrMysqlStatus;
        private int _dbTotalDisk;
        private int _dbFreeDisk;
        private int _ndcTotalDisk;
        private int _ndcFreeDisk;
        private uint _heartIndex;
        #region 7.3

        /// <summary>
        /// [7.3]更新发数据给CD3前的查询设备通道信息
        /// </summary>
        private void UpdateDevice83(byte btDevType,ushort sDevID)
        {
            // Casts the raw type byte to DevType.type without checking its range. Only the request
            // is sent here; nothing on the device changes when this returns.
            SendGetPlusDevInfo((DevType.type)btDevType, sDevID);
        }

        /// <summary>
        /// [7.3] 响应主动请求设备信息包
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="dev"></param>
        /// <param name="proto"></param>
        private void OnRespGetDevInfo83(PacketPlusResp resp, Device dev, BTSPLUS.TRespGetDeviceInfo proto)
        {
            #region 变量初始化以及给设备属性赋值

            // The ushort cast keeps only the low 16 bits of the reported version.
            dev.Version = (ushort)proto.Version;
            dev.IP = proto.IP.ToStringUtf8();
            dev.DevInfoPlus = proto;

            DevInfo83 info = proto.DeviceInfo83;
            dev.ZwjGuid = StrChg.BufToStr16(info.GuidNo.ToByteArray(), false);
            dev.ZwjVer = StrChg.ByteToStr(info.SoftVersion.ToArray(), true);
            // Each function code is narrowed to a byte, so any code above 255 loses its high bits.
            List<byte> listZwjFunc = new List<byte>();
            foreach (var el in info.ZwjFuncList)
            {
                listZwjFunc.Add((byte)el);
            }
            dev.ListZwjFunc = listZwjFunc;
            // DevUid is the per-device key into _dicCailTool, _dicChls, _dicChlInDev and
            // _dicChlReal further down.
            uint devUID = dev.DevUid;//設備的灑輯ID,(DevType << 24) + (DevID << 16)

            // 这两个变量用来判断 仪器是否配置了 校准工装,若是则设置标记变量 _dicCailTool/此设备
            Dictionary<uint, uint> dicRealChl2XwjType = new Dictionary<uint, uint>();//真实通道ID对应的小板类型
            // Maps each board number to its proto entry. Channels use it later to read their
            // current and voltage ranges. If a board number appears twice, the last entry wins.
            Dictionary<uint, BTSPLUS.TProtoXwjInfo83> dicXwjNo2ProtoInfo = new Dictionary<uint, BTSPLUS.TProtoXwjInfo83>();
            // Becomes true if any board in the reply reports ChlType XwjCailTool.
            bool bIsCailTool = false;
            foreach (var el in info.XwjInfoList)
            {
                //字库芯片的信息
                int xwjIndex = (int)el.XwjNo - 1;
                // XwjNo is 1-based and the language array is 0-based, so XwjNo 3 writes index 2.
                // Board number 0, or a number past the array, leaves the languages untouched, but
                // the board is still added below.
                if (xwjIndex >= 0 && xwjIndex < dev.XwjLanguage.Count())
                {
                    // Bit 31 of Function picks the language. When it is clear the board is CN, and
                    // when it is set (for example 0x80000001) the board is EN.
                    if ((el.Function & 2147483648U) == 0)
                    {
                        dev.XwjLanguage[xwjIndex] = SysConfigParam.Language_Tpye.Typ_CN;
                    }
                    else
                    {
                        dev.XwjLanguage[xwjIndex] = SysConfigParam.Language_Tpye.Typ_EN;
                    }
                }
                // AddXwjInfo runs for every board entry, including those skipped by the language
                // range check above.
                Device.XwjInfo xi = dev.AddXwjInfo((int)el.XwjNo);
                xi.Guid = StrChg.BufToStr16(el.GuidNo.ToByteArray(), false);
                xi.GuidTime = StrChg.ByteToStr(el.GuidTime.ToByteArray(), true);
                xi.Ver = StrChg.ByteToStr(el.SoftVersion.ToByteArray(),true);
                xi.XwjFunction = el.Function;

                if (el.ChlType == (uint)XwjType.XwjCailTool)
                {
                    bIsCailTool = true;
                }
                //测试回路的信息
                for (int i = 0; i < 8; i++)
                {
                    // XwjChannel is treated as an 8-bit mask of the board's populated slots. The
                    // real channel ID is (XwjNo-1)*8 + bit, so XwjNo 2 with mask 0x05 marks real
                    // channels 8 and 10.
                    if ((el.XwjChannel & (1 << i)) != 0)
                    {
                        long realID = (el.XwjNo - 1) * 8 + i;//真实通道ID
                        dicRealChl2XwjType[(uint)realID] = el.ChlType;
                    }
                }
                dicXwjNo2ProtoInfo[el.XwjNo] = el;//小板No到Proto消息的映射
            }

            // The tool flag is stored and announced with a null command before any channel is
            // rebuilt.
            _dicCailTool[devUID] = bIsCailTool;
            SendMsgToParent(null, resp, NetEvent.type.UpdateDevCailToolStatus);

            Dictionary<uint, Tuple<string,string,string,string>> dicBarcode = BarcodeFile.LoadTempBarcode(SvrIP, (byte)dev.DevType, dev.DevID);
            Dictionary<uint, ChlLock> dicLock = ChlLock.LoadLockedDic(SvrIP, (byte)dev.DevType, dev.DevID);
            Dictionary<uint, Channel> dicChlInfo = new Dictionary<uint, Channel>();
            Dictionary<int, ChlBase> dicRealChlConst = new Dictionary<int, ChlBase>();
            // Counts main channels in map order, so Index runs 0, 1, 2 and so on over main
            // channels only. Aux entries do not advance it.
            int nIndex = 0;
            List<Channel> listChannel = new List<Channel>();
            #endregion

            #region 解析主通道映射信息并填充到dev

            // Entries with AuxID 0 create main channels, and all other entries create aux
            // channels. An aux entry attaches only if its main channel came earlier in ChlMapList,
            // because dicChlInfo is filled as this loop goes.
            foreach (var el in info.ChlMapList)
            {
                if (el.AuxID == 0)
                {
                    Channel ch = new Channel();
                    ch.Dev = dev;
                    ch.SvrIP = SvrIP;
                    ch.DevType = dev.DevType;
                    ch.DevID = dev.DevID;
                    ch.UnitID = (byte)el.UnitID;
                    ch.ChlID = (int)el.ChlID;
                    ch.RealChlID = (int)el.RealChlID;
                    ch.IsOnline = dev.IsOnline;
                    // A channel counts as offline when no board's mask covers its real ID, or when
                    // its board reports NoXwj.
                    if (!dicRealChl2XwjType.ContainsKey(el.RealChlID))
                    {
                        ch.IsXwjOnline = false;
                    }
                    else if (dicRealChl2XwjType[el.RealChlID] == (uint)XwjType.NoXwj)
                    {
                        ch.IsXwjOnline = false;
                    }
                    else
                    {
                        ch.IsXwjOnline = true;
                    }
                    // This reverses the slot mapping by division, not by the mask. Real ID 10
                    // gives board 2, so a channel takes that board's ranges even if the board's
                    // mask bit for it is clear.
                    uint no = el.RealChlID / 8 + 1;//小板号
                    if (dicXwjNo2ProtoInfo.ContainsKey(no))
                    {
                        ch.ChgCurrRange = dicXwjNo2ProtoInfo[no].ChgRange;
                        ch.DchgCurrRange = dicXwjNo2ProtoInfo[no].DChgRange;
                        // Clearing first means the step-range list holds exactly this board's
                        // CurrRangeList.
                        ch.ListStepRange.Clear();
                        ch.ListStepRange.AddRange(dicXwjNo2ProtoInfo[no].CurrRangeList);
                        ch.VoltRange = BTS.ToUInt32(dicXwjNo2ProtoInfo[no].VolRange); 
                    }
                    ch.Index = nIndex++;

                    uint key = ValueValidate.MakeUint32((ushort)ch.UnitID, (ushort)ch.ChlID);
                    if (dicBarcode.ContainsKey(key))//填充条码信息
                    {
                        ch.Barcode = dicBarcode[key].Item1;
                        ch.StartRemark = dicBarcode[key].Item2;
                        ch.BdmsBarcode = dicBarcode[key].Item3;
                        ch.BatteryMass = dicBarcode[key].Item4;
                    }
                    if (dicLock.ContainsKey(key))//填充锁通道信息
                    {
                        ch.LockInfo = dicLock[key];
                    }
                    uint unitchlID = ValueValidate.MakeUnitChl((uint)ch.UnitID, (uint)ch.ChlID);
                    dicChlInfo[unitchlID] = ch;
                    dicRealChlConst[ch.RealChlID] = ch;

                    // LookForChl still sees the old channel here, because the device's collections
                    // are replaced only after this loop. That lets step, measurement and test
                    // state carry over to the new object.
                    Channel oldCh = LookForChl(ch.DevType, ch.DevID, ch.UnitID, ch.ChlID);//找到通道设备中原来的通道信息
                    if (oldCh != null)//拷贝原工步相关信息
                    {
                        ch.Cycle = oldCh.Cycle;
                        ch.StepID = oldCh.StepID;
                        ch.StepType = oldCh.StepType;
                        ch.WorkType = oldCh.WorkType;
                        ch.TestTime = oldCh.TestTime;
                        ch.Volt = oldCh.Volt;
                        ch.Curr = oldCh.Curr;
                        ch.IR = oldCh.IR;
                        ch.Temp = oldCh.Temp;
                        ch.CCap = oldCh.CCap;
                        ch.DCap = oldCh.DCap;
                        ch.CEng = oldCh.CEng;
                        ch.DEng = oldCh.DEng;
                        ch.CurrStepRange = oldCh.CurrStepRange;
                        ch.PrtCode = oldCh.PrtCode;
                        ch.TestID = oldCh.TestID;
                        ch.TotalTime = oldCh.TotalTime;
                        ch.SeqID = oldCh.SeqID;
                        ch.CurrSeqID = oldCh.CurrSeqID;
                        ch.SeqID = oldCh.SeqID;
                        ch.VoiceLightState = oldCh.VoiceLightState;
                        ch.ForbidResume = oldCh.ForbidResume;
                    }

                    // Only main channels go into listChannel. Aux channels reach the collections
                    // through their main channel's ListAuxChl and DicAuxChl.
                    listChannel.Add(ch);
                }
                else//辅助通道 如果有辅助类型则创建辅助通道并加入
                {
                    uint unitchlID = ValueValidate.MakeUnitChl((uint)el.UnitID, (uint)el.ChlID);
                    // An aux entry whose main channel is not in dicChlInfo is dropped without
                    // logging.
                    if (dicChlInfo.ContainsKey(unitchlID))
                    {
                        AuxChl aux = new AuxChl();
                        aux.DevType = dev.DevType;
                        aux.DevID = dev.DevID;
                        aux.UnitID = (byte)el.UnitID;
                        aux.ChlID = (int)el.ChlID;
                        aux.AuxID = (int)el.AuxID;
                        aux.RealChlID = (int)el.RealChlID;
                        aux.ChlType = (ChlType.type)el.ChlType;
                        dicChlInfo[unitchlID].ListAuxChl.Add(aux);
                        dicChlInfo[unitchlID].DicAuxChl[aux.AuxID] = aux;

                        if (!dicRealChl2XwjType.ContainsKey(el.RealChlID))
                        {
                            aux.IsXwjOnline = false;
                        }
                        else if ((dicRealChl2XwjType[el.RealChlID] == (uint)XwjType.XwjType16Aux) || (dicRealChl2XwjType[el.RealChlID] == (uint)XwjType.NoXwj))
                        {
                            aux.IsXwjOnline = false;
                        }
                        else
                        {
                            aux.IsXwjOnline = true;
                        }
                        uint no = el.RealChlID / 8 + 1;//小板号
                        // Aux ranges come from the same board lookup as main channels
                        // (RealChlID/8+1). Temperature and inner-resistance ranges are read only
                        // here.
                        if (dicXwjNo2ProtoInfo.ContainsKey(no))
                        {
                            aux.VoltRange = BTS.ToUInt32(dicXwjNo2ProtoInfo[no].VolRange);
                            aux.TempRange = BTS.ToUInt32(dicXwjNo2ProtoInfo[no].TempRange);
                            aux.IrRange = BTS.ToUInt32(dicXwjNo2ProtoInfo[no].InnerResRange);
                        }

                        // The old aux channel is matched on unit, channel, real ID and type, so an
                        // aux channel whose type changed starts with empty values.
                        AuxChl auxOld = LookForAuxChl(dev.DevType, dev.DevID, aux.UnitID, aux.ChlID,aux.RealChlID,aux.ChlType,aux.TypeID);
                        if (auxOld != null)
                        {
                            aux.CycleID = auxOld.CycleID;
                            aux.StepID = auxOld.StepID;
                            aux.StepType = auxOld.StepType;
                            aux.WorkType = auxOld.WorkType;
                            aux.TestTime = auxOld.TestTime;
                            aux.VoltF = auxOld.VoltF;
                            aux.Temp = auxOld.Temp;
                            aux.IR = auxOld.IR;
                            aux.CurrF = auxOld.CurrF;
                            aux.DataFlag = auxOld.DataFlag;
                            aux.CCap = auxOld.CCap;
                            aux.DCap = auxOld.DCap;
                            aux.CEng = auxOld.CEng;
                            aux.DEng = auxOld.DEng;
                            aux.Value = auxOld.Value;
                        }
                    }
                }
            }

            // Only _listChl is edited under _lockListChl. ToList takes a snapshot so removal does
            // not modify the list being enumerated. The new channels are then appended.
            lock (_lockListChl)
            {
                foreach (var el in _listChl.Where(obj => obj.DevType == dev.DevType && obj.DevID == dev.DevID).ToList())
                {
                    _listChl.Remove(el);
                }
                _listChl.AddRange(listChannel);
            }

            // The three per-device tables are replaced as a whole before the parallel and move
            // handling below, which look channels up again by unit and channel ID.
            _dicChls.Remove(devUID);
            _dicChls[devUID] = dicChlInfo;

            _dicChlInDev.Remove(devUID);
            _dicChlInDev[devUID] = listChannel;

            _dicChlReal.Remove(devUID);
            _dicChlReal[devUID] = dicRealChlConst;

            //设置并联关系
            foreach (var group in info.ParalInfoList.GroupBy(obj => obj.ParalID).Select(obj => obj))
            {
                var tempList = group.ToList();
                if (tempList.Count > 1)
                {
                    Channel mainCh = null;
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        if (i == 0)
                        {
                            mainCh = LookForChl(dev.DevType, dev.DevID, (int)tempList[i].UnitID, (int)tempList[i].ChlID);
                            // If the main channel is missing, break abandons the whole group, so
                            // none of its children get linked.
                            if (mainCh == null)
                            {
                                LogErr("设备映射信息中并联主通道为空");
                                break;
                            }

                            // Old child links are cleared first, so a repeated reply does not
                            // duplicate children or leave stale back-references.
                            foreach (var el in mainCh.ParallChls)
                            {
                                el.ParallMainChl = null;
                            }
                            mainCh.ParallChls.Clear();
                        }
                        else
                        {
                            Channel childCh = LookForChl(dev.DevType, dev.DevID, (int)tempList[i].UnitID, (int)tempList[i].ChlID);
                            if (childCh != null)
                            {
                                childCh.ParallMainChl = mainCh;
                                mainCh.ParallChls.Add(childCh);
                            }
                            else
                            {
                                // A missing child is logged and skipped, and the rest of the group
                                // is still linked.
                                LogErr("设备映射信息中并联子通道为空");
                            }
                        }
                    }
                }
            }
            //温箱映射
            foreach (var group in info.TempBoxList.GroupBy(obj => obj.TempBoxType).Select(obj => obj))
            {
                // TempBoxType 0 adds to dev.TempMap, which is not cleared here. Every other type
                // replaces its whole list in DicOtherDevMap on each reply.
                if (group.Key == 0)
                {
                    foreach (var el in group)
                    {
                        TempBoxMapItem item = new TempBoxMapItem();//默认温箱映射加进去
                        item.DevType = dev.DevType;
                        item.DevID = dev.DevID;
                        item.UnitID = (int)el.UnitID;
                        item.ChlID = (int)el.ChlID;
                        item.ThermostatID = (int)el.TempBoxID;
                        item.FloorID = (int)el.FloorID;
                        item.OtherDevType = OtherDev.type.none;

                        dev.TempMap.AddMap(item);//添加温箱映射因子
                    }
                }
                else
                {
                    dev.DicOtherDevMap[(OtherDev.type)group.Key] = new List<TempBoxMapItem>();
                    foreach (var el in group)
                    {
                        TempBoxMapItem item = new TempBoxMapItem();
                        item.DevType = dev.DevType;
                        item.DevID = dev.DevID;
                        item.UnitID = (int)el.UnitID;
                        item.ChlID = (int)el.ChlID;
                        item.ThermostatID = (int)el.TempBoxID;
                        item.FloorID = (int)el.FloorID;
                        item.OtherDevType = (OtherDev.type)group.Key;
                        dev.DicOtherDevMap[(OtherDev.type)group.Key].Add(item);
                    }
                }
            }
            #endregion

            // This is the device's pending command. updateChlMap sends it to the parent before any
            // move handling.
            CmdToSvr cmd = GetLastCmd((DevType.type)resp.DevType, resp.DevID);

            SendMsgToParent(cmd, resp, NetEvent.type.updateChlMap);//同步回应给父亲,解决先通过7.2添加设备信息在更新通道信息相应发生异常的情形

            // For a pending move, a successful reply re-resolves the target channel so the command
            // holds the newly built Channel object, then queues SendStart. A failed reply, or a
            // missing target, raises failedMove instead.
            if ((cmd != null) && (cmd is CmdMove))
            {
                if (ResultSuccess(resp.ResultEx))
                {
                    CmdMove cm = (CmdMove)cmd;
                    Channel ch = LookForChl(cm.MoveToChl.DevType, cm.MoveToChl.DevID, cm.MoveToChl.UnitID, cm.MoveToChl.ChlID);
                    if (ch != null)
                    {
                        cm.MoveToChl = ch;
                        // cmd is reassigned here, so the getDevInfo and DevInfoPlus messages below
                        // carry the next command rather than the move.
                        cmd = SendNextCmd((DevType.type)(int)resp.DevType, resp.DevID, CmdToSvr.CmdType.SendStart, resp.ResultEx);
                    }
                    else
                    {
                        LogErr("拷贝迁移通道后获取新的通道失败");
                        SendMsgToParent(cmd, resp, NetEvent.type.failedMove);
                    }
                }
                else
                {
                    SendMsgToParent(cmd, resp, NetEvent.type.failedMove);
                }
            }

            string remark = StrChg.Utf8ToUnicode(proto.Remark);//换成设备忙碌信息
            // The remark is forwarded as a getDevInfo event only when it has visible text.
            if (!string.IsNullOrWhiteSpace(remark))
            {
                SendMsgToParent(cmd, resp, NetEvent.type.getDevInfo, resp.Result, remark, 0);
            }

            // DevInfoPlus is raised last, whatever happened with the move or the remark.
            SendMsgToParent(cmd, resp, NetEvent.type.DevInfoPlus);
        }

        #endregion

        #region 7.5启动测试（训机测试）
        /// <summary>
        /// [7.5]
        /// </summary>
        private void SendStart83(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode,
                                 List<StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            // Passes every argument through to PretreatmentStartChl with the ZWJ type. The command
            // itself is not built here.
            PretreatmentStartChl(DevType.type.ZWJ, listChl, step, listBarcode, stepList, parent, bIsBusIndexMap);

            return;
        }
        private void SendStart83Child(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode,
                         List<StepDefine> stepList = null,object parent = null, StepStartXmlInfo xmlInfo = null)
        {
            // A non-null stepList switches to per-channel step definitions. Otherwise the single
            // step is used for every channel.
            bool IsTowStep = (stepList != null) ? true : false;

            // One StartChl entry is made per unit group. Its UnitID comes from the group's first
            // channel and its channel value from GetStartChl(el, true).
            List<List<Channel>> unitChl = SplitByUnit(listChl);
            if (unitChl.Count <= 0)
            {
                LogFile.LogErr("启动的通道个数为0");
                return;
            }

            CmdStart83 cmd = new CmdStart83(this);

            cmd.Parent = parent;
            cmd.XmlInfo = xmlInfo;

            cmd.sysConfig = sysConfig;

            foreach (var el in unitChl)
            {
                BTSCS.PacketSendStep80.StartChl sc = new BTSCS.PacketSendStep80.StartChl();
                sc.btUnitID = (byte)el[0].UnitID;
                sc.nChlID = (uint)GetStartChl(el, true);
                cmd.ListStartChl.Add(sc);
            }

            // Header fields, the device lookup and the accuracy flag all come from listChl[0], so
            // callers pass channels from a single device.
            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart82 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }
            bool bIs10000Accuracy = listChl[0].Is10000Accuracy;
            SetStartTempMap(cmd, dev, listChl);
            Guid guid = Guid.NewGuid();
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = (byte)listChl[0].DevID;
            cmd.UnitID = listChl[0].UnitID;
            // ChannelID stays 0 because the per-unit channel data travels in ListStartChl.
            cmd.ChannelID = 0;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (float)listChl[0].ChgCurrRange;
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;
            if (!IsTowStep)
            {
                foreach (var item in step.ListStep)
                {
                    // The first channel's accuracy flag is written into the limit of every step
                    // before encoding.
                    item.Limit.Is10000Accuracy = bIs10000Accuracy;
                }
                // If encoding fails, EncodeStepFailed is reported with cmd.ErrCode and nothing is
                // queued.
                if (!cmd.SetStep(step, dev))
                {
                    LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                    SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode);
                    return;
                }
                cmd.SN = step.SN;
            }
            else
            {
                Step firstStep = null;
                foreach (var el in unitChl)
                {
                    foreach (var chl in el)
                    {
                        // The key has the form DevID-UnitID-ChlID, for example "3-1-5" for device
                        // 3, unit 1, channel 5. Channels without a matching StepDefine get no
                        // steps.
                        string key = string.Format("{0}-{1}-{2}", el[0].DevID, chl.UnitID, chl.ChlID);
                        int nIndex = StepDefine.CheckIfChlExist(stepList, key);
                        if (nIndex != -1)
                        {
                            foreach (var item in stepList[nIndex].ChlStep.ListStep)
                            {
                                item.Limit.Is10000Accuracy = bIs10000Accuracy;
                            }

                            if (firstStep != null)//第一个有值,除了第一次设置,其余都会进入
                            {
                                // Each channel matched after the first gets the first step set's
                                // encoded condition buffers appended, index by index, up to the
                                // shorter list. If the first set has 5 steps and this one has 3,
                                // only steps 0 to 2 are extended.
                                for (int i = 0; i < Math.Min(firstStep.ListStep.Count, stepList[nIndex].ChlStep.ListStep.Count); i++)
                                {
                                    stepList[nIndex].ChlStep.ListStep[i].ListEncodeCndBuf.AddRange(firstStep.ListStep[i].ListEncodeCndBuf);
                                }
                            }
                            cmd.SetChlStep(stepList[nIndex].ChlStep, chl, dev);
                            // Only the first matched step set supplies the command-wide settings
                            // through SetStepDefSetting. A failure there aborts without queuing.
                            if (firstStep == null)
                            {
                                firstStep = stepList[nIndex].ChlStep;
                                if (!cmd.SetStepDefSetting(stepList[nIndex].ChlStep))
                                {
                                    LogFile.LogErr("设置工步数据包失败");
                                    SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode);
                                    return;
                                }
                            }
                        }
                    }
                }
                // SN comes from stepList[0], which may differ from the first step set that matched
                // a channel.
                cmd.SN = stepList[0].ChlStep.SN;
            }

            // Each channel with parallel children contributes one group, with the main channel
            // first and its children after it.
            foreach (var el in listChl)//检查并联的通道是否非本机台通道。如果是要发送并联东西
            {
                if (el.ParallChls.Count > 0)
                {
                    List<Channel> parallChl = new List<Channel>();
                    parallChl.Add(el);
                    parallChl.AddRange(el.ParallChls);
                    cmd.ListParalChl.Add(parallChl);
                }
            }

            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();

            // step is used here and in the log below in both modes, so it must be non-null even
            // when stepList is given.
            cmd.SetSmbusAndDBC(step);//设置DBCsimbus协议
            LogHit(string.Format("发送启动测试命令，{0}-{1}, 起始工步号:{2},GUID:{3}", listChl[0].DevType, listChl[0].DevID, step.StartStepID, StrChg.BufToStr16(cmd.Guid, false)));

            // Queuing is the last step. Every early return above leaves the device's command queue
            // unchanged.
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }
        private void OnRespStart83(List<byte> data)
        {
            BTSCS.PacketProtoResp pack = new BTSCS.PacketProtoResp(0, null);
            pack.ParseProto += BTSCS.ProtocStart83Resp.ParseFrom;

            // A negative decode result aborts before SendNextCmd, so the pending command is not
            // advanced.
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("启动指令回应解包失败",new object[0]));
                return;
            }
            BTSCS.ProtocStart83Resp resp = (BTSCS.ProtocStart83Resp)pack.Proto;
            LogHit(string.Format("发送启动指令回应，{0}-{1} GUID:{2}，result:{3}", (DevType.type)pack.DevType, pack.DevID,
                        StrChg.BufToStr16(resp.Guid.ToArray(), false), pack.Result));

            CmdToSvr cmd;
            if (ResultSuccess((int)pack.Result))
            {
                // Confirmed (unit, channel, test ID) triples are recorded on the pending
                // CmdStart83 before SendNextCmd is called.
                CmdToSvr startCmd = GetLastCmd((DevType.type)pack.DevType, pack.DevID);
                if (startCmd is CmdStart83)
                {
                    foreach (var resp83 in resp.StartChlInfoList)
                    {
                        ((CmdStart83)startCmd).ListConfirmTest.Add(new Tuple<int, int, uint>(resp83.UnitID, resp83.ChlID, resp83.TestID));
                    }
                }
            }

            // SendNextCmd runs with Ready whether the start succeeded or failed. Its return value
            // feeds the channel, step and parent arguments of the events below.
            cmd = SendNextCmd((DevType.type)pack.DevType, pack.DevID, CmdToSvr.CmdType.Ready, (uint)pack.Result);
            
            if (!ResultSuccess((int)pack.Result))
            {
                SendMsgToParent(cmd, pack, NetEvent.type.failedSendStart, pack.Result, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));

                // A failed upgrade move also reports the target channel ID and the channel index.
                // The cast relies on the command being a CmdUpgradeMove83.
                if (cmd != null && cmd.CurrCmdType == CmdToSvr.CmdType.UpgradeMove)//训机用拷贝
                {
                    SendMsgToParent(cmd, pack, NetEvent.type.failedUpgradeMove, pack.Result, (ulong)((CmdUpgradeMove83)cmd).MoveToChl.ChlID, ((CmdUpgradeMove83)cmd).ChlIndex);
                }
            }
            else
            {
                #region 正式开始
                StepStartXmlInfo sXmlInfo = GetStepStartXmlInfo(cmd);
                bool bIsClearBarcode = false;
                string strInfo = string.Empty;
                List<Tuple<uint, uint, int, uint>> listCheckChlTestID = new List<Tuple<uint, uint, int, uint>>();
                foreach (var el in resp.StartChlInfoList)
                {
                    Channel ch = LookForChl((DevType.type)pack.DevType, pack.DevID, el.UnitID, el.ChlID);
                    if (ch != null)
                    {
                        // bIsClearBarcode is set only if some started channel had non-blank text.
                        // The fields and TestID are reset on every channel that is found, either
                        // way.
                        if (!string.IsNullOrWhiteSpace(ch.Barcode) || !string.IsNullOrWhiteSpace(ch.StartRemark) ||
                            !string.IsNullOrWhiteSpace(ch.BatteryMass) || !string.IsNullOrWhiteSpace(ch.BdmsBarcode))
                        {
                            bIsClearBarcode = true;
                        }
                        ch.Barcode = string.Empty;
                        ch.StartRemark = string.Empty;
                        ch.BdmsBarcode = string.Empty;
                        ch.BatteryMass = string.Empty;
                        ch.TestID = 0;
                        // Each tuple records the device UID, unit, channel and the test ID from
                        // the reply, for the XML info below.
                        listCheckChlTestID.Add(new Tuple<uint, uint, int, uint>(ch.DevUid, (uint)el.UnitID, el.ChlID, el.TestID));
                    }
                    strInfo += string.Format("{0}-{1}-{2}  ", el.UnitID, el.ChlID, el.TestID);
                }
                #region 保存csv信息

                // Only a command carrying StepStartXmlInfo gets its test IDs attached and its
                // adapter configuration written through MySql.UpdateXmlInfo.
                if (sXmlInfo != null)
                {
                    sXmlInfo.ListChlTestID = listCheckChlTestID;

                    string strCsv = MySql.GetZwjExternalAdapterConfigXmlStr(SvrIP, pack.DevType, pack.DevID);
                    string strXmlFile = sXmlInfo.AdapterMapXmlInfo;
                    MySql.UpdateXmlInfo(sXmlInfo, strCsv, strXmlFile, SvrIP, pack.DevType, pack.DevID, pack.UnitID);
                }
                #endregion

                // Sets up the virtual aux channels of the started channels so later updates can
                // show their test type and result.
                InitListChlVirtualAux(GetStartChl(cmd), true);//用于update的时候能显示当前测试ID通道的辅助通道（TestType,TestResult)

                SendMsgToParent(cmd, pack, NetEvent.type.successStartStep, pack.Result, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd), sXmlInfo);
                //启动成功后需要保存一个条码列表， loadfinish 如果条码列表存在则恢复条码列表因为历史条码可能在设备上操作过了。

                if (bIsClearBarcode)
                {
                    // Saves the barcodes of all the device's channels, so the temp barcode file
                    // matches memory, with empty values for the channels just started.
                    // LoadTempBarcode in OnRespGetDevInfo83 reads this file back.
                    List<Channel> allChl = this.LookForChls((DevType.type)(int)pack.DevType, pack.DevID);//为了让当前复制后也能检查到，必约条码文件和clacap.xml保存一致
                    List<BarcodeDefine> listDef = new List<BarcodeDefine>();
                    for (int i = 0; i < allChl.Count; i++)
                    {
                        BarcodeDefine def = new BarcodeDefine();
                        def.DevType = pack.DevType;
                        def.DevID = pack.DevID;
                        def.UnitID = allChl[i].UnitID;
                        // ChlID is narrowed to a byte here, so channel numbers above 255 wrap.
                        def.ChlID = (byte)allChl[i].ChlID;
                        def.Barcode = allChl[i].Barcode;
                        listDef.Add(def);
                    }
                    BarcodeFile.SaveTempBarcode(SvrIP, listDef);
                }                
                LogDebug(string.Format("发送启动测试回应，{0}-{1}-{2} GUID:{3}，result:{4}, Chl-TestID:{5}", (DevType.type)pack.DevType, pack.DevID,
                            pack.UnitID,
                            StrChg.BufToStr16(resp.Guid.ToArray(), false), pack.Result, strInfo));
                // StartTestID carries the whole proto reply, so the parent can read every
                // channel's new test ID.
                SendMsgToParent(cmd, pack, NetEvent.type.StartTestID, resp, 0, 0);
                
                #endregion
            }
        }
 

        #endregion
    }
}
