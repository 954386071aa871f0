/*
 * Builds and sends device commands for the Client and handles the replies: temperature-box and
 * other external-device channel maps, TFTP upgrade instructions, BMS DBC frames, RTC setting,
 * last-received-DF-time queries, external-device control, JSON configuration and the queuing of
 * reset-step and move events. Most public senders check DevType.IsPlus and hand Plus devices to a
 * matching Plus method; otherwise they fill a protobuf builder, wrap the built message in a
 * PacketProto and pass it to SendCmd. Each OnResp handler attaches the reply type's ParseFrom to a
 * PacketProtoResp, decodes the bytes, logs, and forwards results through SendMsgToParent. A
 * non-update map reply triggers SendGetTempMap, whose reply rebuilds the device's TempMap and
 * DicOtherDevMap. The event methods append to _listMsgToParent only while holding
 * _lockMsgToParent.
 */
using BTSCS;
using Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Network
{
    using DBC = Common.DBC;
    public partial class Client : OnLineEx, IClient
    {

        #region 温箱映射
        // 发送映射
        public override void SendTempMap(byte btDevType, ushort sDevID, List<Common.TempBoxMapItem> listMap, Common.TempBoxMap.Action action, OtherDev.type otherDevType)
        {
            // The check relies on the numeric order of DevType.type: any type whose value is below
            // WWJ is logged as unsupported and nothing is sent.
            if (btDevType < (byte)DevType.type.WWJ) { LogErr(string.Format("中位机类型{0}不支持温箱映射", (DevType.type)btDevType)); return; }
            // Plus devices are handed to SendTempMapPlus with the same arguments, and none of the
            // code below runs for them.
            if (DevType.IsPlus(btDevType)) { SendTempMapPlus(btDevType, sDevID, listMap, action, otherDevType); return; }
            // The packet starts with the message's DefaultInstance only so that a builder can be
            // taken from it; proto.Proto is replaced with the built message before sending.
            PacketProto proto = new PacketProto((ushort)CmdId.SendSetTempMapWin2, ProtocSetTempMap.DefaultInstance);
            ProtocSetTempMap.Builder protoBuilder = ((ProtocSetTempMap)proto.Proto).ToBuilder();
            protoBuilder.DevType = btDevType;
            protoBuilder.DevID = sDevID;
            // The action and the external-device type travel as ints; the reply echoes both, and
            // OnRespSendTempMap uses them to choose its follow-up and its failure event.
            protoBuilder.Type = (int)action;
            protoBuilder.OtherDevType = (int)otherDevType;
            // 映射组
            string specialStrContent = string.Empty;
            // Temperature-box maps send one ThermostatID and FloorID for the whole message, with
            // only unit and channel per item in ChlMaps; every other device type sends all four
            // values per item in OtherMaps.
            if (otherDevType == OtherDev.type.TempBox)
            {
                // An empty list sends nothing for a temperature box, and no log is written; the
                // check is needed because index 0 is read next. Other device types still send a
                // message with no OtherMaps when the list is empty.
                if (listMap.Count <= 0) { return; }
                // Only the first item's location is used. For example, items (thermostat 2, floor
                // 1, unit 3, channel 5) and (2, 1, 3, 6) give ThermostatID 2, FloorID 1, ChlMaps
                // 3/5 and 3/6, and the log text "3-5 3-6 ".
                protoBuilder.ThermostatID = (int)listMap[0].ThermostatID;
                protoBuilder.FloorID = (int)listMap[0].FloorID;
                foreach (var item in listMap)
                {
                    StartChlInfo.Builder start2_1build = new StartChlInfo.Builder();
                    start2_1build.UnitID = (int)item.UnitID;
                    start2_1build.ChlID = (int)item.ChlID;
                    protoBuilder.AddChlMaps(start2_1build.Build());
                    specialStrContent += string.Format("{0}-{1} ", item.UnitID, item.ChlID);
                }
                LogHit(string.Format("{0}-{1}发送温箱映射信息，命令类型:{2}，温箱号:{3},温箱层号:{4},通道:{5}", (DevType.type)btDevType, sDevID, action, listMap[0].ThermostatID, listMap[0].FloorID, specialStrContent));
            }
            else
            {
                // The message-level location is zeroed because each OtherDevMap entry carries its
                // own ThermostatID and FloorID.
                protoBuilder.ThermostatID = 0;
                protoBuilder.FloorID = 0;
                foreach (var item in listMap)
                {
                    BTSCS.OtherDevMap.Builder start2_1build = new BTSCS.OtherDevMap.Builder();
                    start2_1build.UnitID = (int)item.UnitID;
                    start2_1build.ChlID = (int)item.ChlID;
                    start2_1build.ThermostatID = (int)item.ThermostatID;
                    start2_1build.FloorID = (int)item.FloorID;
                    // ThermostatType repeats otherDevType on every entry; OnRespGetTempMap later
                    // groups OtherMaps by this field to rebuild DicOtherDevMap.
                    start2_1build.ThermostatType = (int)otherDevType;
                    protoBuilder.AddOtherMaps(start2_1build.Build());
                    specialStrContent += string.Format("{0}-{1}-{2}-{3} ", item.UnitID, item.ChlID, item.ThermostatID, item.FloorID);
                }
                LogHit(string.Format("{0}-{1}发送外接设备映射信息，命令类型:{2}，外接设备类型:{3},通道:{4}", (DevType.type)btDevType, sDevID, action, otherDevType, specialStrContent));
            }
            proto.Proto = protoBuilder.Build();
            // 发送信息
            SendCmd(proto);
        }
        // 温箱映射回应
        private void OnRespSendTempMap(List<byte> data)
        {
            // 解包
            PacketProtoResp proto = new PacketProtoResp(0, null);
            // Decode calls this delegate to parse the payload into a ProtocSetTempMapResp; a
            // negative return means the packet could not be decoded, so nothing is forwarded.
            proto.ParseProto += ProtocSetTempMapResp.ParseFrom;
            if (proto.Decode(data.ToArray()) < 0) { LogErr(string.Format("发送温箱映射信息解包失败")); return; }
            ProtocSetTempMapResp resp = (ProtocSetTempMapResp)proto.Proto;
            // The echoed Type decides the follow-up: update advances the queued command chain, and
            // any other action re-reads the map from the device.
            TempBoxMap.Action type = (TempBoxMap.Action)resp.Type;
            LogDebug(string.Format("发送设置温箱映射信息回应，{0}-{1}，result:{2},type:{3},devType:{4}", (DevType.type)proto.DevType, proto.DevID, proto.Result, type, (OtherDev.type)resp.OtherDevType));
            CmdToSvr cmd = null;
            // For update, the device, the result and both map command types go to SendNextCmd. The
            // command it returns is attached to the parent messages below; for other actions cmd
            // stays null.
            if (type == TempBoxMap.Action.update)
            {
                List<CmdToSvr.CmdType> cmdTypes = new List<CmdToSvr.CmdType>();
                cmdTypes.Add(CmdToSvr.CmdType.SetTempMap);
                cmdTypes.Add(CmdToSvr.CmdType.SetTempMapEx);
                cmd = SendNextCmd((DevType.type)proto.DevType, proto.DevID, cmdTypes, (uint)proto.Result);
            }
            else
            {
                // After a non-update action the device map is requested again, so OnRespGetTempMap
                // refreshes the cached map.
                SendGetTempMap(proto.DevType, proto.DevID);
            }
            // A failure produces an extra failure event chosen by the echoed OtherDevType. Types
            // not listed here get no failure event, but they still get the SetTempBoxResult event
            // at the end.
            if (ResultSuccess(proto.Result) == false)
            {
                if (resp.OtherDevType == (int)OtherDev.type.TempBox) 
                { 
                    // GetStartChl(cmd) supplies the channel for the failure event from the command
                    // returned by SendNextCmd.
                    SendMsgToParent(cmd, proto, NetEvent.type.failedSendTempMap, proto.Result, GetStartChl(cmd), 0); 
                }
                else if (resp.OtherDevType == (int)OtherDev.type.WaterBox) 
                { 
                    SendMsgToParent(cmd, proto, NetEvent.type.failedSendWaterMap, proto.Result, GetStartChl(cmd), 0); 
                }
                else if (resp.OtherDevType == (int)OtherDev.type.PressureBox)
                { 
                    SendMsgToParent(cmd, proto, NetEvent.type.failedSendPressureMap, proto.Result, GetStartChl(cmd), 0); 
                }
                else if (resp.OtherDevType == (int)OtherDev.type.HeightGauge)
                {
                    SendMsgToParent(cmd, proto, NetEvent.type.failedSendHeightGaugeMap, proto.Result, GetStartChl(cmd), 0); 
                }
            }
            // This event is sent for every decoded reply, whatever the result, and carries the
            // whole response as its payload.
            SendMsgToParent(cmd, proto, NetEvent.type.SetTempBoxResult, (uint)proto.Result, resp);
        }
        // 获取温箱映射
        private void SendGetTempMap(byte btDevType, ushort sDevID)
        {
            // Types below WWJ are dropped here without a log, unlike SendTempMap. There is no Plus
            // branch, so every type from WWJ upward uses the Win2 get command.
            if (btDevType < (byte)DevType.type.WWJ) { return; }
            PacketProto proto = new PacketProto((ushort)CmdId.SendGetTempMapWin2, ProtocGetTempMap.DefaultInstance);
            ProtocGetTempMap.Builder protoBuilder = ((ProtocGetTempMap)proto.Proto).ToBuilder();
            protoBuilder.DevType = btDevType;
            protoBuilder.DevID = sDevID;
            LogDebug(string.Format("{0}-{1}发送获取温箱映射", (DevType.type)btDevType, sDevID));
            // 发送信息
            proto.Proto = protoBuilder.Build();
            SendCmd(proto);
        }
        // 获取温箱映射
        private void OnRespGetTempMap(List<byte> data)
        {
            // 解包
            PacketProtoResp proto = new PacketProtoResp(0, null);
            proto.ParseProto += ProtocGetTempMapResp.ParseFrom;
            if (proto.Decode(data.ToArray()) < 0) { LogErr(string.Format("获取温箱映射信息解包失败")); return; }
            ProtocGetTempMapResp resp = (ProtocGetTempMapResp)proto.Proto;
            LogDebug(string.Format("获取温箱映射信息回应，{0}-{1}，result:{2}", (DevType.type)proto.DevType, proto.DevID, proto.Result));
            // The device is found by the type and ID echoed in the reply, and its maps are then
            // replaced outright rather than merged.
            Device dev = LookForDev((DevType.type)proto.DevType, proto.DevID);
            // Whether the old map had entries is recorded before the map is replaced, so that
            // clearing a non-empty map still raises the update event below.
            bool hasOldTempMap = dev.TempMap.DicMap.Count > 0;
            // A fresh TempBoxMap drops every earlier entry; only what this reply lists remains.
            dev.TempMap = new TempBoxMap();
            {
                // 温箱映射
                foreach (ThermostatMap item in resp.ChlMapsList)
                {
                    TempBoxMapItem tempMap = new TempBoxMapItem();
                    tempMap.DevType = (DevType.type)proto.DevType;
                    tempMap.ThermostatID = item.ThermostatID;
                    tempMap.FloorID = item.FloorID;
                    tempMap.UnitID = item.UnitID;
                    tempMap.ChlID = item.ChlID;
                    // Every ChlMaps entry is tagged TempBox, because that list carries no type of
                    // its own.
                    tempMap.OtherDevType = OtherDev.type.TempBox;
                    dev.TempMap.AddMap(tempMap);
                }
                // 外接映射
                dev.DicOtherDevMap.Clear();
                // OtherMaps entries are grouped by ThermostatType. For example, two WaterBox
                // entries and one PressureBox entry give two keys, holding two items and one item.
                foreach (var items in from table in resp.OtherMapsList
                                      group table by table.ThermostatType into newTable
                                      select newTable)
                {
                    // Grouping yields each ThermostatType once, so each key gets one new list that
                    // is filled only by its own group.
                    dev.DicOtherDevMap[(OtherDev.type)items.Key] = new List<TempBoxMapItem>();
                    foreach (var item in items)
                    {
                        TempBoxMapItem tempMap = new TempBoxMapItem();
                        tempMap.DevType = (DevType.type)proto.DevType;
                        tempMap.ThermostatID = item.ThermostatID;
                        tempMap.FloorID = item.FloorID;
                        tempMap.UnitID = item.UnitID;
                        tempMap.ChlID = item.ChlID;
                        tempMap.OtherDevType = (OtherDev.type)items.Key;
                        dev.DicOtherDevMap[(OtherDev.type)items.Key].Add(tempMap);
                    }
                }
            }
            // The parent is notified only when the temperature-box map had entries before or has
            // them now. Empty before and after means no event. A change only in DicOtherDevMap
            // does not raise this event by itself.
            if (hasOldTempMap || dev.TempMap.DicMap.Count > 0)
            {
                SendMsgToParent(null, proto, NetEvent.type.updateTempBoxMap);
            }
        }
        #endregion

        #region TFTP升级
        /// <summary>
        /// Sends a TFTP upgrade instruction naming a file and a port; Plus devices go through
        /// SendTftpPlus instead.
        /// </summary>
        public void SendSetTftp(DevType.type devType, ushort sDevID, FtpUpgradeType.UpgradeType tftpUpgradeType, string strFileName, int nPort)
        {
            if (DevType.IsPlus(devType)) { SendTftpPlus(devType, sDevID, tftpUpgradeType, strFileName, nPort); return; }
            PacketProto proto = new PacketProto((ushort)CmdId.SendTFtpFile, ProtocTFTPFile.DefaultInstance);
            ProtocTFTPFile.Builder protoBuilder = ((ProtocTFTPFile)proto.Proto).ToBuilder();
            protoBuilder.DevType = (byte)devType;
            protoBuilder.DevID = sDevID;
            protoBuilder.Type = (int)tftpUpgradeType;
            // The file name is turned into bytes with the process's default encoding, and those
            // bytes are copied into the protobuf ByteString.
            byte[] btarrPath = Encoding.Default.GetBytes(strFileName);
            protoBuilder.FileName = Google.ProtocolBuffers.ByteString.CopyFrom(btarrPath);
            protoBuilder.Port = nPort;
            proto.Proto = protoBuilder.Build();
            // The log shows the upgrade type both as its name and as the int that is sent.
            LogHit(string.Format("设备{0}-{1}发送TFTP指令,type:{2}({3}),port:{4},tftpPath:{5}", devType, sDevID, tftpUpgradeType, (int)tftpUpgradeType, nPort, strFileName));
            SendCmd(proto);
        }
        /// <summary>
        /// The reply is decoded and logged; only some reply types reach the parent.
        /// </summary>
        private void OnRespSetTftp(List<byte> data)
        {
            // 解包
            PacketProtoResp proto = new PacketProtoResp(0, null);
            proto.ParseProto += ProtocTFTPFileResp.ParseFrom;
            if (proto.Decode(data.ToArray()) < 0) { LogErr(string.Format("发送TFTP指令回应解包失败")); return; }
            ProtocTFTPFileResp resp = (ProtocTFTPFileResp)proto.Proto;
            LogDebug(string.Format("发送TFTP指令回应，{0}-{1}，result:{2},type:{3}", (DevType.type)proto.DevType, proto.DevID, proto.Result, resp.Type));
            // Only start, rollback and post replies are forwarded as a SetTftp event with the
            // result; any other type is only logged.
            if (resp.Type == (int)FtpUpgradeType.UpgradeType.start || resp.Type == (int)FtpUpgradeType.UpgradeType.rollback || resp.Type == (int)FtpUpgradeType.UpgradeType.post)
            {
                SendMsgToParent(null, proto, NetEvent.type.SetTftp, (uint)proto.Result);
            }
        }

        #endregion

        #region 发送DBC
        /// <summary>
        /// Sends BMS data frames for a set of channels, optionally with SMBUS data.
        /// </summary>
        public void SendBmsData(List<Channel> listChl, List<DBC> listdbc, SMBUS smbus = null)
        {
            // Any exception, including the one raised when listChl is empty and index 0 is read,
            // is caught and logged, so the caller gets no error signal.
            try
            {
                // The first channel's DevType decides the Plus path for the whole list.
                if (DevType.IsPlus(listChl[0].DevType)) { SendBmsDataPlus(listChl, listdbc, smbus); return; }
                // CmdSendDBC builds the packets; they are sent in ListCmd order, and the log
                // numbers them from 1, so three packets log as frames 1, 2 and 3.
                CmdSendDBC cmdDBC = new CmdSendDBC(listChl, listdbc, smbus, SvrIP);
                for (int i = 0; i < cmdDBC.ListCmd.Count; i++)
                {
                    SendCmd(cmdDBC.ListCmd[i]);
                    LogHit(string.Format("设备{0}-{1}发送BMS数据帧命令{2}", listChl[0].DevType, listChl[0].DevID, (i + 1)));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 停止发送BMS数据
        /// </summary>
        public void StopSendBms(List<Channel> listChl, CmdSendDBC.StopType t)
        {
            // As in SendBmsData, an empty channel list or any failure ends in a logged exception
            // and nothing is rethrown.
            try
            {
                if (DevType.IsPlus(listChl[0].DevType)) { StopSendBmsPlus(listChl, t); return; }
                // This constructor takes only the channels and the stop type and builds the stop
                // packets, which are sent in order.
                CmdSendDBC cmdDBC = new CmdSendDBC(listChl, t);
                for (int i = 0; i < cmdDBC.ListCmd.Count; i++)
                {
                    SendCmd(cmdDBC.ListCmd[i]);
                    LogHit(string.Format("设备{0}-{1}发送停止发送BMS数据帧命令{2}", listChl[0].DevType, listChl[0].DevID, (i + 1)));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Handles the DBC reply by logging success; it sends no parent event either way.
        /// </summary>
        private void OnRespSendDBC(List<byte> data)
        {
            // 解包
            PacketProtoResp proto = new PacketProtoResp(0, null);
            proto.ParseProto += ProtocSendDBCResp.ParseFrom;
            if (proto.Decode(data.ToArray()) < 0) { LogErr(string.Format("获取发送DBC回应解包失败")); return; }
            ProtocSendDBCResp resp = (ProtocSendDBCResp)proto.Proto;
            // Only successful results are logged; failed replies are dropped without a log line.
            if (ResultSuccess(proto.Result))
            {
                LogDebug(string.Format("写入发送DBC信息回应，{0}-{1}-{2},result:{3}", (DevType.type)proto.DevType, proto.DevID, proto.UnitID, proto.Result));
            }
        }

        #endregion

        #region 设置RTC
        /// <summary>
        /// Sets the device clock with a fixed PacketSetRtc packet rather than a protobuf message.
        /// </summary>
        public void SendSetRtc(DevType.type devType, ushort sDevID)
        {
            // The log is written before the Plus check, so both paths leave the same log line.
            LogHit(string.Format("中位机{0}-{1}设置RTC", devType, sDevID));
            if (DevType.IsPlus(devType)) { SendSetRtcPlus(devType, sDevID); return; }
            PacketSetRtc proto = new PacketSetRtc();
            proto.DevType = (byte)devType;
            proto.DevID = sDevID;
            SendCmd(proto);
        }
        // 设置RTC回应
        private void OnRespSetRtc(List<byte> data)
        {
            // The reply is only decoded and logged; it is not forwarded to the parent.
            PacketSetRtcResp resp = new PacketSetRtcResp();
            if (resp.Decode(data.ToArray()) < 0) { LogErr(string.Format("设置RTC回应解包失败")); return; }
            LogDebug(string.Format("中位机{0}-{1}设置RTC回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.Result));
        }
        #endregion

        #region 获取服务器接收中位机DF数据的最后时间
        // 发送获取服务器接收中位机DF数据的最后时间
        public void SendGetLastRecDfTime()
        {
            try
            {
                // The whole query is gated by AllowGetLastDfTime.
                if (AllowGetLastDfTime == false) { return; }
                // 获取在线中位机
                List<Device> listDev = LookForAllDev(DevType.type.Undefine);
                listDev = (from table in listDev where table.IsOnline == true select table).ToList();
                // With no online device, no request is sent.
                if (listDev.Count <= 0) { return; }
                // 发送信息
                PacketProto proto = new PacketProto((ushort)CmdId.SendGetLastRecDfTime, ProtocLastRecDf.DefaultInstance);
                ProtocLastRecDf.Builder protoBuilder = ProtocLastRecDf.CreateBuilder();
                // The header device fields are zero because one request covers many devices; each
                // device is listed in DevsList with Time set to 0.
                protoBuilder.DevType = 0;
                protoBuilder.DevID = 0;
                foreach (var item in listDev)
                {
                    TZwjLastDfTime.Builder builder = TZwjLastDfTime.CreateBuilder();
                    builder.DevType = (int)item.DevType;
                    builder.DevID = (int)item.DevID;
                    builder.Time = 0;
                    // Each online device adds one entry, so three online devices give three
                    // TZwjLastDfTime items.
                    protoBuilder.DevsList.Add(builder.Build());
                }
                proto.Proto = protoBuilder.Build();
                SendCmd(proto);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; no request is sent in that case.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        // 获取服务器接收中位机DF数据的最后时间回应
        private void OnRespGetLastRecDfTime(List<byte> data)
        {
            // 解包
            PacketProtoResp proto = new PacketProtoResp(0, null);
            // Decodes the reply to the last-received-DF-time request.
            proto.ParseProto += ProtocLastRecDfResp.ParseFrom;
            if (proto.Decode(data.ToArray()) < 0) { LogErr(string.Format("获取服务器接收中位机DF数据的最后时间回应解包失败")); return; }
            ProtocLastRecDfResp resp = (ProtocLastRecDfResp)proto.Proto;
            if (ResultSuccess(proto.Result))
            {
                // Only successful replies are forwarded, carrying the whole response; failures are
                // silently ignored.
                SendMsgToParent(null, proto, NetEvent.type.GetLastDfTime, resp);
            }
        }
        #endregion

        #region 外接设备控制
        /// <summary>
        /// Sends one control command to one or more external devices on a device. There is no Plus
        /// branch, so every device type uses the same command.
        /// </summary>
        public void SendOtherDevCtrl(DevType.type devType, ushort sDevID, List<int> listOtherDevs, OtherDev.type otherDevType, OtherDev.ctrlType ctrlType)
        {
            try
            {
                PacketProto proto = new PacketProto((ushort)CmdId.SendSetOtherDevCtrl3, ProtocSetOtherDevCtrl.DefaultInstance);
                ProtocSetOtherDevCtrl.Builder protoBuilder = ProtocSetOtherDevCtrl.CreateBuilder();
                protoBuilder.DevType = (int)devType;
                protoBuilder.DevID = (int)sDevID;
                protoBuilder.OtherDevType = (int)otherDevType;
                protoBuilder.CtrlType = (int)ctrlType;
                string specialStrContent = string.Empty;
                // IDs are added in list order, and the log lists them separated by spaces, so [1,
                // 4] logs "1 4 ".
                foreach (var item in listOtherDevs)
                {
                    protoBuilder.OtherDevIDsList.Add((int)item);
                    specialStrContent += (item.ToString()) + " ";
                }
                proto.Proto = protoBuilder.Build();
                LogFile.LogDebug(string.Format("外接设备控制命令，设备{0}-{1},外接设备号{2},外接设备类型:{3},控制命令:{4}", 
                    devType, sDevID, specialStrContent, otherDevType, ctrlType));
                SendCmd(proto);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Handles the external-device control reply; nothing is forwarded on success.
        /// </summary>
        private void OnRespSendOtherDevCtrl(List<byte> data) 
        {
            // 解包
            PacketProtoResp proto = new PacketProtoResp(0, null);
            proto.ParseProto += ProtocSetOtherDevCtrlResp.ParseFrom;
            if (proto.Decode(data.ToArray()) < 0) { LogErr(string.Format("获取服务器接收中位机DF数据的最后时间回应解包失败")); return; }
            ProtocSetOtherDevCtrlResp resp = (ProtocSetOtherDevCtrlResp)proto.Proto;
            LogFile.LogDebug(string.Format("外接设备控制回应:{0}, 外接类型:{1}", proto.Result, resp.OtherDevType));
            // On failure an event is chosen by OtherDevType, covering TempBox, WaterBox and
            // PressureBox only; any other type, such as HeightGauge, is only logged.
            if (ResultSuccess(proto.Result) == false) 
            {
                LogFile.LogErr(string.Format("外接设备控制失败:{0}, 外接类型:{1}", proto.Result, resp.OtherDevType));
                if (resp.OtherDevType == (int)OtherDev.type.TempBox)
                {
                    SendMsgToParent(null, proto, NetEvent.type.failedTempBoxCtrl, proto.Result, 0, 0);
                }
                else if (resp.OtherDevType == (int)OtherDev.type.WaterBox)
                {
                    SendMsgToParent(null, proto, NetEvent.type.failedWaterCtrl, proto.Result, 0, 0);
                }
                else if (resp.OtherDevType == (int)OtherDev.type.PressureBox)
                {
                    SendMsgToParent(null, proto, NetEvent.type.failedPressureCtrl, proto.Result, 0, 0);
                }
            }
        }
        #endregion

        #region 发送配置信息json文件
        /// <summary>
        /// Sends the full PLC configuration JSON to a device; any exception is logged and not
        /// rethrown.
        /// </summary>
        public void SendAllPlcConfigJson(DevType.type devType, ushort devID, string strJson, List<byte> listdapterGuid)
        {
            try
            {
                // The Plus path receives only the type, ID and JSON; listdapterGuid is not passed
                // on.
                if (DevType.IsPlus(devType)) { SendSendAllPlcConfigJsonPlus((byte)devType, devID, strJson); return; }
                // Non-Plus devices get a CmdSendAllPlcConfigJson that holds this client. It is
                // stored through SaveCmd for the device instead of being passed to SendCmd here.
                CmdSendAllPlcConfigJson cmd = new CmdSendAllPlcConfigJson(this, (byte)devType, devID, strJson, listdapterGuid);
                SaveCmd(devType, devID, cmd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        // 判断是否允许发送
        public bool AllowSendJsonConfFile(DevType.type devType, ushort devID, AdapterInfo allPlc, AdapterDeployItem deployItem)
        {
            try
            {
                List<Channel> listChl = LookForChls(devType, devID);
                // A device with no known channels is always allowed.
                if (listChl == null || listChl.Count <= 0) { return true; }
                // The map items for all channels are fetched in one call and then matched per
                // channel by DevUid, UnitID and ChlID.
                List<Common.AdapterMapItem> listMap = Common.MySql.GetListAdapterMapItem(SvrIP, listChl);
                int count = listChl.Count;
                for (int i = 0; i < count; i++)
                {
                    Channel chl = listChl[i];
                    if (chl.IsRunning == true)
                    {
                        // Any running channel blocks sending at once when deployItem.IsSendZwj is
                        // true, whatever its map item holds.
                        if (deployItem.IsSendZwj == true) { return false; }
                        AdapterMapItem findItem = listMap.Find(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                        // A running channel with no matching map item, or one without a value,
                        // cannot block, so the loop moves on.
                        if (findItem == null || findItem.HasValue() == false) { continue; }
                        if (findItem.JudgeMapSigChange(allPlc) == true) { return false; }
                    }
                    else
                    {
                        // Idle channels are checked only when their work type allows continuing,
                        // and IsSendZwj does not matter for them. For example, an idle channel
                        // whose work type does not allow continuing is skipped even if its map
                        // signal changed.
                        if (Common.WorkType.AllowContinue(chl.WorkTypee) == true)
                        {
                            AdapterMapItem findItem = listMap.Find(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                            if (findItem != null)
                            {
                                if (findItem.HasValue() == true)
                                {
                                    if (findItem.JudgeMapSigChange(allPlc) == true) { return false; }
                                }
                            }
                        }
                    }
                }
                // True is returned only when no channel blocked the send.
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                // Any exception counts as not allowed, so a failure blocks the send.
                return false;
            }
        }
        #endregion

        #region 复位步次
        /// <summary>
        /// Expands a 64-bit channel mask into one reset-step event per set bit.
        /// </summary>
        private void SendEventResetStep(object parent, byte btDevType, ushort sDevID, byte btUnitID, ulong nChlID, uint nResult, Common.Step step = null, Common.StepStartXmlInfo xmlInfo = null)
        {
            try
            {
                // Bit i stands for channel i + 1. For example, nChlID 5 (binary 101) queues events
                // for channels 1 and 3, and 0 queues none.
                ulong biasNum = 0x0000000000000001;
                for (int i = 0; i < 64; i++)
                {
                    // i + 1 is an int, so this call goes to the int overload below rather than
                    // back into this method.
                    if ((nChlID & (biasNum << i)) != 0) { SendEventResetStep(parent, btDevType, sDevID, btUnitID, i + 1, nResult, step, xmlInfo); }
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                // ObjectDisposedException is logged only at debug level; every other exception is
                // logged as an error.
                LogDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SendMsgToParent4:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Queues one ResetStepResult event for a single channel, carrying the step in Msg4 and the
        /// XML info in Msg5.
        /// </summary>
        private void SendEventResetStep(object parent, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nResult, Common.Step step = null, Common.StepStartXmlInfo xmlInfo = null)
        {
            try
            {
                NetEventResetStep theEvent = new NetEventResetStep();
                theEvent.Client = this;
                theEvent.Parent = parent;
                theEvent.SvrIP = SvrIP;
                theEvent.DevType = btDevType;
                theEvent.DevID = sDevID;
                theEvent.UnitID = btUnitID;
                theEvent.ChlID = (int)nChlID;
                theEvent.Result = nResult;
                theEvent.MsgType = NetEvent.type.ResetStepResult;
                theEvent.Msg5 = xmlInfo;
                theEvent.Msg4 = step;
                // _listMsgToParent is shared, so it is changed only while _lockMsgToParent is
                // held.
                lock (_lockMsgToParent)
                {
                    this._listMsgToParent.Add(theEvent);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                LogDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SendEventResetStep:{0}", ex.ToString()));
            }
        }
        #endregion

        #region 步次转移
        /// <summary>
        /// Queues a MoveSuccess event that copies the source and target channel addresses from the
        /// move command and puts its XmlInfo in Msg1.
        /// </summary>
        private void SendEventMove(CmdMove cmd)
        {
            try
            {
                NetEventMove theEvent = new NetEventMove();
                theEvent.Client = this;
                theEvent.SvrIP = SvrIP;
                theEvent.MoveFromDevTypee = cmd.MoveFromChl.DevType;
                theEvent.MoveFromDevID = cmd.MoveFromChl.DevID;
                theEvent.MoveFromUnitID = cmd.MoveFromChl.UnitID;
                theEvent.MoveFromChlID = cmd.MoveFromChl.ChlID;
                theEvent.DevTypee = cmd.MoveToChl.DevType;
                theEvent.DevID = cmd.MoveToChl.DevID;
                theEvent.UnitID = cmd.MoveToChl.UnitID;
                theEvent.ChlID = cmd.MoveToChl.ChlID;
                theEvent.MsgType = NetEvent.type.MoveSuccess;
                theEvent.Msg1 = cmd.XmlInfo;
                // The event is added under the same lock as the other queued events.
                lock (_lockMsgToParent)
                {
                    this._listMsgToParent.Add(theEvent);
                }
            }
            catch (System.ObjectDisposedException ex) { LogDebug(ex.ToString()); }
            catch (Exception ex) { Common.LogFile.LogErr(string.Format("SendEventMove:{0}", ex.ToString())); }
        }
        /// <summary>
        /// Same event as the CmdMove overload, built from a CmdUpgradeMove83 with the same fields.
        /// </summary>
        private void SendEventMove(CmdUpgradeMove83 cmd)
        {
            try
            {
                NetEventMove theEvent = new NetEventMove();
                theEvent.Client = this;
                theEvent.SvrIP = SvrIP;
                theEvent.MoveFromDevTypee = cmd.MoveFromChl.DevType;
                theEvent.MoveFromDevID = cmd.MoveFromChl.DevID;
                theEvent.MoveFromUnitID = cmd.MoveFromChl.UnitID;
                theEvent.MoveFromChlID = cmd.MoveFromChl.ChlID;
                theEvent.DevTypee = cmd.MoveToChl.DevType;
                theEvent.DevID = cmd.MoveToChl.DevID;
                theEvent.UnitID = cmd.MoveToChl.UnitID;
                theEvent.ChlID = cmd.MoveToChl.ChlID;
                theEvent.MsgType = NetEvent.type.MoveSuccess;
                theEvent.Msg1 = cmd.XmlInfo;
                lock (_lockMsgToParent)
                {
                    this._listMsgToParent.Add(theEvent);
                }
            }
            catch (System.ObjectDisposedException ex) { LogDebug(ex.ToString()); }
            catch (Exception ex) { Common.LogFile.LogErr(string.Format("SendEventMove:{0}", ex.ToString())); }
        }
        #endregion
    }
}
