/*
 * Part of the Client class that builds command packets for a device and handles the replies:
 * other-device mapping, offline-device deletion, device selection, sound-and-light alarm reset,
 * RTC time, BMS DBC data, BMS ID search and adapter configuration. Most senders take the command's
 * default proto, edit a builder copy, set the target device on the packet header, store the
 * rebuilt proto and pass the packet to SendCmd. The DBC and BMS ID search requests are instead
 * wrapped in command objects and handed to SaveCmd, and their reply handlers call SendNextCmd for
 * the same device. Each reply handler attaches the matching ParseFrom before Decode, logs and
 * returns when decoding fails, then logs the result, updates local device state or notifies the
 * parent. The mapping sender and its reply handler share one layout, so the reply can be rebuilt
 * into per-channel map items.
 */
using System.Collections.Generic;
using Common;
using System.Linq;
using System;
using Google.ProtocolBuffers;
using BTSPLUS;
using Google.ProtocolBuffers.Collections;
using Newtonsoft.Json;
namespace Network
{
    using DBC = Common.DBC;
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// 发送温箱映射命令
        /// </summary>
        void SendTempMapPlus(byte btDevType, UInt16 sDevID, List<TempBoxMapItem> listMap, TempBoxMap.Action action, OtherDev.type otherDevType)
        {
            // The packet starts with the command's default proto; its fields are set on a builder
            // copy, and the built result must be stored back into p.Proto before sending.
            PacketPlus p = new PacketPlus(BTSPLUS.CMD.CMD_SETTHERMOSTAT, TPacketThermostat.DefaultInstance);
            TPacketThermostat.Builder i = ((TPacketThermostat)p.Proto).ToBuilder();

            // The packet header names the target device, while i.DevType carries the kind of other
            // device being mapped.
            p.DevType = btDevType;
            p.DevID = sDevID;
            i.DevType = (UInt32)otherDevType;

            // Set becomes operation 1 and any other action becomes 2; the reply handler re-adds
            // temperature mappings only for operation 1.
            if (TempBoxMap.Action.Set == action) 
            {
                i.Operation = 1;
                LogHit(string.Format("{0}-{1}设置温箱，温箱类型{2}", btDevType, sDevID, otherDevType));
            }
            else
            {
                i.Operation = 2;
                LogHit(string.Format("{0}-{1}解除温箱，温箱类型{2}", btDevType, sDevID, otherDevType));
            }

            
            // Only the first item's thermostat and floor are sent, so every item is expected to
            // share them; only the channels vary. For example, items (thermostat 3, floor 1,
            // channel 5) and (3, 1, 6) give one map with thermostat 3, floor 1 and channels [5,
            // 6]. An empty list returns without sending anything.
            if (otherDevType == OtherDev.type.Temperature)//温箱映射
            {
                if (listMap.Count <= 0) 
                {
                    return;
                }
                TThermostatMap.Builder map = TThermostatMap.CreateBuilder();
                map.ThermostatID = (UInt32)listMap[0].ThermostatID;
                map.FloorID = (UInt32)listMap[0].FloorID;
                map.DevType = 0;
                string str = string.Empty;
                foreach (var item in listMap)
                {
                    str += item.ToString() + "、";
                    map.ChsList.Add((UInt32)item.ChlID);
                }
                i.Thermostat = map.Build();
                p.Proto = i.Build();
            }
            else if(otherDevType == OtherDev.type.Liquid)//液位计
            {
                // Liquid-level items are grouped by FloorID, and each group becomes one DevsList
                // entry whose only device ID is that floor. For example, items (floor 2, channel
                // 1), (2, 3) and (4, 1) give entries {devs [2], chs [1, 3]} and {devs [4], chs
                // [1]}. An empty list still sends a packet, with no entries.
                var item_map = from table in listMap group table by table.FloorID into newTable select newTable;//按照楼层分组
                foreach (var tbl in item_map)
                {
                    List<TempBoxMapItem> tblList = tbl.ToList<TempBoxMapItem>();
                    TThermostatMap.Builder map = TThermostatMap.CreateBuilder();
                    map.DevType = (UInt32)otherDevType;
                    map.DevIDsList.Add((UInt32)tblList[0].FloorID);
                    foreach (var item in tblList)
                    {
                        map.ChsList.Add((UInt32)item.ChlID);
                    }
                    i.DevsList.Add(map.Build());
                }
                p.Proto = i.Build();
            }
            else//外部设备
            {
                // Other device types are grouped by ChlID instead. Each entry holds one channel
                // and lists every FloorID in that group as a device ID. For example, items
                // (channel 5, floor 1) and (5, 2) give {devs [1, 2], chs [5]}.
                var item_map = from table in listMap group table by table.ChlID into newTable select newTable;//按照床位分组
                foreach (var tbl in item_map)
                {
                    List<TempBoxMapItem> tblList = tbl.ToList<TempBoxMapItem>();
                    TThermostatMap.Builder map = TThermostatMap.CreateBuilder();
                    map.DevType = (UInt32)otherDevType;
                    foreach (var item in tblList)
                    {
                        map.DevIDsList.Add((UInt32)item.FloorID);
                    }
                    map.ChsList.Add((UInt32)tblList[0].ChlID);
                    i.DevsList.Add(map.Build());
                }
                p.Proto = i.Build();
            }
            
            SendCmd(p);
        }

        /// <summary>
        /// 发送温箱映射命令回应
        /// </summary>
        void OnRespSendTempMapPlus(List<byte> data)
        {
            // The response starts empty. Attaching TRespThermostat.ParseFrom before Decode makes
            // the body parse as that message, and a negative Decode result means the packet could
            // not be read.
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += TRespThermostat.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("温箱回应解包失败"));
                return;
            }

            TRespThermostat i = (TRespThermostat)p.Proto;

            // The failure event depends on what the reply carries. A thermostat field means a
            // temperature failure. Otherwise the first DevsList entry's DevType selects the event:
            // 1, 2, 3 and 5 each have one. Any other value, or an empty list, raises no failure
            // event here.
            if (!ResultSuccess(p.ResultEx))
            {
                LogErr(string.Format("温箱回应失败，{0}-{1}，result:{2}", (DevType.type)p.DevType, p.DevID, p.ResultStr));
                if (i.HasThermostat)
                {
                    SendMsgToParent(null, p, NetEvent.type.failedSendTempMap, p.Result);
                }
                else
                {
                    if (i.DevsList.Count > 0)
                    {
                        if (i.DevsList[0].DevType == 1)//液位计
                        {
                            SendMsgToParent(null, p, NetEvent.type.failedSendWaterMap, p.Result);
                        }
                        else if (i.DevsList[0].DevType == 2)//压力检测
                        {
                            SendMsgToParent(null, p, NetEvent.type.failedSendPressureMap, p.Result);
                        }
                        else if (i.DevsList[0].DevType == 3)//测高仪
                        {
                            SendMsgToParent(null, p, NetEvent.type.failedSendHeightGaugeMap, p.Result);
                        }
                        else if (i.DevsList[0].DevType == 5)//链接转换器
                        {
                            SendMsgToParent(null, p, NetEvent.type.SendAdapterMapFailed, p.Result);
                        }
                    }
                }
            }
            else
            {
                LogHit(string.Format("温箱回应，{0}-{1}，动作:{2}", (DevType.type)p.DevType, p.DevID, i.Operation));
                // If the device is not known locally, the handler returns, so neither
                // updateTempBoxMap nor SetTempBoxResult is sent.
                Device dev = LookForDev((DevType.type)p.DevType, p.DevID);
                if (dev == null) 
                {
                    return;
                }
                
                if (i.DevType == (UInt32)OtherDev.type.Temperature)//温箱映射
                {
                    // The old mapping for this thermostat and floor is removed for both
                    // operations. Operation 1 then rebuilds it from the echoed channel list, so a
                    // release leaves it deleted.
                    dev.TempMap.DelMap((int)i.Thermostat.ThermostatID, (int)i.Thermostat.FloorID);//首先删除原来旧的映射关系
                    if (i.Operation == 1)//映射
                    {
                        foreach (var item in i.Thermostat.ChsList)
                        {
                            TempBoxMapItem map = new TempBoxMapItem();
                            map.DevType = (DevType.type)p.DevType;
                            map.DevID = p.DevID;
                            map.ChlID = (int)item;
                            map.ThermostatID = (int)i.Thermostat.ThermostatID;
                            map.FloorID = (int)i.Thermostat.FloorID;
                            map.OtherDevType = OtherDev.type.Temperature;
                            dev.TempMap.AddMap(map);
                        }
                    }
                }
                else if (i.DevType == (UInt32)OtherDev.type.Adapter)
                {
                    // A successful adapter mapping only raises its success event. Local maps are
                    // untouched, and both later notifications exclude the adapter type.
                    LogHit(string.Format("外部设备转换器映射回应，{0}-{1}", (DevType.type)p.DevType, p.DevID));
                    SendMsgToParent(null, p, NetEvent.type.SendAdapterMapSuccess, p.Result);
                }
                else
                {
                    // The list for this device type is emptied or created, then rebuilt from
                    // DevsList. The reply therefore replaces the whole local mapping for that type
                    // rather than adding to it.
                    OtherDev.type OtherDevType = (OtherDev.type)i.DevType;
                    if (dev.DicOtherDevMap.ContainsKey(OtherDevType))
                    {
                        dev.DicOtherDevMap[OtherDevType].Clear();
                    }
                    else 
                    {
                        dev.DicOtherDevMap[OtherDevType] = new List<TempBoxMapItem>();
                    }

                    foreach (var item_dev in i.DevsList)
                    {
                        // This mirrors how the sender groups items. With several channels, the
                        // entry is read as floor-grouped: DevIDs[0] is paired with each channel,
                        // so {devs [4], chs [1, 3]} gives (4, 1) and (4, 3). Otherwise each device
                        // ID is paired with the single channel, so {devs [1, 2], chs [5]} gives
                        // (1, 5) and (2, 5). An entry with one device ID and one channel gives the
                        // same single pair either way.
                        if (item_dev.ChsList.Count > 1)
                        {
                            foreach (var item_chl in item_dev.ChsList)
                            {
                                TempBoxMapItem map = new TempBoxMapItem();
                                map.DevType = (DevType.type)p.DevType;
                                map.FloorID = (int)item_dev.DevIDsList[0];
                                map.ChlID = (int)item_chl;
                                map.OtherDevType = OtherDevType;
                                dev.DicOtherDevMap[OtherDevType].Add(map);
                            }
                        }
                        else
                        {
                            foreach (var floor in item_dev.DevIDsList)
                            {
                                TempBoxMapItem map = new TempBoxMapItem();
                                map.DevType = (DevType.type)p.DevType;
                                map.FloorID = (int)floor;
                                map.ChlID = (int)item_dev.ChsList[0];
                                map.OtherDevType = OtherDevType;
                                dev.DicOtherDevMap[OtherDevType].Add(map);
                            }
                        }
                    }
                }
                // updateTempBoxMap is raised only on success, after the local maps have been
                // rebuilt.
                if (i.HasDevType && i.DevType!=(UInt32)OtherDev.type.Adapter)
                {
                    SendMsgToParent(null, p, NetEvent.type.updateTempBoxMap);
                }
            }
            // SetTempBoxResult is raised after both success and failure and carries the result
            // code and the reply itself. It is skipped when the reply has no DevType or is for the
            // adapter type.
            if (i.HasDevType && i.DevType != (UInt32)OtherDev.type.Adapter)
            {
                SendMsgToParent(null, p, NetEvent.type.SetTempBoxResult, p.ResultEx, i);
            }
        }

        /// <summary>
        /// 发送测试部件状态设备
        /// </summary>
        void OnRespAlnormalDevStatus(List<byte> data)
        {
            // The status is forwarded to the parent only when the result succeeds; a failed result
            // is dropped without a log entry.
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += BTSPLUS.TRespAbnormalDevStatus.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("温箱回应解包失败"));
                return;
            }
            TRespAbnormalDevStatus TRespAbnormalDevStatus = (TRespAbnormalDevStatus)p.Proto;
            if (ResultSuccess(p.ResultEx)) 
            {
                SendMsgToParent(null, p, NetEvent.type.AbnormalDevStatus, TRespAbnormalDevStatus.Status);
            }
        }

        /// <summary>
        /// 发送测试部件状态设备
        /// </summary>
        void OnRespUpdateDevStatusPlus(List<byte> data)
        {
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += TRespUpdateDevStatus.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("更新设备状态回应解包失败"));
                return;
            }
            TRespUpdateDevStatus Resp = (TRespUpdateDevStatus)p.Proto;
            // On success the local device record is updated first and the parent is then notified
            // with the same status byte. Failed results are ignored.
            if (ResultSuccess(p.ResultEx))
            {
                UpdateDevice(p.DevType, p.DevID, 0, (byte)Resp.Status, false);
                SendMsgToParent(null, p, NetEvent.type.OnUpDevStatus, (Byte)Resp.Status);
            }
        }
        
        /// <summary>
        /// 发送删除脱机设备命令
        /// </summary>
        void SendDelOfflineDevPlus(DevType.type devType, UInt16 sDevID)
        {
            // The command has no body fields, so only the packet header identifies the device to
            // delete.
            PacketPlus p = new PacketPlus(BTSPLUS.CMD.CMD_DELETE_OFFLINE_DEV, TPacketDeleteOfflineDev.DefaultInstance);
            TPacketDeleteOfflineDev.Builder i = ((TPacketDeleteOfflineDev)p.Proto).ToBuilder();
            
            p.DevType = (byte)devType;
            p.DevID = sDevID;

            p.Proto = i.Build();
            SendCmd(p);
        }

        /// <summary>
        /// 发送删除脱机设备命令回应
        /// </summary>
        void OnRespDelOfflineDevPlus(List<byte> data)
        {
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += TRespDeleteOfflineDev.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除脱机设备回应解包失败"));
                return;
            }
            TRespDeleteOfflineDev Resp = (TRespDeleteOfflineDev)p.Proto;

            // The result code is only logged. Unless decoding fails, the device is removed locally
            // and the parent is notified either way.
            LogDebug(string.Format("删除脱机设备{0}-{1}回应:{2}", (DevType.type)p.DevType, p.DevID, p.Result));
            RemoveOfflineDev((DevType.type)p.DevType, p.DevID);

            SendMsgToParent(null, p, NetEvent.type.DelOfflineDev);
        }

        /// <summary>
        /// 发送选中设备命令
        /// </summary>
        void SendSelectDevPlus(DevType.type devType, UInt16 sDevID)
        {
            // Selection also sends an empty body and relies on the header's device type and ID.
            PacketPlus p = new PacketPlus(BTSPLUS.CMD.CMD_SELECT_DEV, TPacketSelectDev.DefaultInstance);
            TPacketSelectDev.Builder i = ((TPacketSelectDev)p.Proto).ToBuilder();

            p.DevType = (byte)devType;
            p.DevID = sDevID;

            p.Proto = i.Build();
            SendCmd(p);
        }

        /// <summary>
        /// 发送选中设备命令回应
        /// </summary>
        void OnRespSelectDevPlus(List<byte> data)
        {
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += TRespSelectDev.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("选中设备回应解包失败"));
                return;
            }
            TRespSelectDev Resp = (TRespSelectDev)p.Proto;

            // The reply is only logged; the parsed body is not used.
            LogDebug(string.Format("选中设备{0}-{1}回应:{2}", (DevType.type)p.DevType, p.DevID, p.Result));
        }
        
        /// <summary>
        /// 发送声光报警复位命令
        /// </summary>
        public void SendSetAlarmPlus(List<Channel> listChl)
        {
            // Channels whose VoiceLightState equals VoiceLightState.First are dropped. If none
            // remain, nothing is sent.
            listChl = listChl.Where(table => (uint)VoiceLightState.First != table.VoiceLightState).ToList<Channel>();
            if (listChl.Count <= 0)
            {
                LogHit( "允许声光报警复位的通道数量为0");
                return;
            }

            PacketPlus p = new PacketPlus(BTSPLUS.CMD.CMD_VOICELIGHTRESET, TPacketVoiceWarmReset.DefaultInstance);
            TPacketVoiceWarmReset.Builder i = ((TPacketVoiceWarmReset)p.Proto).ToBuilder();

            // The header uses the first remaining channel's device, so all channels in one call
            // are expected to belong to the same device. Each channel is sent with state 0.
            p.DevType = (byte)listChl[0].DevType;
            p.DevID = listChl[0].DevID;

            foreach (var item in listChl)
            {
                TProtoVWResetOne.Builder VWInfo = TProtoVWResetOne.CreateBuilder();
                VWInfo.ChNo = (UInt32)item.ChlID;
                VWInfo.State = 0;
                i.VWSetList.Add(VWInfo.Build());
            }
            p.Proto = i.Build();
            SendCmd(p);
        }

        /// <summary>
        /// 发送声光报警复位回应
        /// </summary>
        void OnRespSetAlarmPlus(List<byte> data)
        {
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += TRespVoiceWarmReset.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("声光报警复位回应解包失败"));
                return;
            }
            TRespVoiceWarmReset Resp = (TRespVoiceWarmReset)p.Proto;

            // The reset reply is only logged, and a failed result code triggers nothing further.
            LogDebug(string.Format("声光报警复位{0}-{1}回应:{2}", (DevType.type)p.DevType, p.DevID, p.Result));
        }
        
        /// <summary>
        /// 下发物联网时间
        /// </summary>
        void SendSetRtcPlus(DevType.type devType, UInt16 sDevID)
        {
            PacketPlus p = new PacketPlus(BTSPLUS.CMD.CMD_SENDRTC, TPacketRtc.DefaultInstance);
            TPacketRtc.Builder i = ((TPacketRtc)p.Proto).ToBuilder();

            p.DevType = (byte)devType;
            p.DevID = sDevID;

            i.ProcessType = 2;
            // The seconds are counted from the 1970 epoch to DateTime.Now, which is local clock
            // time rather than UTC; the time zone is sent in its own field. For example, 100
            // seconds past the epoch on the local clock gives 100, and the value is cut to UInt32.
            i.TimeStamp = (UInt32)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds;
            i.RtcType = 0;
            i.TimeZone = (int)ValueValidate.GetCurrTimeZone();

            p.Proto = i.Build();
            SendCmd(p);
        }

        /// <summary>
        /// 发送设置RTC回应
        /// </summary>
        void OnRespSendSetRtcPlus(List<byte> data)
        {
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += TRespRtc.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置RTC回应解包失败"));
                return;
            }
            TRespRtc Resp = (TRespRtc)p.Proto;

            // The RTC reply is only logged.
            LogDebug(string.Format("{0}-{1}设置RTC回应:{2}", (DevType.type)p.DevType, p.DevID, p.Result));
        }

        /// <summary>
        /// 发送脱机数据的DBC
        /// </summary>
        public void SendBmsDataPlus(List<Channel> listChl, List<DBC> listdbc,SMBUS smbus=null)
        {
            // The first channel supplies the device type and ID for both the command and SaveCmd.
            // An empty list throws at listChl[0], which is caught and logged like any other
            // exception here, so nothing is rethrown to the caller.
            try
            {
                CmdSendDBCPlus cmd = new CmdSendDBCPlus(this, listChl, listdbc, smbus, SvrIP, (Byte)((ChlBase)listChl[0]).DevType, ((ChlBase)listChl[0]).DevID);
                LogHit(string.Format("设备{0}-{1}发送BMS数据帧命令", listChl[0].DevType, listChl[0].DevID));
                SaveCmd(((ChlBase)listChl[0]).DevType, ((ChlBase)listChl[0]).DevID, cmd);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 发送停止发送BMS数据的DBC命令
        /// </summary>
        public void StopSendBmsPlus(List<Channel> listChl, CmdSendDBC.StopType t)
        {
            try
            {
                // This uses the constructor overload that takes a stop type instead of DBC data,
                // and it is stored the same way as the send request.
                CmdSendDBCPlus cmd = new CmdSendDBCPlus(this, listChl, t, (Byte)((ChlBase)listChl[0]).DevType, ((ChlBase)listChl[0]).DevID);
                LogHit(string.Format("设备{0}-{1}发送停止发送BMS数据帧命令", listChl[0].DevType, listChl[0].DevID));
                SaveCmd(((ChlBase)listChl[0]).DevType, ((ChlBase)listChl[0]).DevID, cmd);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 获取发送脱机数据的DBC回应
        /// </summary>
        void OnPlusRespSendDBC(List<byte> data)
        {
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += TRespSetDbc.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取发送DBC回应解包失败"));
                return;
            }
            TRespSetDbc Resp = (TRespSetDbc)p.Proto;
            // A successful result is only logged. SendNextCmd runs whatever the result is, so the
            // device's next command proceeds even after a failed DBC write.
            if (ResultSuccess((int)p.Result))
            {
                LogDebug(string.Format("写入发送DBC信息回应，{0}-{1}-{2},result:{3}", (DevType.type)p.DevType, p.DevID, p.UnitID, p.Result));
            }
            this.SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SetDbcResp, p.ResultEx);
        }

        public void SendSearchBmsIdPlus(List<Channel> listChl, List<SearchBmsID> listItem)
        {
            try
            {
                // This follows the DBC pattern: the search request is wrapped in a command object
                // and stored under the first channel's device. Unlike the DBC senders, it logs
                // nothing on success.
                PacketSearchBmsId cmd = new PacketSearchBmsId(this, listChl, listItem, (Byte)((ChlBase)listChl[0]).DevType, ((ChlBase)listChl[0]).DevID);
                SaveCmd((DevType.type)((ChlBase)listChl[0]).DevType, ((ChlBase)listChl[0]).DevID, cmd);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        void OnPlusRespSearchBms(List<byte> data)
        {
            PacketPlusResp p = new PacketPlusResp(0, null);
            p.ParseProto += TRespGetBmsSearch.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取发送BMS的ID检索命令回应解包失败"));
                return;
            }
            TRespGetBmsSearch Resp = (TRespGetBmsSearch)p.Proto;

            // A successful result falls through to decoding the search results.
            if (ResultSuccess((int)p.Result))
            {
                LogDebug(string.Format("发送BMS的ID检索命令回应，{0}-{1}-{2},result:{3},检索指令类型:{4}", (DevType.type)p.DevType, p.DevID, p.UnitID, p.Result,Resp.SearchType));
            }
            else
            {
                // On failure or decode error the next queued command for this device is still
                // released, so the queue does not stall.
                SendMsgToParent(null, p, NetEvent.type.SearchBmsIdFail);
                this.SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SearchBMS, p.ResultEx);
                return;
            }
            // The search results are decoded into a response object built from the reply's header.
            // If that fails, the failure event is raised and the next command is released, just as
            // for a failed result.
            PacketSearchBmsIdResp pResp = new PacketSearchBmsIdResp((DevType.type)p.DevType, p.DevID, p.UnitID);
            if (!pResp.DecodeProbuf(Resp))
            {
                LogFile.LogErr("解包probuf失败!");
                SendMsgToParent(null, p, NetEvent.type.SearchBmsIdFail);
                this.SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SearchBMS, p.ResultEx);
                return;
            }
            // On full success the parent receives the decoded results. All three exits that follow
            // a successful packet decode release the next queued search command.
            SendMsgToParent(null, p, NetEvent.type.SearchBmsIdSuccess, pResp);
            this.SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SearchBMS, p.ResultEx);
        }

        /// <summary>
        /// 发送客户端启动前向中位机获取链接转换器的配置
        /// </summary>
        public void SendGetZwjAdapter(List<Channel> listChl)
        {
            // An empty channel list returns without sending. Otherwise only the first channel's
            // device is used, and the request body stays empty.
            if (listChl.Count <= 0)
            {
                LogHit("客户端启动前向中位机获取链接转换器的配置的通道数量为0");
                return;
            }

            PacketPlus p = new PacketPlus(BTSPLUS.CMD.CMD_GETADAPTERCONFIG, TPacketGetAdapterConfig.DefaultInstance);
            TPacketGetAdapterConfig.Builder i = ((TPacketGetAdapterConfig)p.Proto).ToBuilder();

            p.DevType = (byte)listChl[0].DevType;
            p.DevID = listChl[0].DevID;

            p.Proto = i.Build();
            SendCmd(p);
        }
    }
}
