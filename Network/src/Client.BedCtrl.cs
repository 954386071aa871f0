/*
 * Builds and sends press-bed control commands to PLC devices, and decodes the device replies and
 * status packets that come back. Each public sender branches on DevType.IsPlus. For plus devices
 * it builds a BTSPLUS.PacketPlus through the private SendBedCtrl80 overloads and sends it at once.
 * For other devices it either queues a ProtocPLCFormationResult through SaveCmd or sends a
 * BTSCS.PacketProto directly. The receive handlers decode the raw bytes, copy fan, blower, CPU,
 * memory, disk or per-level PLC values into the Device found by LookForDev, and then raise
 * NetEvent notifications to the parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    /// <summary>
    /// 与服务端的网络控制及指令接收
    /// </summary>
    public partial class Client : OnLineEx, IClient
    {
        #region 采集BTS+整机控制板数据

        /// <summary>
        /// Sends an on/off control for one level as a type-551 plus packet, with Process set to 1
        /// when bOpen is true and 0 otherwise. The builder is a separate copy taken with ToBuilder,
        /// so the built message must be assigned back to cmd.Proto before SendCmd; otherwise the
        /// empty default message is what gets sent.
        /// </summary>
        private void SendBedCtrl80(DevType.type devType, ushort sDevID, byte btFloorID, bool bOpen, BTSPLUS.TPlcCtrlType plcCtrlType)
        {
            BTSPLUS.PacketPlus cmd = new BTSPLUS.PacketPlus(551, BTSPLUS.TPacketPlcCtrl.DefaultInstance);
            BTSPLUS.TPacketPlcCtrl.Builder proto = ((BTSPLUS.TPacketPlcCtrl) cmd.Proto).ToBuilder();
            cmd.DevType = (byte) devType;
            cmd.DevID = sDevID;
            proto.CtrlType = plcCtrlType;
            proto.Process = bOpen ? (uint)1 : 0;
            proto.AddLevel(btFloorID);
            cmd.Proto = proto.Build();
            SendCmd(cmd);
        }

        /// <summary>
        /// Same as the integer overload, but it also appends every value from listValue to the
        /// packet's float values. A null list is not checked here.
        /// </summary>
        private void SendBedCtrl80(DevType.type devType, ushort sDevID, byte btFloorID, int nData, BTSPLUS.TPlcCtrlType plcCtrlType, List<float> listValue)
        {
            BTSPLUS.PacketPlus cmd = new BTSPLUS.PacketPlus(551, BTSPLUS.TPacketPlcCtrl.DefaultInstance);
            BTSPLUS.TPacketPlcCtrl.Builder proto = ((BTSPLUS.TPacketPlcCtrl)cmd.Proto).ToBuilder();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            proto.CtrlType = plcCtrlType;
            proto.Process = (uint)nData;
            proto.AddLevel(btFloorID);
            // Values keep the order of listValue, so the receiver can match them by position.
            proto.AddRangeFloatValues(listValue);
            cmd.Proto = proto.Build();
            SendCmd(cmd);
        }

        /// <summary>
        /// 报警，中止或继续
        /// </summary>
        private void SendBedCtrl80(DevType.type devType, ushort sDevID, byte btFloorID, bool bAllNg, BTSPLUS.TPlcCtrlType plcCtrlType, int[] nResult)
        {
            // Carries a per-item result array along with an all-NG flag for one level.
            BTSPLUS.PacketPlus cmd = new BTSPLUS.PacketPlus(551, BTSPLUS.TPacketPlcCtrl.DefaultInstance);
            BTSPLUS.TPacketPlcCtrl.Builder proto = ((BTSPLUS.TPacketPlcCtrl)cmd.Proto).ToBuilder();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            proto.CtrlType = plcCtrlType;
            proto.Process = bAllNg ? (uint)1 : 0;
            proto.AddLevel(btFloorID);

            // Each int takes four bytes, so a three-element nResult gives a 12-byte buffer.
            byte[] btResult = new byte[nResult.Length*4];           
            // Buffer.BlockCopy copies the raw int memory, so the bytes follow the platform's
            // native byte order and are not converted to any network order.
            Buffer.BlockCopy(nResult, 0, btResult, 0, btResult.Length);
            proto.SetByteValues(ByteString.Unsafe.FromBytes(btResult));

            cmd.Proto = proto.Build();
            SendCmd(cmd);
        }

        /// <summary>
        /// Sends a control whose Process field carries nData as-is. A negative nData wraps to a
        /// large uint through the cast.
        /// </summary>
        private void SendBedCtrl80(DevType.type devType, ushort sDevID, byte btFloorID, int nData, BTSPLUS.TPlcCtrlType plcCtrlType)
        {
            BTSPLUS.PacketPlus cmd = new BTSPLUS.PacketPlus(551, BTSPLUS.TPacketPlcCtrl.DefaultInstance);
            BTSPLUS.TPacketPlcCtrl.Builder proto = ((BTSPLUS.TPacketPlcCtrl)cmd.Proto).ToBuilder();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            proto.CtrlType = plcCtrlType;
            proto.Process = (uint) nData;
            proto.AddLevel(btFloorID);
            cmd.Proto = proto.Build();
            SendCmd(cmd);
        }

        /// <summary>
        /// Sends a type-553 formatted result for one level. The level number, the all-NG flag and
        /// one byte per result are wrapped in an N112 result block.
        /// </summary>
        private void SendResult80(DevType.type devType, ushort sDevID, byte btFloorID, bool bAllNG, int[] nResults, BTSPLUS.TPlcResultType plcResultType)
        {
            BTSPLUS.PacketPlus cmd = new BTSPLUS.PacketPlus(553, BTSPLUS.TPacketPlcFormatResult.DefaultInstance);
            BTSPLUS.TPacketPlcFormatResult.Builder proto = ((BTSPLUS.TPacketPlcFormatResult) cmd.Proto).ToBuilder();
            cmd.DevType = (byte) devType;
            cmd.DevID = sDevID;

            BTSPLUS.TProtoPlcResult_N112.Builder result = new BTSPLUS.TProtoPlcResult_N112.Builder();
            result.LevelNo = btFloorID;
            result.AllNG = bAllNG ? (uint)1 : 0;

            // Each int is cast to a single byte. In the default unchecked context only the low
            // eight bits survive, so 300 becomes 44.
            byte[] temp = nResults.Select(p => (byte)p).ToArray();
            result.SetResult(ByteString.Unsafe.FromBytes(temp));
            proto.SetN112Result(result);

            // The PLC type is fixed at 1 for every result sent through this method.
            proto.PlcType = 1;
            cmd.Proto = proto.Build();
            SendCmd(cmd);
        }

        #endregion

        /// <summary>
        /// Writes preset values to a fixture. Plus devices send only the first entry of btResults,
        /// plus listValue80 when the type is 0xfe. Other devices get the whole btResults list,
        /// queued as a formation-result command.
        /// </summary>
        public void SendPreValue(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, List<int> btResults, List<float> listValue80)
        {
            if (DevType.IsPlus(devType))
            {
                if (btPlcType == 0xfd) // 预测温度写入命令
                {
                    // The plus path reads btResults[0] without a length check, so an empty list
                    // throws here.
                    SendBedCtrl80(devType, sDevID, btFixID, btResults[0], BTSPLUS.TPlcCtrlType.CTRL_Weather);
                }
                else if (btPlcType == 0xf8) // 温度公差写入命令
                {
                    SendBedCtrl80(devType, sDevID, btFixID, btResults[0], BTSPLUS.TPlcCtrlType.CTRL_TempRange);
                }
                else if (btPlcType == 0xfe)// 电极电点数
                {
                    SendBedCtrl80(devType, sDevID, btFixID, btResults[0], BTSPLUS.TPlcCtrlType.CTRL_PressParam, listValue80);
                }
            }
            else
            {
                // The legacy path does not send straight away. The command is handed to SaveCmd
                // under this device's key.
                CmdSendFormResult cmdResult = new CmdSendFormResult(this);
                ProtocPLCFormationResult.Builder pro = ((ProtocPLCFormationResult) cmdResult.Cmd.Proto).ToBuilder();
                pro.DevType = (int) devType;
                pro.DevID = sDevID;
                pro.ZWJInteralJigID = btFixID;
                pro.PLCDeviceType = btPlcType;
                // This is a value write rather than a result report, so the all-NG field is always
                // cleared.
                pro.AllNg = 0;
                foreach (int bt in btResults)
                {
                    pro.AddFormationResult(bt);
                }
                cmdResult.Cmd.Proto = pro.Build();
                SaveCmd(devType, sDevID, cmdResult);
            }
            // Logged on both paths, whether or not a command was actually sent.
            LogHit("发送预测压力、预测温度、压力公差、温度公差值");
        }

        /// <summary>
        /// 右键控制压床
        /// </summary>
        public void SendControlPressValue(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, List<int> btResults, int nControlType)
        {
            if (DevType.IsPlus(devType))
            {
                // 80系列板卡，1.8.0 平板上位机设计
                BTSPLUS.TPlcCtrlType cmdType = (BTSPLUS.TPlcCtrlType) ((nControlType - 1) + 22);
                // The control type is computed as nControlType + 21. For example, nControlType 1
                // gives enum value 22 and nControlType 3 gives 24. Values outside the enum's range
                // are not rejected, and btResults must hold at least one entry.
                SendBedCtrl80(devType, sDevID, btFixID, btResults[0], cmdType);
            }
            else
            {
                // Same command shape as SendPreValue's legacy path, except the all-NG field
                // carries nControlType instead of 0.
                CmdSendFormResult cmdResult = new CmdSendFormResult(this);
                ProtocPLCFormationResult.Builder pro = ((ProtocPLCFormationResult) cmdResult.Cmd.Proto).ToBuilder();
                pro.DevType = (int) devType;
                pro.DevID = sDevID;
                pro.ZWJInteralJigID = btFixID;
                pro.PLCDeviceType = btPlcType;
                pro.AllNg = nControlType;
                foreach (int bt in btResults)
                {
                    pro.AddFormationResult(bt);
                }
                cmdResult.Cmd.Proto = pro.Build();
                SaveCmd(devType, sDevID, cmdResult);
            }
            LogFile.LogHit("下发右键控制压床命令");
        }

        /// <summary>
        /// 接收到闭合压床回应
        /// </summary>
        private void OnRespBedOpenClose(List<byte> data)
        {
            // Decode returns a negative value on failure. In that case the reply is only logged as
            // an error and dropped. A successful reply is logged and goes no further.
            BTSCS.PacketBonCtrl74Resp resp = new BTSCS.PacketBonCtrl74Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("打开或者闭合压床回应解包失败"));
                return;
            }
            LogDebug(string.Format("打开或者闭合压床回应，{0}-{1}-{2}，result:{3}", (DevType.type)(resp.DevType), resp.DevID, resp.UnitID, resp.Result));
        }

        /// <summary>
        /// 打开或者闭合压床
        /// </summary>
        public void SendBedCtrl(DevType.type devType,ushort sDevID,byte btFloorID ,PlcStatus.CtrlType t, bool bOpen)
        {
            // Opens or closes one of three valves (high vacuum, low vacuum or positive pressure)
            // on a given level. Plus devices get one control type per valve. Other devices get a
            // single packet in which only the selected valve's field is non-zero.
            if (DevType.IsPlus(devType))
            {
                if (t == PlcStatus.CtrlType.HIGH_VACUUM)// 高真空
                {
                    SendBedCtrl80(devType, sDevID, btFloorID, bOpen, BTSPLUS.TPlcCtrlType.CTRL_HIGH);
                }
                else if (t == PlcStatus.CtrlType.LOW_VACUUM) // 低真空
                {
                    // On the plus path, a CtrlType outside these three sends nothing, yet the log
                    // line at the end is still written.
                    SendBedCtrl80(devType, sDevID, btFloorID, bOpen, BTSPLUS.TPlcCtrlType.CTRL_LOW);
                }
                else if (t == PlcStatus.CtrlType.POSITIVE) // 正压
                {
                    SendBedCtrl80(devType, sDevID, btFloorID, bOpen, BTSPLUS.TPlcCtrlType.CTRL_POS);
                }
            }
            else
            {
                // Command type 200 carries all three valve fields in one message. The two fields
                // that are not selected are set to 0 explicitly.
                BTSCS.PacketProto packet = new BTSCS.PacketProto(200, BTSCS.ProtocBonCtrl81.DefaultInstance);
                BTSCS.ProtocBonCtrl81.Builder builder = ((BTSCS.ProtocBonCtrl81)packet.Proto).ToBuilder();
                builder.DevType = (int)devType;
                builder.DevID = sDevID;
                if (t == PlcStatus.CtrlType.HIGH_VACUUM)
                {
                    // The level number goes in the upper bits and bit 0 is the open flag. For
                    // example, level 3 opening gives (3 << 4) | 1 = 0x31 = 49, and level 3 closing
                    // gives 0x30 = 48.
                    builder.HighVacuumCtrl = btFloorID << 4;
                    if (bOpen)
                    {
                        builder.HighVacuumCtrl |= 1;
                    }
                    builder.LowVacuumCtrl = 0;
                    builder.MocorPositivePressureCtrl = 0;
                }
                else if (t == PlcStatus.CtrlType.LOW_VACUUM)
                {
                    builder.HighVacuumCtrl = 0;
                    builder.LowVacuumCtrl = btFloorID << 4;
                    if (bOpen)
                    {
                        builder.LowVacuumCtrl |= 1;
                    }
                    builder.MocorPositivePressureCtrl = 0;
                }
                else if (t == PlcStatus.CtrlType.POSITIVE)
                {
                    builder.HighVacuumCtrl = 0;
                    builder.LowVacuumCtrl = 0;
                    builder.MocorPositivePressureCtrl = btFloorID << 4;
                    if (bOpen)
                    {
                        builder.MocorPositivePressureCtrl |= 1;
                    }
                }
                else
                {
                    // An unsupported CtrlType on the legacy path returns before the log line, so
                    // nothing is sent or logged.
                    return;
                }
                packet.Proto = builder.Build();
                SendCmd(packet);
            }
            LogHit(string.Format("设备{0}, 层号{1}发送压床控制{2}：{3}", sDevID, btFloorID, t, bOpen?"打开":"闭合"));
        }

        /// <summary>
        /// 压床控制回应
        /// </summary>
        private void OnRespBedCtrl(List<byte> data)
        {
            // The generic response is told how to parse its payload by attaching
            // ProtocBonCtrl81Resp.ParseFrom before Decode is called. Without it the payload would
            // not be parsed as that message.
            BTSCS.PacketProtoResp resp = new BTSCS.PacketProtoResp(0);
            resp.ParseProto += BTSCS.ProtocBonCtrl81Resp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("压床控制回应解包失败"));
                return;
            }
            LogDebug(string.Format("压床控制回应，{0}-{1}-{2}，result:{3}", (DevType.type)(resp.DevType), resp.DevID, resp.UnitID, resp.Result));
        }

        #region 获取整板状态信息

        /// <summary>
        /// 接收到获得整机状态信息回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetWholeMap(List<byte> data)
        {
            // Handles the whole-machine status reply: fan and blower states, temperature entries,
            // and self-check figures for CPU, memory and disks.
            BTSCS.PacketProtoResp resp = new BTSCS.PacketProtoResp(0);
            resp.ParseProto += BTSCS.ProtocZwjTotalRT.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取整机状态信息解包失败"));
                return;
            }
            // Set when at least one fan has newly entered state 2. It decides whether PanException
            // is raised at the end.
            bool bOnPan = false;
            BTSCS.ProtocZwjTotalRT proto = (BTSCS.ProtocZwjTotalRT)resp.Proto;

            // When no device matches, nothing is stored, but RecRtData is still raised below.
            Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
            if (dev != null)
            {
                for (int i = 0; i < proto.PanStatusList.Count; i++)
                {
                    if (proto.PanStatusList[i] == 2)
                    {
                        // A fan in state 2 is reported only when the stored array is missing, too
                        // short to hold index i, or held a different value before. A fan that
                        // stays in state 2 is therefore logged once, not on every packet. For
                        // example, a previous value of 0 and a new value of 2 at index 1 logs fan
                        // 2.
                        if (dev.PlcWholeStatus.PanStatuss == null || dev.PlcWholeStatus.PanStatuss.Count() <= i ||
                            dev.PlcWholeStatus.PanStatuss[i] != proto.PanStatusList[i])
                        {
                            LogErr(string.Format("设备{0}-{1},风扇{2}异常", resp.DevType, resp.DevID, i + 1));
                            bOnPan = true;
                        }
                    }
                }
                // The previous arrays are replaced only after the comparison above, because that
                // comparison needs the old values.
                dev.PlcWholeStatus.PanStatuss = proto.PanStatusList.ToArray();
                dev.PlcWholeStatus.PlcBlowerStatus = proto.DraughtFanList.ToArray();

                // The temperature entries are written to the debug log, numbered from 1, and are
                // not stored on the device.
                int index = 1;
                foreach (BTSCS.TemperatureStatus temperatureStatus in proto.TemperatureList)
                {
                    Common.LogFile.LogDebug(string.Format("{0} type:{1} status:{2} errcode:{3}", index++, temperatureStatus.Type, temperatureStatus.Status,
                        temperatureStatus.ErrCode));
                }
            }

            // 再读自检信息
            if (dev != null)
            {
                // CPU and memory are updated only when the message carries them, so the last known
                // values are kept otherwise.
                if (proto.HasCpu)
                {
                    dev.ZwjStatuss.CpuInfoo.Rate = proto.Cpu.Rate;
                }
                if (proto.HasMemory)
                {
                    dev.ZwjStatuss.MemoryInfoo.Total = proto.Memory.Total;
                    dev.ZwjStatuss.MemoryInfoo.Used = proto.Memory.Used;
                }
                // The disk list is rebuilt from scratch on every packet, so it replaces, rather
                // than adds to, the previous one.
                List<ZwjStatus.DiskInfo> diskList = new List<ZwjStatus.DiskInfo>();
                for (int diskCount = 0; diskCount < proto.DiskList.Count; diskCount++)
                {
                    ZwjStatus.DiskInfo disk = new ZwjStatus.DiskInfo();
                    disk.Total = proto.DiskList[diskCount].Total;
                    disk.Used = proto.DiskList[diskCount].Used;
                    diskList.Add(disk);
                }
                dev.ZwjStatuss.ListDiskInfo = diskList;
                // The self-check refresh is raised only when at least one disk entry arrived.
                if (diskList.Count > 0)
                {
                    SendMsgToParent(null, resp, NetEvent.type.RefreshZwjStatus, null, null, null, null, null);
                }
            }

            // RecRtData is raised for every reply that decodes, even when the device lookup
            // failed. PanException, when raised, comes after it.
            SendMsgToParent(null, resp, NetEvent.type.RecRtData, null, null, null, null, null);
            if (bOnPan)
            {
                SendMsgToParent(null, resp, NetEvent.type.PanException, null, null, null, null, null);
            }
        }

        #endregion

        #region BTS+整机控制板数据

        private void OnPlcStatusPlus(List<byte> data)
        {
            // Packets are ignored entirely when the connection version equals
            // NetParameter.WithTempVersion.
            if (Version == NetParameter.WithTempVersion)
            {
                return;
            }
            // PacketPlus is created with no message and learns to parse the payload as
            // TPacketPlcStatus through the ParseProto handler.
            BTSPLUS.PacketPlus cmd = new BTSPLUS.PacketPlus(0);
            cmd.ParseProto += BTSPLUS.TPacketPlcStatus.ParseFrom;
            if (cmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("PLC数据解包失败"));
                return;
            }
            BTSPLUS.TPacketPlcStatus proto = (BTSPLUS.TPacketPlcStatus)cmd.Proto;

            Device dev = LookForDev((DevType.type)cmd.DevType, cmd.DevID);
            if (dev != null)
            {
                // All three setters receive every packet. SetPlcStatusMTW80 returns at once unless
                // PlcType is 2.
                SetPlcStatusMTW80(dev, proto);
                SetPlcStatusAU80(dev, proto);
                SetPlcStatus3PT80(dev, proto);

            }

            // Raised for every decoded packet, whether or not the device was found.
            SendMsgToParent(null, cmd, NetEvent.type.RecPlcData, null, null, null, null, null);
        }

        private void SetPlcStatusMTW80(Device dev, BTSPLUS.TPacketPlcStatus proto)
        {
            // Only PLC type 2 is handled here. Any other type leaves the device, including its
            // ConnectStatus, unchanged.
            if (proto.PlcType != 2)
            {
                return;
            }
            dev.PlcTypee = Device.PlcType.MTW_MAIN;
            

            foreach(BTSPLUS.TProtoMTWStatus fix in proto.MTW.FixList)
            {
                // FixLevel is 1-based and the status slots are 0-based. For example, level 1 fills
                // slot 0. Level 0 gives -1 and is skipped, and so is any level past the end of the
                // slot array.
                int modelID = ((int)fix.FixLevel) - 1;
                if (modelID < 0 || modelID >= dev.PlcStatusMTWs.PlcStatuss.Count())
                {
                    LogErr(string.Format("PLC数据层号{0}超出范围", fix.FixLevel));
                    continue;
                }
                List<int> tempValue = new List<int>();
                // Each value's position in this list is its only identity. Inserting, removing or
                // reordering an entry shifts every later index that readers of PlcStatuss depend
                // on. Repeated fields are read through GetArrData with an element index and a
                // second argument of 10 or 1.
                tempValue = new List<int>()  { 
                    GetArrData(fix.SetPressList.ToList(), 0, 10), 
                    GetArrData(fix.RealPressList.ToList(), 0, 10), 
                    (int)fix.AutoStatus.Value,  
                    (int)fix.FixShield.Value, 
                    (int)fix.SmokeAlarm.Value, 
                    (int)fix.FixStatus.Value,  
                    (int)fix.Material.Value,  
                    (int)fix.FixTempRange.Value, 
                    (int)fix.Request.Value, 
                    GetArrData(fix.PressChangeList.ToList(), 0, 1),  
                    GetArrData(fix.WorkFinishList.ToList(), 0, 1), 
                    GetArrData(fix.HeartList.ToList(), 0, 1), 
                    GetArrData(fix.RunStatusList.ToList(), 0, 1), 
                    (int)fix.CaliTrigger.Value, 
                    (int)fix.CaliFinish.Value, 
                    (int)fix.PressErrStop.Value, 
                    GetArrData(fix.SetPressList.ToList(), 1, 10), 
                    GetArrData(fix.SetPressList.ToList(), 2, 10), 
                    GetArrData(fix.SetPressList.ToList(), 3, 10), 
                    GetArrData(fix.SetPressList.ToList(), 4, 10), 
                    GetArrData(fix.SetPressList.ToList(), 5, 10), 
                    GetArrData(fix.HeartList.ToList(), 1, 1),
                    GetArrData(fix.HeartList.ToList(), 2, 1),
                    GetArrData(fix.HeartList.ToList(), 3, 1),
                    GetArrData(fix.HeartList.ToList(), 4, 1),
                    GetArrData(fix.HeartList.ToList(), 5, 1),
                    GetArrData(fix.PressChangeList.ToList(), 1, 1),
                    GetArrData(fix.PressChangeList.ToList(), 2, 1),
                    GetArrData(fix.PressChangeList.ToList(), 3, 1),
                    GetArrData(fix.PressChangeList.ToList(), 4, 1),
                    GetArrData(fix.PressChangeList.ToList(), 5, 1),
                    GetArrData(fix.Move2List.ToList(), 0, 1),
                    GetArrData(fix.Move2List.ToList(), 1, 1),
                    GetArrData(fix.Move2List.ToList(), 2, 1),
                    GetArrData(fix.Move2List.ToList(), 3, 1),
                    GetArrData(fix.Move2List.ToList(), 4, 1),
                    GetArrData(fix.Move2List.ToList(), 5, 1),
                    GetArrData(fix.WorkFinishList.ToList(), 1, 1), 
                    GetArrData(fix.WorkFinishList.ToList(), 2, 1),
                    GetArrData(fix.WorkFinishList.ToList(), 3, 1), 
                    GetArrData(fix.WorkFinishList.ToList(), 4, 1), 
                    GetArrData(fix.WorkFinishList.ToList(), 5, 1), 
                    GetArrData(fix.RunStatusList.ToList(), 1, 1), 
                    GetArrData(fix.RunStatusList.ToList(), 2, 1), 
                    GetArrData(fix.RunStatusList.ToList(), 3, 1), 
                    GetArrData(fix.RunStatusList.ToList(), 4, 1), 
                    GetArrData(fix.RunStatusList.ToList(), 5, 1), 
                    GetArrData(fix.FanStatusList.ToList(), 0, 1), 
                    GetArrData(fix.FanStatusList.ToList(), 1, 1),
                    GetArrData(fix.FanStatusList.ToList(), 2, 1),
                    GetArrData(fix.FanStatusList.ToList(), 3, 1), 
                    GetArrData(fix.FanStatusList.ToList(), 4, 1), 
                    GetArrData(fix.FanStatusList.ToList(), 5, 1), 
                    (int)fix.Forecast.Value,
                    (int)fix.SpotCheckStart.Value, 
                    (int)fix.SpotCheckResult.Value, 
                    (int)fix.SpotCheckDoing.Value, 
                    (int)fix.TempHeartStop.Value, 
                    (int)fix.FixPolarity.Value, 
                    (int)fix.FixAbnormalAlarm.Value, 
                    (int)fix.ParticleSmokeAlarm.Value,
                    (int)fix.COSmokeAlarm.Value,
                    (int)fix.AllowFeed.Value, 
                    (int)fix.VolCurCheck.Value, 
                    (int)fix.Fire1230.Value,
                    (int)fix.FireSprayStart.Value,
                    GetArrData(fix.EnvTempList.ToList(), 0, 10), 
                    GetArrData(fix.EnvTempList.ToList(), 1, 10), 
                    (int)fix.SysAirPressStatus.Value, 
                    (int)fix.SmokeExhaustFanStatus.Value,
                    (int)fix.LightActivatStatus.Value,
                    (int)fix.UrgentPoweroff.Value,
                    (int)fix.NeedleBedStatus.Value,
                    GetArrData(fix.NeedleBedEventList.ToList(), 0, 1), 
                    GetArrData(fix.NeedleBedEventList.ToList(), 1, 1), 
                    GetArrData(fix.NeedleBedEventList.ToList(), 2, 1), 
                    GetArrData(fix.NeedleBedEventList.ToList(), 3, 1), 
                    GetArrData(fix.NeedleBedEventList.ToList(), 4, 1), 
                    GetArrData(fix.NeedleBedEventList.ToList(), 5, 1), 
                    GetArrData(fix.NeedleBedEventList.ToList(), 6, 1), 
                    GetArrData(fix.NeedleBedEventList.ToList(), 7, 1), 
                    GetArrData(fix.NeedleBedEventList.ToList(), 8, 1), 
                    (int)fix.TrayStatus.Value, 
                    (int)fix.FireSpary.Value, 
                    (int)fix.FireSparyFault.Value, 
                    (int)fix.ComStatus.Value, 
                    (int)fix.NeedleBedClose.Value,
                    (int)fix.FireLevel.Value, 
                    (int)fix.VolSuddenly.Value, 
                    (int)fix.SingleCellTempAlarm.Value,
                    (int)fix.MultiCellTempAlarm.Value, 
                    (int)fix.SingleCellEarlyTempAlarm.Value, 
                    (int)fix.FixAbnorStop.Value, 
                    (int)fix.Move1.Value, 
                    (int)fix.TurnCap.Value,
                    (int)fix.GlobalVolUp.Value, 
                    (int)fix.AccessDoor.Value,
                    (int)fix.TempChangeOK.Value,
                    (int)fix.PressChangeOK.Value,
                    (int)fix.PushPollInPlace.Value,
                    (int)fix.PushPollReset.Value

                };
                // 数字转化为字符串, 再转化为数组
                List<string> result = tempValue.ConvertAll((x) => { return x.ToString(); });
                // The round trip through strings yields a new list with the same values as
                // tempValue. That new list replaces whatever list the slot held before.
                dev.PlcStatusMTWs.PlcStatuss[modelID] = result.ConvertAll((x) => { return Convert.ToInt32(x); });
            }
            // The connection status is updated after the loop, even when no level was accepted.
            dev.PlcStatusMTWs.ConnectStatus = (Device.PlcBase.ConnectType)proto.CommStatus;
        }
        #endregion

    }
}
