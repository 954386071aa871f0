/*
 * Builds and sends device commands over the network client, and handles the replies: history-data
 * continuation, upgrade migration of a step plan between channels, and calibration packets. The
 * command senders follow one pattern. Each looks up the device, fills a command object with
 * channel, step and barcode data, encodes the step with SetStep, and passes the command to SaveCmd
 * for that device. Replies are matched back through GetLastCmd for the same device type and ID.
 * Calibration keeps two per-device caches of boxes and channels, keyed by MakeDevUid. It also
 * keeps one shared session counter that each calibration packet takes a new value from before it
 * is encoded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetworkBase;
using Common;
using BTSCS;
using BTSPLUS;

namespace Network
{
    public partial class Client
    {
        #region 历史数据继续命令
        /// <summary>
        /// 重要信息，结束时间，各种记录等
        /// 上位机发送，网络
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID">Test数据库ID</param>
        /// <param name="hisChl"></param>
        /// <param name="nHisTestID"></param>
        /// <param name="esBuf">es文件的完整数据</param>
        /// <param name="ndcLastDf"></param>
        /// <param name="step"></param>
        /// <param name="nMaxSeqID"></param>
        /// <param name="bResumeWorking">发送成功后继续原来的工作状态</param>
        /// <param name="stepStartXmlInfo"></param>
        /// <param name="backupTask"></param>
        /// <returns>全局包ID</returns>
        public uint SendHisContinue83(Channel chl, uint nTestID, Channel hisChl, uint nHisTestID, byte[] esBuf, Common.Ndc.NdcFile ndcLastDf, Step step, uint nMaxSeqID, bool bResumeWorking, StepStartXmlInfo stepStartXmlInfo = null, BackupParam backupTask = null)
        {
            // The device must exist before anything is built or changed; on failure the method
            // returns 0, the same value it returns when step encoding fails, so callers treat 0 as
            // "not sent".
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendHisContinue83 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return 0;
            }
            // The history channel is tagged with the history test ID before the command copies it,
            // so the command refers to the old test rather than the current one.
            hisChl.TestID = nHisTestID;
            var cmd = new CmdHisContinue83(this, chl, hisChl, ndcLastDf, nMaxSeqID);
            // Any channel whose work type is not 数据量 first gets a status reset, so the
            // continuation is sent to a channel with no running task.
            if (chl.WorkTypee != WorkType.type.数据量)
            {
                //有工作的情况下，先删掉任务
                List<Channel> listChl = new List<Channel>();
                listChl.Add(chl);
                SendResetChlStatus(listChl, true);
            }

            // ContinueType is set only when both the device and this client allow the custom
            // choice; if either refuses, the command keeps its default continue type and the
            // choice is only logged.
            if (!dev.EnableHisContinueCustom)
            {
                LogHit("中位机版本历史数据接续不支持配置状态是恢复还是停止");
            }
            else if (!this.AllowHisContinueCustom)
            {
                LogHit("服务器版本历史数据接续不支持配置状态是恢复还是停止");
            }
            else if (bResumeWorking)
            {
                cmd.ContinueType = BTSCS.PacketSpecialContinue.Type.CT_Current;
                LogHit("历史数据接续后通道恢复原来的工作状态");
            }
            else
            {
                cmd.ContinueType = BTSCS.PacketSpecialContinue.Type.CT_Stop;
                LogHit("历史数据接续后通道状态恢复停止");
            }

            //发送启动指令
            Guid guid = Guid.NewGuid();
            cmd.DevType = (byte)chl.DevType;
            cmd.DevID = (byte)chl.DevID;
            cmd.UnitID = chl.UnitID;
            // The channel ID is the value GetStartChl returns for a list holding just this
            // channel, with the second argument true as in the ListStartChl entry below.
            cmd.ChannelID = GetStartChl(new List<Channel> { chl }, true); //所有当前工作的都设置启动指令
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (float)chl.ChgCurrRange;
            cmd.XmlInfo = stepStartXmlInfo;
            cmd.BackupTask = backupTask;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;

            // Each step limit is stamped with the channel's accuracy flag before SetStep receives
            // the step, so the encoded limits follow this channel's accuracy mode; note this
            // changes the caller's Step object in place.
            bool bTempAccuracy = chl.Is10000Accuracy;
            foreach (var item in step.ListStep)
            {
                item.Limit.Is10000Accuracy = bTempAccuracy;
            }

            cmd.SN = step.SN;

            // The channel must be in ListChl before GetStartChl is called on that list, because
            // the start entry is built from that result.
            cmd.ListChl.Add(chl);
            UInt64 ulCurr = GetStartChl(cmd.ListChl, true);

            var startChl = new PacketSendStep80.StartChl();
            startChl.btUnitID = chl.UnitID;
            // GetStartChl returns a 64-bit value, but the start entry only has room for its low 32
            // bits.
            startChl.nChlID = (uint)ulCurr;
            cmd.ListStartChl.Add(startChl);


            // If step encoding fails, the parent is told with EncodeStepFailed and the command's
            // ErrCode, and nothing is saved or sent.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, (byte)0,
                    cmd.ErrCode, null, null, null, null);
                return 0;
            }

            // The full es file buffer goes into the command only after the step is encoded
            // successfully.
            cmd.SetEsFile(esBuf);

            // For a paralleled channel, one group is added that holds the main channel first and
            // then every channel paralleled to it.
            if (chl.ParallChls.Count > 0)
            {
                List<Channel> chls = new List<Channel>();
                chls.Add(chl);
                chls.AddRange(chl.ParallChls);
                cmd.ListParalChl.Add(chls);
            }

            // The start temperature map, barcode command and SMBus/DBC data are filled last, after
            // the channel list and step are final.
            SetStartTempMap(cmd, dev, cmd.ListChl);

            cmd.SetBarcodeCmd();
            cmd.SetSmbusAndDBC(step);

            LogHit(string.Format("发送历史数据接续命令，{0}-{1},GUID:{2}", chl.DevType, chl.DevID, Common.StrChg.BufToStr16(cmd.Guid, false)));
            // The returned global packet index lets the caller link the later reply or event to
            // this command; it is read after SaveCmd has taken the command.
            SaveCmd(chl.DevType, chl.DevID, cmd);
            return cmd.GlobalPacketIndex;
        }


        /// <summary>
        /// 接受历史数据接续的回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespHisContinue(List<byte> data)
        {
            // The generic reply packet is told to parse its payload as a history-continue reply; a
            // negative Decode result means the bytes could not be parsed.
            var respMain = new PacketProtoResp(0, null);
            respMain.ParseProto += ProtocHisContinueMapResp.ParseFrom;
            if (respMain.Decode(data.ToArray()) < 0)
            {
                string err = string.Format("启动指令回应解包失败");
                LogErr(err);
                // On a decode failure the method returns before SendNextCmd, so the command after
                // this one is not sent for that device.
                return;
            }

            var proto = (ProtocHisContinueMapResp)respMain.Proto;
            LogHit(string.Format("发送历史数据接续指令回应，{0}-{1} TestID:{2}，result:{3}",
                (DevType.type)respMain.DevType, respMain.DevID, proto.TestID, respMain.Result));
            // The reply is tied to a command only through the last command saved for the same
            // device type and ID; every branch below checks that it really is a CmdHisContinue83.
            CmdToSvr cmd = GetLastCmd((DevType.type)respMain.DevType, respMain.DevID);
            if (ResultSuccess((int)respMain.Result))
            {
                if (cmd is CmdHisContinue83)
                {
                    bool bForceUpdateDbBarocde = false;

                    CmdHisContinue83 cmdHisCon83 = (CmdHisContinue83)cmd;
                    // The command takes the test ID the server assigned in its reply.
                    cmdHisCon83.TestID = (uint)proto.TestID;

                    Channel chl = LookForChl(cmdHisCon83.Chl.DevType, cmdHisCon83.Chl.DevID, cmdHisCon83.Chl.UnitID,
                        cmdHisCon83.Chl.ChlID);

                    // The channel record is looked up again by device, unit and channel ID. The
                    // flag notes whether any of the four text fields was non-blank before they are
                    // cleared, because only then does the saved barcode file need rewriting.
                    if (!string.IsNullOrWhiteSpace(chl.Barcode) || !string.IsNullOrWhiteSpace(chl.StartRemark) ||
                        !string.IsNullOrWhiteSpace(chl.BatteryMass) || !string.IsNullOrWhiteSpace(chl.BdmsBarcode))
                    {
                        bForceUpdateDbBarocde = true;
                    }

                    // After a successful continuation the channel's barcode, remark, BDMS barcode,
                    // battery mass and test ID are reset, so the next start does not reuse them.
                    chl.Barcode = string.Empty;
                    chl.StartRemark = string.Empty;
                    chl.BdmsBarcode = string.Empty;
                    chl.BatteryMass = string.Empty;
                    chl.TestID = 0;
                    if (bForceUpdateDbBarocde)
                    {
                        // The temp barcode file is rewritten for every channel of the device, not
                        // just this one. The cleared channel is written with its now empty
                        // barcode; for example, on a device with 8 channels, 8 entries are saved
                        // and one is blank.
                        List<Channel> listChl = LookForChls((DevType.type)respMain.DevType, respMain.DevID);
                        List<Common.BarcodeDefine> listBarcode = new List<Common.BarcodeDefine>();
                        for (int i = 0; i < listChl.Count; i++)
                        {
                            Common.BarcodeDefine barcodeDef = new Common.BarcodeDefine();
                            barcodeDef.DevType = respMain.DevType;
                            barcodeDef.DevID = respMain.DevID;
                            barcodeDef.UnitID = listChl[i].UnitID;
                            barcodeDef.ChlID = listChl[i].ChlID;
                            barcodeDef.Barcode = listChl[i].Barcode;
                            listBarcode.Add(barcodeDef);
                        }

                        BarcodeFile.SaveTempBarcode(this.SvrIP, listBarcode);
                    }

                }
            }
            else
            {
                // A failure is reported to the parent only when the last command was a history
                // continuation; other failed replies are just passed on.
                if (cmd is CmdHisContinue83)
                    SendMsgToParent(cmd, respMain, NetEvent.type.failedHisContinue);
            }

            // After any decoded reply, success or not, the next command of type 发送数据恢复指令83 is
            // released for the device, together with the reply's result code.
            SendNextCmd((DevType.type)(int)respMain.DevType, respMain.DevID, CmdToSvr.CmdType.发送数据恢复指令83, (uint)respMain.Result);
        }
        #endregion

        #region 上下限升级
        /// <summary>
        /// 升级迁移
        /// 
        /// 说明：
        ///     1、迁移前通道必须停止工作
        ///     2、迁移的目标通道工步包必须在以下范围内允许：
        ///         （1）改变循环次数（工步号下发范围内）
        ///         （2）增加定时停止工步
        ///         （3）改变安时、瓦时定时停止设定值（工步号下发范围内）
        ///         （4）改变时间定时停止设定值（工步号下发范围内）
        ///         （5）改变电压上下限（工步号下发范围内）
        ///         （6）增加一个需要采集数据的辅助通道
        ///         （7）增加一个辅助控制通道
        ///         （8）增加一个需要读取的电表信息
        ///         （9）改变读取电表信息的频率设置
        ///     3、所属通道的原通道与工步单元的父通道必须是同一设备
        ///     4、迁移目标通道与工步单元的通道必须是同一个设备
        ///     5、迁移目标通道工步必须支持下发的迁移工步号，如果不支持，在下位机不会正确处理
        /// 规则：
        ///     1、必须停止目标通道，然后相关的通道都空闲；
        ///     2、然后根据工步内容，匹配相应的搁置中或者升级迁移异常的工步单元，生成相应的迁移命令（在给启动命令之前），将搁置中或者异常工步内容迁移到相应的通道上的工步单元；
        ///     3、然后迁移目标通道启动；其他相关通道在该目标通道消息处理后会自动启动（现在使用的是同时启动）
        ///     4、对于断电升级正常通道里启动过的工步单元，如果在异常工步缓存里有，但是数据库走位对应找相同的U盘是空的，需要清空缓存，避免误迁移
        /// </summary>
        /// <param name="chlMoveFrom"></param>
        /// <param name="chlMoveTo"></param>
        /// <param name="step"></param>
        /// <param name="nChlIndex"></param>
        /// <param name="guid"></param>
        /// <param name="xmlInfo"></param>
        public void SendUpgradeMove(Channel chlMoveFrom, Channel chlMoveTo, Step step, int nChlIndex, byte[] guid, StepStartXmlInfo xmlInfo = null)
        {
            // Plus devices are handed to SendUpgradeMovePlus, and this method returns without
            // building a standard command.
            if (DevType.IsPlus(chlMoveTo.DevType))
            {
                SendUpgradeMovePlus(chlMoveFrom, chlMoveTo, step, nChlIndex, null);
                return;
            }

            // The command is built against the target channel: device, unit and packet addressing
            // all come from chlMoveTo, while current range and accuracy come from chlMoveFrom.
            // ChannelID stays 0 because the channels to start are carried in ListStartChl.
            var cmd = new CmdUpgradeMove83(this, chlMoveFrom, chlMoveTo);
            cmd.Guid = guid;
            cmd.XmlInfo = xmlInfo;
            cmd.ChlIndex = nChlIndex;
            cmd.sysConfig = this.sysConfig;
            cmd.DevType = (byte)chlMoveTo.DevType;
            cmd.DevID = (byte)chlMoveTo.DevID;
            cmd.UnitID = chlMoveTo.UnitID;
            cmd.ChannelID = 0;
            cmd.CurrRange = (float)chlMoveFrom.ChgCurrRange;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;

            // The accuracy flag is written into the step limits before the device lookup, so the
            // caller's Step is changed even if the lookup below fails.
            bool bTempAccuracy = chlMoveFrom.Is10000Accuracy;
            foreach (var item in step.ListStep)
            {
                item.Limit.Is10000Accuracy = bTempAccuracy;
            }

            Device dev = LookForDev(chlMoveTo.DevType, chlMoveTo.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart82 查找设备{0}-{1}失败", chlMoveTo.DevType, chlMoveTo.DevID));
                return;
            }

            cmd.SN = step.SN;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;

            // Only the target channel goes into ListChl, so barcode and start data are produced
            // for the target alone. The remark and BDMS barcode come from the step (Remark and
            // Creator), while the barcode and battery mass come from the target channel.
            cmd.ListChl = new List<Channel>() { chlMoveTo }; //条码只添加目标通道
            Common.BarcodeDefine barcode = new Common.BarcodeDefine()
            {
                UnitID = chlMoveTo.UnitID,
                ChlID = chlMoveTo.ChlID,
                Barcode = chlMoveTo.Barcode,
                Remark = step.Remark,
                BatteryMass = chlMoveTo.BatteryMass,
                BdmsBarcode = step.Creator
            };
            cmd.ListBarcode.Add(barcode);

            // Unlike the history continuation, the start channel value here is taken with the
            // second argument false.
            UInt64 ulCurr = GetStartChl(cmd.ListChl, false);
            var startChl = new PacketSendStep80.StartChl();
            startChl.btUnitID = chlMoveTo.UnitID;
            startChl.nChlID = (uint)ulCurr;
            cmd.ListStartChl.Add(startChl);

            // A step encoding failure is reported with EncodeStepFailed and nothing is saved; this
            // method has no return value, so callers learn about it only through that event.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chlMoveTo.DevType, chlMoveTo.DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chlMoveTo.DevType, chlMoveTo.DevID, (byte)0,
                    cmd.ErrCode, null, null, null, null);
                return;
            }

            // The start map is built from the same one-channel list after the step is encoded,
            // then barcode and SMBus/DBC data are added.
            cmd.ListMap = GetStartMap(cmd.ListChl);

            cmd.SetBarcodeCmd(); //设置条码
            cmd.SetSmbusAndDBC(step);

            LogHit(string.Format("发送升级迁移命令，{0}-{1}, 起始工步号:{2},GUID:{3}",
                chlMoveTo.DevType, chlMoveTo.DevID, step.StartStepID,
                Common.StrChg.BufToStr16(cmd.Guid, false)));
            SaveCmd(chlMoveTo.DevType, chlMoveTo.DevID, cmd);
        }
        #endregion

        /// <summary>
        /// 移除校准设备相关的数据（关闭校准设备的标定时候发送）CaliCloseInd
        /// </summary>
        public void RemoveCaliBoxChlInfo()
        {
            // Both calibration caches are emptied together. Later calls to GetCailChannel or
            // GetCailBox create fresh objects, so state held on the old objects is lost.
            this._dicChlRealCail.Clear();
            this._dicXwjCailBox.Clear();
        }

        /// <summary>
        /// 根据下位机ID和物理通道号获取校准通道（数据库修改的入口）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="nChlRealIndex">物理通道号</param>
        /// <returns>校准通道</returns>
        public Common.Cail.CaliChannel GetCailChannel(Common.DevType.type devType, ushort sDevID, int nChlRealIndex)
        {
            // Looks up in a two-level cache, first by the device key from MakeDevUid and then by
            // physical channel index. Missing levels are created on demand, so this call never
            // returns null for a new index.
            uint devUid = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
            if (!_dicChlRealCail.ContainsKey(devUid))
            {
                _dicChlRealCail[devUid] = new Dictionary<int, Common.Cail.CaliChannel>();
            }

            if (!_dicChlRealCail[devUid].ContainsKey(nChlRealIndex))
            {
                _dicChlRealCail[devUid][nChlRealIndex] = new Common.Cail.CaliChannel(devType, sDevID, nChlRealIndex);
            }

            Common.Cail.CaliChannel cailChannle = _dicChlRealCail[devUid][nChlRealIndex];
            // Each call refreshes the channel's Box from GetCailBox using the channel's own
            // xwjIndex, which may also create that box.
            cailChannle.Box = GetCailBox(devType, sDevID, cailChannle.xwjIndex);
            return cailChannle;
        }

        /// <summary>
        /// 根据Box和XWJ号获取校准通道（数据库修改的入口）
        /// </summary>
        /// <param name="box">下位机箱</param>
        /// <param name="nChlIndex">下位机箱校准序号</param>
        /// <returns>校准通道</returns>
        public Common.Cail.CaliChannel GetCailChannel(Common.Cail.CailBox box, int nChlIndex)
        {
            uint devUid = Common.ValueValidate.MakeDevUid((byte)box.DevType, box.DevID);
            if (!_dicChlRealCail.ContainsKey(devUid))
            {
                _dicChlRealCail[devUid] = new Dictionary<int, Common.Cail.CaliChannel>();
            }

            // The physical channel index is the box index times 8 plus the index within the box;
            // for example, box XwjIndex 2 with nChlIndex 3 gives 2 × 8 + 3 = 19. This matches the
            // key used by the other overload, so both reach the same cached object.
            int nChlRealIndex = box.XwjIndex * 8 + nChlIndex;
            if (!_dicChlRealCail[devUid].ContainsKey(nChlRealIndex))
            {
                _dicChlRealCail[devUid][nChlRealIndex] = new Common.Cail.CaliChannel(box.DevType, box.DevID, nChlRealIndex);
            }

            Common.Cail.CaliChannel cailChannle = _dicChlRealCail[devUid][nChlRealIndex];
            // Unlike the other overload, the given box object is attached directly instead of
            // being looked up in the box cache.
            cailChannle.Box = box;
            return cailChannle;
        }

        /// <summary>
        /// 根据下位机ID和物理通道号获取校准下位机箱（数据库修改的入口）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="nXwjIndex">下位机箱号</param>
        /// <returns>校准下位机箱</returns>
        public Common.Cail.CailBox GetCailBox(Common.DevType.type devType, ushort sDevID, int nXwjIndex)
        {
            // Boxes are cached per device key and box index. A new box is created with whatever
            // LookForDev returns for that device at that moment, and later calls return the same
            // object until RemoveCaliBoxChlInfo clears the cache.
            uint devUid = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
            if (!_dicXwjCailBox.ContainsKey(devUid))
            {
                _dicXwjCailBox[devUid] = new Dictionary<int, Common.Cail.CailBox>();
            }

            if (!_dicXwjCailBox[devUid].ContainsKey(nXwjIndex))
            {
                Common.Device dev = this.LookForDev(devType, sDevID);
                _dicXwjCailBox[devUid][nXwjIndex] = new Common.Cail.CailBox(devType, sDevID, nXwjIndex, dev);
            }
            return _dicXwjCailBox[devUid][nXwjIndex];
        }

        /// <summary>
        /// 校准发送的消息
        /// </summary>
        /// <param name="respMain"></param>
        /// <returns></returns>
        private Common.Cail.CailMessage GetCailMessage(PacketProtoResp respMain)
        {
            // The calibration message is taken from the device's last saved command; if that
            // command is not a CmdSendCailMsg, the result is null. The three overloads differ only
            // in the reply type they read DevType and DevID from.
            var cmdCailInfo = GetLastCmd((DevType.type)respMain.DevType, respMain.DevID) as CmdSendCailMsg;
            return cmdCailInfo?.cailMessage;
        }

        /// <summary>
        /// 校准发送的消息
        /// </summary>
        /// <param name="respMain"></param>
        /// <returns></returns>
        private Common.Cail.CailMessage GetCailMessage(CaliResult respMain)
        {
            var cmdCailInfo = GetLastCmd((DevType.type)respMain.DevType, respMain.DevID) as CmdSendCailMsg;
            return cmdCailInfo?.cailMessage;
        }

        /// <summary>
        /// 校准发送的消息
        /// </summary>
        /// <param name="respMain"></param>
        /// <returns></returns>
        private Common.Cail.CailMessage GetCailMessage(PacketPlusResp respMain)
        {
            var cmdCailInfo = GetLastCmd((DevType.type)respMain.DevType, respMain.DevID) as CmdSendCailMsg;
            return cmdCailInfo?.cailMessage;
        }

        /// <summary>
        /// 查找指定下位机下的所有箱子
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        public List<Common.Cail.CailBox> LookForBox(DevType.type devType, ushort sDevID)
        {
            // Returns a new list, so callers can change it without touching the cache; an unknown
            // device gives an empty list.
            List<Common.Cail.CailBox> listBox = new List<Common.Cail.CailBox>();
            try
            {
                uint devUid = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
                if (!_dicXwjCailBox.ContainsKey(devUid))
                {
                    return listBox;
                }

                foreach (var item in _dicXwjCailBox[devUid])
                {
                    listBox.Add(item.Value);
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception err)
            {
                LogErr(string.Format("查找所有下位机箱异常:{0}", err.ToString()));
            }
            return listBox;
        }

        /// <summary>
        /// 主动移除标定信息（第一步，历史数据表没有的标定结果进行删除）
        /// </summary>
        /// <param name="cmd"></param>
        private void CaliRemoveInfo(CmdToSvr cmd)
        {
            // Does nothing unless the command is a calibration command with a message attached.
            var cmdCal = cmd as CmdSendCailMsg;
            if (cmdCal == null)
            {
                return;
            }

            if (cmdCal.cailMessage == null)
            {
                return;
            }
            //这条命令的唯一性（SessionID和设备都是唯一的，就是因为移除信息重试机制导致会出现相同的命令给到上位机，需要走NetSyncCallBack的第一个类型）
            base.SendMsgToParent_Fastest(NetEvent.type.CaliInfoRemove, (byte)cmdCal.Cmd.DevType, cmdCal.Cmd.DevID, 0, cmdCal.cailMessage, null, null);
        }

        /// <summary>
        ///  将包的内容转换为字符串
        /// </summary>
        /// <param name="listBuf"></param>
        /// <returns></returns>
        private string GetstrPacket(List<byte> listBuf, int nzwjPackType, int nxwjPackType, byte sendAndRec)
        {
            // The bytes become one uppercase hex string without separators, followed by "#*#", the
            // time as HHmmssfff, both packet types as three-digit numbers, and the direction flag.
            // For example, bytes 01 AB at 13:05:07.123 with types 5 and 12 and flag 0 give
            // "01AB#*#1305071230050120".
            string[] str = BitConverter.ToString(listBuf.ToArray()).Split('-');
            //打印格式
            //原始包#*#接收时间   中位机PackType 下位机PackType
            return string.Format("{0}#*#{1}{2:D3}{3:D3}{4}", string.Join("", str),
                DateTime.Now.ToString("HHmmssfff"), nzwjPackType, nxwjPackType, sendAndRec);
        }

        /// <summary>
        /// 发送校准包
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="cailMessage"></param>
        /// <param name="listBuf"></param>
        private void SendCailMsg(Common.DevType.type devType, ushort sDevID, Common.Cail.CailMessage cailMessage, List<byte> listBuf)
        {
            try
            {
                var cmd = new CmdSendCailMsg(this, devType);
                cmd.cailMessage = cailMessage;
                // Plus devices carry the raw calibration bytes in a TPacketCali proto, with device
                // type and ID set on the outer Plus command. Other devices use ProtocCali, where
                // device type and ID go inside the proto itself.
                if (DevType.IsPlus(devType))
                {
                    // Protobuf messages here are immutable, so the existing proto is turned into a
                    // builder, changed, and rebuilt before being put back on the command.
                    BTSPLUS.TPacketCali.Builder cali = ((TPacketCali)cmd.CmdPlus.Proto).ToBuilder();
                    cali.Buf = Google.ProtocolBuffers.ByteString.CopyFrom(listBuf.ToArray());
                    cmd.CmdPlus.Proto = ((Google.ProtocolBuffers.AbstractBuilderLite<
                        BTSPLUS.TPacketCali, BTSPLUS.TPacketCali.Builder>)cali).Build();
                    cmd.CmdPlus.DevType = (byte)devType;
                    cmd.CmdPlus.DevID = sDevID;
                }
                else
                {
                    BTSCS.ProtocCali.Builder cali = ((BTSCS.ProtocCali)cmd.Cmd.Proto).ToBuilder();
                    cali.CaliValue = Google.ProtocolBuffers.ByteString.CopyFrom(listBuf.ToArray());
                    cali.DevType = (int)devType;
                    cali.DevID = (int)sDevID;
                    cmd.Cmd.Proto = ((Google.ProtocolBuffers.AbstractBuilderLite<
                        BTSCS.ProtocCali, BTSCS.ProtocCali.Builder>)cali).Build();
                }
                SaveCmd(devType, sDevID, cmd);
                // The packet is logged with direction flag 0 only after SaveCmd has taken the
                // command.
                Common.LogCaliPacket.LogHit(GetstrPacket(listBuf, (int)cailMessage.zwjPackType, (int)cailMessage.xwjPackType, 0));
            }
            catch (Exception err)
            {
                LogErr("SendCailMsg Exception" + err.ToString());
            }
        }

        /// <summary>
        /// 校准发送中位机包
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="type">中位机包类型</param>
        /// <param name="xwjPack">箱位机指令包</param>
        /// <param name="cailMessage">校准消息，主要是EnWaitProc，记录消息返回的处理方式</param>
        private void SendCaliZWJPacket(Common.DevType.type devType, ushort sDevID, Common.Cail.CailEnum.CaliPacketZWJType type, CaliXWJPacket xwjPack = null, Common.Cail.CailMessage cailMessage = null)
        {
            // The shared session counter is advanced before each packet is encoded, and the same
            // value is written into both the packet and the message. The message stored on the
            // command therefore carries the session ID that was sent.
            _cailSessionID++;
            //中位机发送包
            List<byte> listBuf = new List<byte>();
            CaliZWJPacket zwjPack = CaliPacketFactory.CreatePackageInfo(type);
            zwjPack.SessionID = _cailSessionID;
            // The box-level packet, which may be null for commands aimed at the device itself, is
            // embedded before Encode writes the full packet into listBuf.
            zwjPack.SetXWJMsg(xwjPack);
            zwjPack.Encode(listBuf);

            if (cailMessage == null)
            {
                // A null message is replaced by a new one, so every saved calibration command has
                // a message for later reply handling.
                cailMessage = new Common.Cail.CailMessage();
            }
            cailMessage.SessionID = _cailSessionID;
            cailMessage.zwjPackType = type;
            // The box packet type is set only when a box packet is present; a reused message
            // otherwise keeps the type from its earlier use.
            if (xwjPack != null)
            {
                cailMessage.xwjPackType = (Common.Cail.CailEnum.CaliXWJPacketType)xwjPack.XwjCmdID;
            }
            SendCailMsg(devType, sDevID, cailMessage, listBuf);
        }

        /// <summary>
        /// 校准检查下位机是否工作
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        public void CailZWJCheckWork(Common.DevType.type devType, ushort sDevID, Common.Cail.CailMessage cailMessage)
        {
            // Sends a device-level check packet with no box payload; the session ID and packet
            // type are written into the given message.
            SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_CheckWork, null, cailMessage);
        }

        /// <summary>
        /// 校准检查下位机是否占用
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        public void CailZWJCheckOccupy(Common.DevType.type devType, ushort sDevID, Common.Cail.CailMessage cailMessage)
        {
            SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_CheckDISOccpuy, null, cailMessage);
        }

        /// <summary>
        /// 校准占用下位机是否占用
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="byOccupy">占用下位机或释放下位机</param>
        /// <param name="subDevChlID"></param>
        /// <param name="cailMessage"></param>
        public void CailZWJOccupy(Common.DevType.type devType, ushort sDevID, byte byOccupy, Dictionary<int, byte> subDevChlID, Common.Cail.CailMessage cailMessage)
        {
            // The counter is advanced before the factory check, so if the factory does not return
            // an occupy packet, the method returns with one session value skipped and nothing
            // sent.
            _cailSessionID++;
            //中位机发送包
            List<byte> listBuf = new List<byte>();
            CaliPacketZWJOccupy zwjPack = CaliPacketFactory.CreatePackageInfo(Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_DISOccpuy) as CaliPacketZWJOccupy;
            if (zwjPack == null)
            {
                return;
            }

            zwjPack.SessionID = _cailSessionID;
            zwjPack.Occupy = byOccupy;
            // The occupy flag and the per-channel map are copied into the packet before encoding.
            // Unlike SendCaliZWJPacket, this method does not create a message, so cailMessage must
            // not be null.
            zwjPack.SubDevChlID = subDevChlID;
            zwjPack.Encode(listBuf);

            cailMessage.SessionID = _cailSessionID;
            // The box packet type is not set here, so the message keeps any earlier value.
            cailMessage.zwjPackType = Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_DISOccpuy;
            SendCailMsg(devType, sDevID, cailMessage, listBuf);
        }

        /// <summary>
        /// 校准箱位机命令（建立链接）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        public void SendCaliXWJConnect(Common.DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailMessage cailMessage)
        {
            // Box numbers given by callers start at 1 and are shifted down by one for the packet;
            // for example, box 1 is sent as index 0.
            CaliXWJPacket xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_Connection, boxID - 1);
            SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
        }

        /// <summary>
        /// 校准箱位机命令（设置校准编号）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        /// <param name="byCartonID">物理通道号</param>
        public void SendCaliSetCartonNo(Common.DevType.type devType, ushort sDevID, int boxID, int byCartonID, Common.Cail.CailMessage cailMessage)
        {
            // A factory result of another type makes the method do nothing, with no log and no
            // counter change.
            CaliSetCartonNo xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_SetCaliNo, boxID - 1) as CaliSetCartonNo;
            if (xwjPack != null)
            {
                // The carton number is also one-based and becomes a zero-based byte; for example,
                // carton 3 is sent as 2.
                xwjPack.byCartonIndex = (byte)(byCartonID - 1);
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
            }
        }

        /// <summary>
        /// 校准箱位机命令（获取通道信息）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        public void SendCaliXWJGetBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailMessage cailMessage)
        {
            // Asks a box for its base channel info, sent as a box packet carried inside a device
            // transfer packet.
            CaliXWJPacket xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_GetBaseInfo, boxID - 1);
            SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
        }

        /// <summary>
        /// 校准箱位机命令（获取电压范围及校准值）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        public void SendCaliXWJGetVoltBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            CaliXWJGetVoltBaseInfo xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_GetVoltRangeAndValueInfo, boxID - 1) as CaliXWJGetVoltBaseInfo;
            if (xwjPack != null)
            {
                // The range index chooses which voltage range's base info the box returns.
                xwjPack.rangeIndex = iRangeIndex;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
            }
        }

        /// <summary>
        /// 校准箱位机命令（设置电压上下限）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        public void SendCaliXWJSetVoltMaxMinLimit(Common.DevType.type devType, ushort sDevID, int boxID, double maxVal, double minVal, byte setOrNot, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            CaliXWJSetVoltMaxMinLimit xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_SetVoltMaxMinLimit, boxID - 1) as CaliXWJSetVoltMaxMinLimit;
            if (xwjPack != null)
            {
                // Volt limits are turned into display units and truncated to int, so any fraction
                // after conversion is dropped.
                xwjPack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.UI_Volt);
                xwjPack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.UI_Volt);
                // setOrNot and the range index are passed through unchanged.
                xwjPack.setOrNot = setOrNot;
                xwjPack.rangeIndex = iRangeIndex;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
            }
        }

        /// <summary>
        /// 校准箱位机命令（获取正电流基础数据）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        public void SendCaliXWJGetChgCurrBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            CaliXWJPacket xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_GetChgCurrBaseInfo, boxID - 1);
            // The range index is stored both in the packet and in the message, because the later
            // current-limit step reads it from the message to decide the current type.
            CaliXWJGetChgCurrBaseInfo xwjGetCurr = xwjPack as CaliXWJGetChgCurrBaseInfo;
            if (xwjGetCurr != null)
            {
                xwjGetCurr.rangeIndex = iRangeIndex;
                cailMessage.nRangeIndex = iRangeIndex;//发送电流上下限时候该值起作用，判断下位机电流类型
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
            }
        }

        /// <summary>
        /// 校准箱位机命令（获取负电流基础数据）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        public void SendCaliXWJGetDisChgCurrBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            CaliXWJPacket xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_GetDisChgCurrBaseInfo, boxID - 1);
            // Same as the charge version: the range index goes into both packet and message so the
            // later discharge-limit step can read it.
            CaliXWJGetDisChgCurrBaseInfo xwjGetCurr = xwjPack as CaliXWJGetDisChgCurrBaseInfo;
            if (xwjGetCurr != null)
            {
                xwjGetCurr.rangeIndex = iRangeIndex;
                cailMessage.nRangeIndex = iRangeIndex;//发送电流上下限时候该值起作用，判断下位机电流类型
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
            }
        }

        /// <summary>
        /// 校准箱位机命令（设置正电流上下限）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        public void SendCaliXWJSetChgCurrMaxMinLimit(Common.DevType.type devType, ushort sDevID, int boxID, double maxVal, double minVal, byte setOrNot, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            CaliXWJSetChgCurrMaxMinLimit xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_SetChgCurrMaxMinLimit, boxID - 1) as CaliXWJSetChgCurrMaxMinLimit;
            if (xwjPack != null)
            {
                // The box is looked up with the same zero-based index as the packet, and a new box
                // is created if none is cached.
                Common.Cail.CailBox box = this.GetCailBox(devType, sDevID, boxID - 1);
                // High-precision 24, its compatibility mode, and tail boxes get limits converted
                // by GetZwjCurrRange from the display value. Other boxes get the display value
                // truncated to int.
                if (box.HighPrecision_24 || box.HighPrecision_24_Compatibility || box.boxType == Common.Cail.CailEnum.BoxType.Tail)
                {
                    xwjPack.maxLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.UI_Ampere));
                    xwjPack.minLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.UI_Ampere));
                }
                else
                {
                    xwjPack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.UI_Ampere);
                    xwjPack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.UI_Ampere);
                }

                // setOrNot and the range index are copied unchanged, and the packet is sent
                // through the shared session path.
                xwjPack.setOrNot = setOrNot;
                xwjPack.rangeIndex = iRangeIndex;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
            }
        }

        /// <summary>
        /// 校准箱位机命令（设置负电流最大值）
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sDevID">下位机ID</param>
        /// <param name="boxID">下位机箱号</param>
        public void SendCaliXWJSetDisChgCurrMaxMinLimit(Common.DevType.type devType, ushort sDevID, int boxID, double maxVal, double minVal, byte setOrNot, byte iRangeIndex, Common.Cail.CailMessage cailMessage)
        {
            CaliXWJSetDisChgCurrMaxMinLimit xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.CaliXWJ_SetDisChgCurrMaxMinLimit, boxID - 1) as CaliXWJSetDisChgCurrMaxMinLimit;
            if (xwjPack != null)
            {
                // Chooses the box the same way as the charge version: zero-based index, created if
                // it is not cached.
                Common.Cail.CailBox box = this.GetCailBox(devType, sDevID, boxID - 1);
                // Discharge limits use the same split as charge limits: GetZwjCurrRange for
                // high-precision 24, compatibility and tail boxes, and truncation to int for the
                // rest.
                if (box.HighPrecision_24 || box.HighPrecision_24_Compatibility || box.boxType == Common.Cail.CailEnum.BoxType.Tail)
                {
                    xwjPack.maxLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.UI_Ampere));
                    xwjPack.minLimit = Common.SystemUnit.GetZwjCurrRange(Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.UI_Ampere));

                }
                else
                {
                    xwjPack.maxLimit = (int)Common.SystemUnit.ToDisplayValue(maxVal, Common.Unit.UnitIndex.UI_Ampere);
                    xwjPack.minLimit = (int)Common.SystemUnit.ToDisplayValue(minVal, Common.Unit.UnitIndex.UI_Ampere);
                }

                // The packet is finished with the same flag and range fields as the charge version
                // before being sent.
                xwjPack.setOrNot = setOrNot;
                xwjPack.rangeIndex = iRangeIndex;
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.CaliZWJ_XWJPktTrans, xwjPack, cailMessage);
            }
        }
    }
}
