/*
 * Handles a device-information reply for Plus-protocol devices and rebuilds the client's view of
 * that device from it. OnPlusRespGetDevInfo decodes and checks the packet. It then either passes
 * 4S devices to a separate handler, or rebuilds main channels per unit, auxiliary channels,
 * parallel groups and temperature and external-device maps, carrying live values over from
 * channels already registered. It swaps the device's entries in the shared channel list and
 * per-device dictionaries, notifies the parent and resumes a pending move command. Both paths end
 * in SetAdapterInfo, which records the external adapter and keeps the IP-keyed shared-adapter
 * registry and the stored adapter signal map in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using BTSPLUS;
using Google.ProtocolBuffers;
using Common;
using Common.Version;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;

namespace Network
{
    /**
     * @brief: 应用层客户端
     * @date: 2015-09-21 
     **/
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Entry point for a raw get-device-info reply. It returns early, leaving the device
        /// untouched, when decoding fails, the result code is not success, the sub-packet flag is
        /// not SubNull, or the device is unknown.
        /// </summary>
        private void OnPlusRespGetDevInfo(List<byte> data)
        {
            // The packet is built for the get-device-info type, and the protobuf parser is
            // attached before Decode so the body can be parsed as a TRespGetDeviceInfo.
            var resp = new PacketPlusResp((ushort)PacketPlus.type.TypeGetDeviceInfo);
            resp.ParseProto += TRespGetDeviceInfo.ParseFrom;
            // A negative Decode result means the packet could not be unpacked; only an error is
            // logged.
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取设备信息解包失败"));
                return; //解包失败
            }
            //判断命令回复的结果
            if (!ResultSuccess(resp.ResultEx))
            {
                LogErr(string.Format("{0}-{1}获取设备信息回应:{2}", (Common.DevType.type)resp.DevType, resp.DevID, resp.ResultStr));
                return;
            }

            //取中位机的通道信息
            var data1 = OnSubResp(resp); //处理子包.
            // The message used below is parsed from the bytes returned by OnSubResp, not from the
            // packet as first decoded.
            TRespGetDeviceInfo proto = null;
            switch (resp.SubFlagg)
            {
                case PacketPlus.SubFlag.SubNull:
                    {
                        //Packet是判断中位机是16还是17以上的设备，返回的数据结构不一样
                        proto = TRespGetDeviceInfo.ParseFrom(data1.ToArray());
                        break;
                    }
                // Any sub-packet flag other than SubNull returns silently, so such a reply updates
                // nothing here.
                default:
                    {
                        return;
                    }
            }

            var dev = LookForDev((Common.DevType.type)resp.DevType, resp.DevID);
            if (dev == null)
            {
                LogErr(string.Format("设备{0}-{1}不存在", (Common.DevType.type)resp.DevType, resp.DevID));
                return;
            }
            LogDebug(string.Format("获取设备信息回应"));

            // 4S normal devices take their own handler plus adapter setup and skip all of the Plus
            // channel rebuilding below.
            if (Common.DevType.Is4SNormal(dev.DevType))
            {
                OnRespGetDevInfo83(resp, dev, proto);
                SetAdapterInfo(dev,proto);
                return;
            }

            dev.Version = (ushort)proto.Version;
            dev.IP = proto.IP.ToStringUtf8();
            dev.DevInfoPlus = proto;

            // The middle unit's GUID and software version are turned into strings here; the
            // boolean arguments select the conversion style used by StrChg.
            dev.ZwjGuid = Common.StrChg.BufToStr16(proto.DeviceInfo.GuidNo.ToByteArray(), false);
            dev.ZwjVer = Common.StrChg.ByteToStr(proto.DeviceInfo.SoftVersion.ToArray(), true);
            //通道功能参数
            List<byte> listZwjFunc = new List<byte>();
            // Each 32-bit function word is split into four bytes, lowest byte first. For example,
            // 0x12345678 adds 0x78, 0x56, 0x34, 0x12, so the list holds 4 bytes per entry.
            for (int i = 0; i < proto.DeviceInfo.ZwjFuncCount; i++)
            {
                listZwjFunc.Add((byte)(proto.DeviceInfo.ZwjFuncList[i] & 0xFF));
                listZwjFunc.Add((byte)((proto.DeviceInfo.ZwjFuncList[i] >> 8) & 0xFF));
                listZwjFunc.Add((byte)((proto.DeviceInfo.ZwjFuncList[i] >> 16) & 0xFF));
                listZwjFunc.Add((byte)((proto.DeviceInfo.ZwjFuncList[i] >> 24) & 0xFF));
            }
            dev.ListZwjFunc = listZwjFunc;

            // Device uid used as the key for the calibration-tool flag and for the three
            // per-device channel dictionaries replaced further down.
            uint iDevUid = ValueValidate.MakeDevUid(resp.DevType, (int)resp.DevID);
            bool hasCailTool = false;
            foreach (var xwj in proto.DeviceInfo.XwjInfoList) //迷你柜可能有多个小车机
            {
                // Language 0 maps to Chinese and any other value to English. The slot is XwjNo -
                // 1, so unit 1 fills slot 0.
                if (xwj.Language == 0)
                {
                    dev.XwjLanguage[(int)xwj.XwjNo - 1] = SysConfigParam.Language_Tpye.Chinese;
                }
                else
                {
                    dev.XwjLanguage[(int)xwj.XwjNo - 1] = SysConfigParam.Language_Tpye.English;
                }

                var xwjInfo = dev.AddXwjInfo((int)xwj.XwjNo);
                xwjInfo.Guid = StrChg.BufToStr16(xwj.GuidNo.ToByteArray(), false);
                xwjInfo.GuidTime = StrChg.ByteToStr(xwj.GuidTime.ToByteArray(), true);
                xwjInfo.Ver = StrChg.ByteToStr(xwj.SoftVersion.ToByteArray(), true);

                // The flag becomes true if any reported unit is a calibrator, and it is stored per
                // device after the loop so one calibrator among several units still counts.
                if (xwj.XwjType == TProtoXWJType.Cailbator)
                {
                    hasCailTool = true;
                }
            }
            _dicCailTool[iDevUid] = hasCailTool;
            //更新标定工具状态
            SendMsgToParent(null, resp, NetEvent.type.UpdateDevCailToolStatus, 0, 0, 0, null, null);
            //先对通道进行映射对应
            //临时条码处理
            var dicTestBarcode = BarcodeFile.LoadTempBarcode(SvrIP, resp.DevType, resp.DevID);
            var dicLockChl = ChlLock.LoadLockedDic(SvrIP,resp.DevType, resp.DevID);

            // dicTempChls is keyed by unit/channel uid and dicTempRealChls by zero-based real
            // channel ID; both hold only this reply's new Channel objects until they replace the
            // stored ones.
            var dicTempChls = new Dictionary<uint, Channel>();
            var dicTempRealChls = new Dictionary<int, Common.ChlBase>();
            int tempChlIndex = 0;
            var listAllChls = new List<Common.Channel>();
            var listAllXwj = new List<string>();
            
            // Each unit's data types are recorded as "XwjNo-DataType" strings, so auxiliary
            // channels can later be marked online only when their unit reports that data type.
            foreach (var xwj in proto.DeviceInfo.XwjInfoList)//更新小车机在线信息
            {
                foreach (var dTypes in xwj.DataTypeList)
                {
                    listAllXwj.Add(string.Format("{0}-{1}", xwj.XwjNo, dTypes.DataType));
                }
                if (xwj.DataTypeCount > 0)
                {
                    // Main channels are built only when the unit's first listed data type is Chl;
                    // a unit without data types, or whose first type differs, adds no main
                    // channels.
                    if (xwj.DataTypeList[0].DataType == TDataType.Chl) // 命令解析出来是主通道数据
                    {
                        // At most 8 main channels are created per unit, even if XwjChannel reports
                        // more.
                        var ilast = (int)Math.Min(xwj.XwjChannel, 8);
                        for (int i = 0; i < ilast; i++) //新建主通道
                        {
                            // Real IDs are zero-based and laid out in blocks of 8 per unit. For
                            // example, XwjNo 2 and i 3 give realChlID 11 and ChlID 12.
                            int realChlID = ((int)xwj.XwjNo - 1) * 8 + i;
                            Common.Channel chl1 = new Common.Channel();
                            chl1.Dev = dev;
                            chl1.SvrIP = SvrIP; //记录服务器IP
                            chl1.DevType = (Common.DevType.type)resp.DevType;
                            chl1.DevID = resp.DevID;
                            chl1.UnitID = 0;
                            chl1.ChlID = realChlID + 1;
                            chl1.RealChlID = realChlID;
                            chl1.IsOnline = dev.IsOnline;
                            chl1.IsXwjOnline = true;

                            // The last entry of each current-range list becomes the channel's
                            // range. ListStepRange is filled from the charge ranges only.
                            if (xwj.ChgCurRangeCount > 0)
                            {
                                chl1.ChgCurrRange = xwj.ChgCurRangeList[xwj.ChgCurRangeList.Count - 1];
                            }
                            if (xwj.DchgCurRangeCount > 0)
                            {
                                chl1.DchgCurrRange = xwj.DchgCurRangeList[xwj.DchgCurRangeList.Count - 1];
                            }
                            chl1.ListStepRange.Clear();
                            foreach (var item in xwj.ChgCurRangeList)
                            {
                                chl1.ListStepRange.Add(item);
                            }
                            chl1.VoltRange = Common.BTS.ToUInt32(xwj.VolRange);
                            // Index numbers the channels across all units in creation order,
                            // starting from 0.
                            chl1.Index = tempChlIndex;
                            //Barcode处理
                            {
                                tempChlIndex += 1;
                                // UnitID is always 0 here, so the lookup key depends on the
                                // channel ID alone.
                                var unionChl = ValueValidate.MakeUint32((ushort)chl1.UnitID, (ushort)chl1.ChlID);
                                if (dicTestBarcode.ContainsKey(unionChl))
                                {
                                    // Tuple items 1 to 4 carry barcode, start remark, BDMS barcode
                                    // and battery mass, restoring what was saved for this channel.
                                    chl1.Barcode = dicTestBarcode[unionChl].Item1;
                                    chl1.StartRemark = dicTestBarcode[unionChl].Item2;
                                    chl1.BdmsBarcode = dicTestBarcode[unionChl].Item3;
                                    chl1.BatteryMass = dicTestBarcode[unionChl].Item4;
                                }
                                if (dicLockChl.ContainsKey(unionChl))
                                {
                                    chl1.LockInfo = dicLockChl[unionChl];
                                }
                            }
                            var uid_chl = ValueValidate.MakeUnitChl(0, (uint)chl1.ChlID);
                            // The same Channel object goes into both temporary maps, so later
                            // changes such as isMaped or added auxiliary channels show through
                            // either map.
                            dicTempChls[uid_chl] = chl1;
                            dicTempRealChls[chl1.RealChlID] = chl1;

                            // An already registered channel with the same IDs supplies its live
                            // test state (cycle, step, readings, capacities, IDs), so the rebuild
                            // does not blank displayed values.
                            var oldChl = LookForChl(chl1.DevType, chl1.DevID, chl1.UnitID, chl1.ChlID);
                            if (oldChl != null)
                            {
                                chl1.Cycle = oldChl.Cycle;
                                chl1.StepID = oldChl.StepID;
                                chl1.StepType = oldChl.StepType;
                                chl1.WorkType = oldChl.WorkType;
                                chl1.TestTime = oldChl.TestTime;
                                chl1.Volt = oldChl.Volt;
                                chl1.Curr = oldChl.Curr;
                                chl1.IR = oldChl.IR;
                                chl1.Temp = oldChl.Temp;
                                chl1.CCap = oldChl.CCap;
                                chl1.DCap = oldChl.DCap;
                                chl1.CEng = oldChl.CEng;
                                chl1.DEng = oldChl.DEng;
                                chl1.CurrStepRange = oldChl.CurrStepRange;
                                chl1.PrtCode = oldChl.PrtCode;
                                chl1.TestID = oldChl.TestID;
                                chl1.TotalTime = oldChl.TotalTime;
                                chl1.SeqID = oldChl.SeqID;
                                chl1.CurrSeqID = oldChl.CurrSeqID;
                                chl1.SeqID = oldChl.SeqID;
                                chl1.VoiceLightState = oldChl.VoiceLightState;
                                chl1.ForbidResume = oldChl.ForbidResume;
                            }

                            listAllChls.Add(chl1);
                        }
                    }
                }
            }

            //创建辅助通道
            foreach (var map in proto.DeviceInfo.AuxChlMapList)
            {
                // Auxiliary maps whose main channel was not created above are skipped entirely.
                var uid_chl = ValueValidate.MakeUnitChl(0x00, map.MainChlID);
                if (dicTempChls.ContainsKey(uid_chl))
                {
                    //遍历对应的辅助通道
                    for (int i = 0; i < map.AuxChlCount; i++)
                    {
                        Common.AuxChl auxChl = new Common.AuxChl();
                        auxChl.DevType = (Common.DevType.type)resp.DevType;
                        auxChl.DevID = resp.DevID;
                        auxChl.UnitID = 0;
                        auxChl.ChlID = (int)map.MainChlID;
                        auxChl.AuxID = (int)map.AuxChlList[i].AuxChlID;
                        // Auxiliary IDs are one-based; RealChlID stores the zero-based form.
                        auxChl.RealChlID = (int)map.AuxChlList[i].AuxChlID - 1;
                        // The reported data type is offset by 100 to select the matching auxiliary
                        // value of Common.ChlType.
                        auxChl.ChlType = (Common.ChlType.type)((int)(map.AuxChlList[i].DataType) + 100);
                        auxChl.TypeID = map.AuxChlList[i].TypeID;
                        dicTempChls[uid_chl].ListAuxChl.Add(auxChl);
                        // The key combines AuxID, type and TypeID. A repeated combination
                        // overwrites the dictionary entry, while ListAuxChl keeps both objects.
                        var key = string.Format("{0}-{1}-{2}", auxChl.AuxID, auxChl.ChlType, auxChl.TypeID);
                        dicTempChls[uid_chl].DicAuxChlPlus[key] = auxChl;
                        // For voltage auxiliaries, the main channel whose real ID equals the
                        // auxiliary's real ID is flagged as mapped.
                        if (auxChl.ChlType == Common.ChlType.type.AuxVolt)
                        {
                            //标记辅助通道对应的主通道已被映射过
                            if (dicTempRealChls.ContainsKey(auxChl.RealChlID))
                            {
                                (dicTempRealChls[auxChl.RealChlID] as Common.Channel).isMaped = true;
                            }
                        }

                        // The owning unit is derived the same way main channel IDs were laid out.
                        // For example, AuxChlID 12 gives RealChlID 11, and 11 / 8 + 1 gives unit
                        // 2, so the key is "2-<DataType>".
                        var keyXwj = string.Format("{0}-{1}", auxChl.RealChlID / 8 + 1, map.AuxChlList[i].DataType);
                        if (listAllXwj.Contains(keyXwj))
                        {
                            auxChl.IsXwjOnline = true;
                        }

                        // As with main channels, live readings are copied from a previously
                        // registered auxiliary channel that matches all identifying fields.
                        var oldAuxChl = LookForAuxChl((Common.DevType.type)resp.DevType, resp.DevID, auxChl.UnitID, auxChl.ChlID, auxChl.RealChlID, auxChl.ChlType, auxChl.TypeID);
                        if (oldAuxChl != null)
                        {
                            auxChl.CycleID = oldAuxChl.CycleID;
                            auxChl.StepID = oldAuxChl.StepID;
                            auxChl.StepType = oldAuxChl.StepType;
                            auxChl.WorkType = oldAuxChl.WorkType;
                            auxChl.TestTime = oldAuxChl.TestTime;
                            auxChl.Volt = oldAuxChl.Volt;
                            auxChl.Temp = oldAuxChl.Temp;
                            auxChl.IR = oldAuxChl.IR;
                            auxChl.Curr = oldAuxChl.Curr;
                            auxChl.DataFlag = oldAuxChl.DataFlag;
                            auxChl.CCap = oldAuxChl.CCap;
                            auxChl.DCap = oldAuxChl.DCap;
                            auxChl.CEng = oldAuxChl.CEng;
                            auxChl.DEng = oldAuxChl.DEng;
                            auxChl.Value = oldAuxChl.Value;
                        }
                    }
                }
            }
            // Within each main channel, auxiliary channels are numbered per type in list order
            // from 1. For example, temp, volt, temp gives the temps 1 and 2 and the volt 1.
            foreach (var chl in listAllChls)
            {
                //设置辅助通道编号，按辅助通道类型映射.
                var listAuxGroup = chl.ListAuxChl.GroupBy(p => p.ChlType).Select(p => p);
                foreach (var group in listAuxGroup)
                {
                    var list2 = group.ToList();
                    for (int i = 0; i < list2.Count; i++)
                    {
                        list2[i].PlusAuxMap = i + 1;
                    }
                }
            }
            // All channels of this device are removed from the shared list under its lock and
            // replaced by the new objects, so no old channel of the device stays in it.
            lock (_lockListChl)
            {
                foreach (var chl in _listChl.Where(p => p.DevType == (Common.DevType.type)resp.DevType && p.DevID == resp.DevID).ToList())
                {
                    _listChl.Remove(chl);
                }
                _listChl.AddRange(listAllChls);
            }

            // Each per-device dictionary has its entry swapped for the freshly built collection
            // keyed by the same device uid.
            _dicChls.Remove(iDevUid);
            _dicChls[iDevUid] = dicTempChls;

            _dicChlInDev.Remove(iDevUid);
            _dicChlInDev[iDevUid] = listAllChls;

            _dicChlReal.Remove(iDevUid);
            _dicChlReal[iDevUid] = dicTempRealChls;

            // Parallel links are resolved after the new channel collections are stored. Any old
            // links on the main channel are cut first, so channels no longer listed lose their
            // ParallMainChl.
            foreach (var map in proto.DeviceInfo.ParallelList)
            {
                var chl1 = LookForChl((Common.DevType.type)resp.DevType, resp.DevID, 0, (int)map.MainCh);
                if (chl1 != null)
                {
                    foreach (var item in chl1.ParallChls)
                    {
                        item.ParallMainChl = null;
                    }
                    chl1.ParallChls.Clear();
                    for (int i = 0; i < map.ParallelChCount; i++)
                    {
                        // Parallel channels that cannot be found are skipped; only those found are
                        // linked both ways.
                        var chl2 = LookForChl((Common.DevType.type)resp.DevType, resp.DevID, 0, (int)map.ParallelChList[i]);
                        if (chl2 != null)
                        {
                            chl2.ParallMainChl = chl1;
                            chl1.ParallChls.Add(chl2);
                        }
                    }
                }
            }

            //温度映射关系.分为两种,一种是仪器自带的
            dev.TempMap = new TempBoxMap();
            dev.DicOtherDevMap.Clear();
            foreach (var item in proto.DeviceInfo.ThermostatList)
            {
                // Test-cabinet entries produce one map item per listed channel, carrying the
                // thermostat and floor IDs.
                if (item.DevType == (uint)Common.OtherDev.type.TestCabinet)  // DevType=0,温度箱
                {
                    foreach (var item1 in item.ChsList)
                    {
                        TempBoxMapItem item2 = new TempBoxMapItem();
                        item2.DevType = (Common.DevType.type)resp.DevType;
                        item2.DevID = resp.DevID;
                        item2.ChlID = (int)item1;
                        item2.ThermostatID = (int)item.ThermostatID;
                        item2.FloorID = (int)item.FloorID;
                        item2.OtherDevType = Common.OtherDev.type.TestCabinet;
                        dev.TempMap.AddMap(item2);
                    }
                }
                else if (item.DevType == (uint)Common.OtherDev.type.MutiThermometer) //  DevType=1,多路热电偶
                {
                    if (!dev.DicOtherDevMap.ContainsKey((Common.OtherDev.type)item.DevType))
                    {
                        dev.DicOtherDevMap[(Common.OtherDev.type)item.DevType] = new List<TempBoxMapItem>();
                    }
                    foreach (var item1 in item.ChsList)
                    {
                        TempBoxMapItem item2 = new TempBoxMapItem();
                        item2.DevType = (Common.DevType.type)resp.DevType;
                        item2.DevID = resp.DevID;
                        item2.ChlID = (int)item1;
                        // Multi-thermometer entries map every listed channel to the first external
                        // device ID, which is stored in FloorID.
                        item2.FloorID = (int)item.DevIDsList[0];
                        item2.OtherDevType = (Common.OtherDev.type)item.DevType;
                        dev.DicOtherDevMap[(Common.OtherDev.type)item.DevType].Add(item2);
                    }
                }
                else
                {
                    if (!dev.DicOtherDevMap.ContainsKey((Common.OtherDev.type)item.DevType))
                    {
                        dev.DicOtherDevMap[(Common.OtherDev.type)item.DevType] = new List<TempBoxMapItem>();
                    }
                    // All other device types produce one item per external device ID, each tied to
                    // the first listed channel.
                    foreach (var item1 in item.DevIDsList) //外部设备ID
                    {
                        TempBoxMapItem item2 = new TempBoxMapItem();
                        item2.DevType = (Common.DevType.type)resp.DevType;
                        item2.DevID = resp.DevID;
                        item2.ChlID = (int)item.ChsList[0]; // 风扇有4个
                        item2.FloorID = (int)item1;
                        item2.OtherDevType = (Common.OtherDev.type)item.DevType;
                        dev.DicOtherDevMap[(Common.OtherDev.type)item.DevType].Add(item2);
                    }
                }
            }

            // The external-device ID lists are cleared and refilled, so IDs absent from this reply
            // are dropped.
            dev.ListWater.Clear();
            dev.ListPressure.Clear();
            dev.ListHeightGuage.Clear();
            dev.ListTempMode.Clear();
            foreach (var item in proto.DeviceInfo.ExternalDevList)
            {
                // Types 1, 2, 3 and 4 fill ListWater, ListPressure, ListHeightGuage and
                // ListTempMode respectively; any other type is ignored.
                if (item.DevType == 0x01U)
                {
                    foreach (var wid in item.DevIDsList)
                    {
                        dev.ListWater.Add((int)wid);
                    }
                }
                else if (item.DevType == 0x02U)
                {
                    foreach (var wid in item.DevIDsList)
                    {
                        dev.ListPressure.Add((int)wid);
                    }
                }
                else if (item.DevType == 0x03U)
                {
                    foreach (var wid in item.DevIDsList)
                    {
                        dev.ListHeightGuage.Add((int)wid);
                    }
                }
                else if (item.DevType == 0x04U)
                {
                    foreach (var wid in item.DevIDsList)
                    {
                        dev.ListTempMode.Add((int)wid);
                    }
                }
            }

            // The parent is told to refresh channel mapping only after all channel, parallel and
            // map data is in place.
            SendMsgToParent(null, resp, NetEvent.type.updateChlMap);

            // A pending command for this device is checked, since a move command waits for this
            // reply to pick up the rebuilt channels.
            var lastCmd = GetLastCmd((Common.DevType.type)resp.DevType, resp.DevID);
            if (lastCmd != null)
            {
                //标记成迁移命令失败
                if (lastCmd is CmdMovePlus)
                {
                    if (ResultSuccess(resp.ResultEx))
                    {
                        var movePlus = lastCmd as CmdMovePlus;
                        // The move target is looked up again so the command points at the new
                        // Channel object and not the one replaced above.
                        var chl1 = LookForChl(movePlus.MoveToChl.DevType, movePlus.MoveToChl.DevID, movePlus.MoveToChl.UnitID, movePlus.MoveToChl.ChlID);
                        if (chl1 != null)
                        {
                            movePlus.MoveToChl = chl1;
                            // lastCmd is replaced by whatever SendNextCmd returns, and that value
                            // is the command passed with the events below.
                            lastCmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.MovePlus, resp.ResultEx);
                        }
                        else
                        {
                            // If the target channel is gone after the rebuild, the move is
                            // reported as failed.
                            LogErr("拷贝迁移通道后获取新的通道失败");
                            SendMsgToParent(lastCmd as CmdToSvr, resp, NetEvent.type.failedMove);
                        }
                    }
                    else
                    {
                        SendMsgToParent(lastCmd as CmdToSvr, resp, NetEvent.type.failedMove);
                    }
                }
            }

            // The reply's remark is raised as a separate getDevInfo event only when it holds
            // visible text.
            string remark = StrChg.Utf8ToUnicode(proto.Remark);

            if (!String.IsNullOrWhiteSpace(remark))
            {
                SendMsgToParent(lastCmd as CmdToSvr, resp, NetEvent.type.getDevInfo, resp.Result, remark, 0);
            }

            // DevInfoPlus is always raised once the rebuild succeeds, even when no command is
            // pending.
            SendMsgToParent(lastCmd as CmdToSvr, resp, NetEvent.type.DevInfoPlus);

            //外部适配器信息
            SetAdapterInfo(dev, proto);
        }

        /// <summary>
        /// Resets the device's adapter fields, fills them from the reply when it carries adapter
        /// data, and keeps _dicAdapterZwj in step. For Plus devices it can also reconcile the
        /// stored signal map with the reply. Any exception is logged and not rethrown, which can
        /// leave the fields partly set.
        /// </summary>
        public void SetAdapterInfo(Common.Device dev, TRespGetDeviceInfo proto)
        {
            try
            {
                // Defaults are set first, so a reply without adapter data leaves type None, an
                // empty IP and an empty GUID.
                dev.AdapterType = Common.DevType.AdapterTypes.None;
                dev.AdapterZwjIp = string.Empty;
                dev.AdapterGuid = new List<byte>();
                // The shared-adapter registry is created on first use.
                if (_dicAdapterZwj == null)
                {
                    _dicAdapterZwj = new Dictionary<string, Common.Device>();
                }

                // With no reply data the device only leaves the registry, and only if the entry
                // under its IP belongs to this same device.
                if (proto == null)
                {
                    if (_dicAdapterZwj.ContainsKey(dev.IP) && _dicAdapterZwj[dev.IP].DevUid == dev.DevUid)
                    {
                        _dicAdapterZwj.Remove(dev.IP);
                    }
                    return;
                }

                if (Common.DevType.IsPlus(dev.DevType))
                {
                    // Only the first adapter entry is used, because every path through the loop
                    // ends in break.
                    foreach (var item in proto.DeviceInfo.ExtAdapterList)
                    {
                        dev.AdapterType = (Common.DevType.AdapterTypes)(byte)item.AdapterType;
                        if (dev.AdapterType == Common.DevType.AdapterTypes.None)
                        {
                            break;
                        }
                        dev.AdapterZwjIp = Common.AdapterConvert.BytesToIp(ByteString.Unsafe.GetBuffer(item.AdapterZwjIP).ToList<byte>());
                        List<byte> listGUID = ByteString.Unsafe.GetBuffer(item.AdapterConfigFileGUID).ToList<byte>();
                        // A GUID with no nonzero byte is not stored, so AdapterGuid stays empty.
                        int index = listGUID.FindIndex(p => p != 0);
                        if (index == -1)
                        {
                            break;
                        }
                        dev.AdapterGuid = listGUID;
                        break;
                    }

                    // Signal reconciliation runs only when the reply carries external-device
                    // config with map entries, and the stored config is fetched only if some entry
                    // lists PLC info.
                    if (proto.DeviceInfo.HasExtDevConfigInfo && proto.DeviceInfo.ExtDevConfigInfo.ExtDevMapInfoCount > 0)
                    {
                        //判断外部适配器映射关总共有多少辅助通道.
                        int findIndex = proto.DeviceInfo.ExtDevConfigInfo.ExtDevMapInfoList.ToList().FindIndex(p => p.PlcInfoCount > 0);
                        Common.AdapterInfo map1 = null;
                        if (findIndex != -1) //有映射关系
                        {
                            //则在需要判断转换器是否外部设备转换器
                            map1 = MySql.GetZwjExternalAdapterConfig(SvrIP, (byte)dev.DevType, (int)dev.DevID);
                        }
                        if (map1 != null)
                        {
                            //比较转换器的GUID是否一致
                            string guid1 = string.Empty;
                            // new Guid needs exactly 16 bytes; any other length throws and is
                            // caught below. An empty AdapterGuid compares as an empty string.
                            if (dev.AdapterGuid.Count > 0)
                            {
                                guid1 = new Guid(dev.AdapterGuid.ToArray()).ToString();
                            }
                            // The stored mapping is reconciled only when the saved config's GUID
                            // string equals the device's adapter GUID string.
                            if (map1.GUID.Equals(guid1))
                            {
                                List<Common.AdapterReadElement> listPlcElement = map1.ListReadElement;

                                var listChl = LookForChls(dev.DevType, dev.DevID);
                                MySql.CreateExternalAdapterMapTable(SvrIP);
                                List<Common.AdapterMapItem> listMapItem = MySql.GetAllListAdapterMapItem(SvrIP, listChl);
                                bool isChange = false;
                                // For each stored map item, the entry with the same channel in the
                                // reply decides which signals it keeps. isChange accumulates
                                // across all items, so one change causes the whole list to be
                                // written back.
                                for (int i = 0, listMapItemCount = listMapItem.Count; i < listMapItemCount; i++)
                                {
                                    var map = listMapItem[i];

                                    //根据映射项获取转换器中映射通道数据并更新到数据库表中
                                    var plcMap = proto.DeviceInfo.ExtDevConfigInfo.ExtDevMapInfoList;
                                    findIndex = plcMap.ToList().FindIndex(p => p.Chl == map.ChlID);
                                    // A channel the reply no longer maps loses all its stored
                                    // signals.
                                    if (findIndex == -1 && map.ListSignalItem.Count > 0)
                                    {
                                        //中位机的通道没有映射关系，但是数据表对应的辅助通道却有映射关系,则清空
                                        map.ListSignalItem.Clear();
                                        isChange = true;
                                    }
                                    else if (findIndex != -1)
                                    {
                                        var detailMap = proto.DeviceInfo.ExtDevConfigInfo.ExtDevMapInfoList[findIndex];
                                        //删除不存在的信号个数
                                        for (int j = 0; j < map.ListSignalItem.Count; j++)
                                        {
                                            var item = map.ListSignalItem[j];

                                            var bFound = false;
                                            foreach (var item4 in detailMap.PlcInfoList)
                                            {
                                                if (item4.SignalCount > 0 &&
                                                    item4.SignalList.Contains((uint)item.GloIndex)
                                                    )
                                                {
                                                    bFound = true;
                                                    break;
                                                }
                                            }

                                            if (bFound == false)
                                            {
                                                isChange = true;
                                                map.ListSignalItem.RemoveAt(j);
                                                j--;
                                            }
                                        }

                                        foreach (var item in detailMap.PlcInfoList)
                                        {
                                            // Signal numbers are global indexes into the config's
                                            // read-element list. Missing ones are added as clones
                                            // when the index is in range; an out-of-range index
                                            // still sets isChange without adding anything.
                                            foreach (var sigIndex in item.SignalList)  // 这里是总序号!!!
                                            {
                                                var findIndex2 = map.ListSignalItem.FindIndex(p => p.GloIndex == (long)sigIndex);
                                                if (findIndex2 == -1)
                                                {
                                                    if (listPlcElement.Count > sigIndex)
                                                    {
                                                        map.ListSignalItem.Add(listPlcElement[(int)sigIndex].Clone());
                                                    }
                                                    isChange = true;
                                                }
                                            }
                                        }

                                        // After a change the signals are re-sorted by global
                                        // index, so stored order does not depend on the order they
                                        // were added.
                                        if (isChange && map.ListSignalItem.Count > 0)
                                        {
                                            var newListSignal = map.ListSignalItem.OrderBy(p => p.GloIndex).ToList();
                                            map.ListSignalItem.Clear();
                                            map.ListSignalItem.AddRange(newListSignal);
                                        }
                                    }
                                }
                                if (isChange) //更新数据库
                                {
                                    // The database is written only when some item changed.
                                    MySql.UpdateExternalAdapterMap(SvrIP, listMapItem);
                                    LogFile.LogHit(string.Format("设备{0}上线后检查外部设备转换器映射信息，更新中位机的映射信息至数据库表",
                                        ValueValidate.MakeDevUid((byte)dev.DevType, (int)dev.DevID), SvrIP));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-Plus devices read the adapter from a raw byte block whose first byte
                    // must be 0.
                    if (proto.DeviceInfo83.HasExtAdapter)
                    {
                        List<byte> listGUID = ByteString.Unsafe.GetBuffer(proto.DeviceInfo83.ExtAdapter).ToList<byte>();
                        int pos00 = 0;
                        if (Common.EncodeDecodeBase.DecodeByte(listGUID, ref pos00) == 0)
                        {
                            // With each DecodeByte reading one byte, 22 bytes cover the leading
                            // byte, the type byte, 4 IP bytes and 16 GUID bytes read below.
                            if (listGUID.Count >= 22) // 1字节 类型0不使用，1共用，2，5，6独占 IP，配置文件GUID
                            {
                                dev.AdapterType = (Common.DevType.AdapterTypes)(int)Common.EncodeDecodeBase.DecodeByte(listGUID, ref pos00);
                                if (dev.AdapterType != Common.DevType.AdapterTypes.None)
                                {
                                    dev.AdapterZwjIp = Common.AdapterConvert.BytesToIp(listGUID.GetRange(pos00, 4));
                                    // pos00 moves past the 4 IP bytes so the next 16 bytes are
                                    // taken as the GUID.
                                    pos00 += 4;
                                    List<byte> list = listGUID.GetRange(pos00, 16);
                                    int index = list.FindIndex(p => p != 0);
                                    if (index != -1)
                                    {
                                        dev.AdapterGuid = list;
                                    }
                                }
                            }
                        }
                    }
                }
                //type0不使用1共用2制冷，5升温，6升压迷你
                if (dev.AdapterType == Common.DevType.AdapterTypes.Share)
                {
                    //通讯互斥.
                    _dicAdapterZwj[dev.IP] = dev;
                }
                else
                {
                    // Other adapter types remove the IP entry only when it belongs to this device,
                    // so another device's shared registration on the same IP stays in place.
                    if (_dicAdapterZwj.ContainsKey(dev.IP) && _dicAdapterZwj[dev.IP].DevUid == dev.DevUid)
                    {
                        _dicAdapterZwj.Remove(dev.IP);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
