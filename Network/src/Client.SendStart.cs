/*
 * Builds start-test commands for a set of channels on one device and hands each finished command
 * to SaveCmd, keyed by the first channel's device type and id. The 76 to 81 builders share one
 * sequence: resolve the channels to start, look up the device, stamp a fresh Guid, encode the step
 * plan with SetStep, then attach barcodes, parallel-channel groups, the start map and barcode
 * commands. SendStart82 only delegates, while SendStart82Child builds per-unit start entries and
 * can encode a separate step plan for each channel. SetStartTempMap fills that command's
 * temperature and auxiliary-device maps. Encoding failures send EncodeStepFailed to the parent; a
 * missing device is only logged.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static BTSCS.PacketSendStep80;
using Common;
using static Network.NetEvent;
using BTSCS;
using Google.ProtocolBuffers;

#pragma warning disable 414,1591

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /**
        * @brief 下发76启动测试包
        * @param listChl 启动的通道
        * @param step 下发的工步
        */
        private void SendStart76(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode)
        {
            // GetStartChl reduces the channel list to one ulong channel id, which is logged in hex
            // below. A result of 0 means there is nothing to start, so the method returns without
            // logging or notifying the parent.
            ulong chlid = GetStartChl(listChl, true);
            if (chlid == 0)
                return;

            // The device, unit and current range all come from listChl[0], so the caller must pass
            // channels that belong to that first channel's device, and the list must not be empty.
            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            // A missing device is only logged here; unlike an encoding failure, the parent
            // receives no message.
            if (dev == null)
            {
                LogErr(string.Format("SendStart76 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }
            // Each call gets a new Guid, stored as its 16 bytes and later logged through
            // BufToStr16.
            Guid guidNow = Guid.NewGuid(); //生成唯一标识
            CmdStart76 cmd = new CmdStart76(this);
            {
                cmd.DevType = (byte)listChl[0].DevType;
                cmd.DevID = (byte)listChl[0].DevID;
                cmd.UnitID = listChl[0].UnitID;
                cmd.ChannelID = chlid;
                cmd.Guid = guidNow.ToByteArray();
                cmd.CurrRange = listChl[0].ChgParalRange;
            }
            // SetStep encodes the step plan against the device. On false, the command's ErrCode is
            // forwarded with EncodeStepFailed and nothing is saved.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            //设置附加信息
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;
            // Each channel that has parallel channels adds one group with itself first, followed
            // by its parallels. For example, channel A with parallels B and C adds [A, B, C];
            // channels without parallels add nothing.
            foreach (var chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Channel> listParall = new List<Channel>();
                    listParall.Add(chl);
                    listParall.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParall);
                }
            }
            cmd.ListMap = GetStartMap(listChl);
            // SetBarcodeCmd runs only after ListBarcode and the channel fields have been assigned.
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType,
                        listChl[0].DevID, listChl[0].UnitID, chlid, step.StartStepID, StrChg.BufToStr16(cmd.Guid)));
            // The command reaches SaveCmd only at the end, so every early return above leaves
            // nothing saved.
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }
        /**
        * @brief 下发78启动测试包
        * @param listChl 启动的通道
        * @param step 下发的工步
        */
        private void SendStart78(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode)
        {
            // Same sequence as SendStart76, using CmdStart78; the zero-channel, missing-device and
            // encode-failure exits behave the same way.
            ulong chlid = GetStartChl(listChl, true);
            if (chlid == 0)
                return;

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart78 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }
            Guid guidNow = Guid.NewGuid(); //生成唯一标识
            CmdStart78 cmd = new CmdStart78(this);
            {
                cmd.DevType = (byte)listChl[0].DevType;
                cmd.DevID = (byte)listChl[0].DevID;
                cmd.UnitID = listChl[0].UnitID;
                cmd.ChannelID = chlid;
                cmd.Guid = guidNow.ToByteArray();
                cmd.CurrRange = listChl[0].ChgParalRange;
            }
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            //设置附加信息
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;
            // Groups are built exactly as in SendStart76: each channel with parallels comes first,
            // followed by its parallels.
            foreach (var chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Channel> listParall = new List<Channel>();
                    listParall.Add(chl);
                    listParall.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParall);
                }
            }
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType,
                                listChl[0].DevID, listChl[0].UnitID, chlid, step.StartStepID, StrChg.BufToStr16(cmd.Guid)));
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /**
        * @brief 下发79启动测试包
        * @param listChl 启动的通道
        * @param step 下发的工步
        */
        private void SendStart79(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode)
        {
            // Same sequence as SendStart76, using CmdStart79.
            ulong chlid = GetStartChl(listChl, true);
            if (chlid == 0)
                return;

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart79 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }
            Guid guidNow = Guid.NewGuid(); //生成唯一标识
            CmdStart79 cmd = new CmdStart79(this);
            {
                cmd.DevType = (byte)listChl[0].DevType;
                cmd.DevID = (byte)listChl[0].DevID;
                cmd.UnitID = listChl[0].UnitID;
                cmd.ChannelID = chlid;
                cmd.Guid = guidNow.ToByteArray();
                cmd.CurrRange = listChl[0].ChgParalRange;
            }
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            //设置附加信息
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.ListChl = listChl;
            // Channels without parallel channels add no group to ListParalChl.
            foreach (var chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Channel> listParall = new List<Channel>();
                    listParall.Add(chl);
                    listParall.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParall);
                }
            }
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType,
                                listChl[0].DevID, listChl[0].UnitID, chlid, step.StartStepID, StrChg.BufToStr16(cmd.Guid)));
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /**
         * @brief 下发80启动测试包
         * @param listChl 启动的通道
         * @param step 下发的工步
         */
        private void SendStart80(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, object parent = null)
        {
            // Same exits as the 76 to 79 builders; this variant also carries an optional parent
            // object and the step's SN.
            ulong chlid = GetStartChl(listChl, true);
            if (chlid == 0)
                return;

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart80 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }
            Guid guidNow = Guid.NewGuid(); //生成唯一标识
            CmdStart80 cmd = new CmdStart80(this);
            {
                // Parent holds the caller's optional object and is null when the argument is
                // omitted.
                cmd.Parent = parent;
                cmd.DevType = (byte)listChl[0].DevType;
                cmd.DevID = (byte)listChl[0].DevID;
                cmd.UnitID = listChl[0].UnitID;
                cmd.ChannelID = chlid;
                cmd.Guid = guidNow.ToByteArray();
                cmd.CurrRange = listChl[0].ChgParalRange;
                // Unlike the 76 to 79 builders, ListChl is already assigned when SetStep runs.
                cmd.ListChl = listChl;
            }
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            //设置附加信息
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            // SN is copied from the step here; the 76 to 79 builders do not copy it.
            cmd.SN = step.SN;
            foreach (var chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Channel> listParall = new List<Channel>();
                    listParall.Add(chl);
                    listParall.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParall);
                }
            }
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType,
                        listChl[0].DevID, listChl[0].UnitID, chlid, step.StartStepID, StrChg.BufToStr16(cmd.Guid)));
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /**
        * @brief 下发81启动测试包
        * @param listChl 启动的通道
        * @param step 下发的工步
        */
        private void SendStart81(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, object parent = null)
        {
            // Mirrors SendStart80 step for step, using CmdStart81.
            ulong chlid = GetStartChl(listChl, true);
            if (chlid == 0)
                return;

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart81 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }
            Guid guidNow = Guid.NewGuid(); //生成唯一标识
            CmdStart81 cmd = new CmdStart81(this);
            {
                cmd.Parent = parent;
                cmd.DevType = (byte)listChl[0].DevType;
                cmd.DevID = (byte)listChl[0].DevID;
                cmd.UnitID = listChl[0].UnitID;
                cmd.ChannelID = chlid;
                cmd.Guid = guidNow.ToByteArray();
                cmd.CurrRange = listChl[0].ChgParalRange;
                // ListChl is set before SetStep, as in SendStart80.
                cmd.ListChl = listChl;
            }
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                SendMsgToParent(type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }
            //设置附加信息
            cmd.ListBarcode = listBarcode;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            // SN is copied from the step, as in SendStart80.
            cmd.SN = step.SN;
            foreach (var chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Channel> listParall = new List<Channel>();
                    listParall.Add(chl);
                    listParall.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParall);
                }
            }
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            LogHit(string.Format("发送启动测试命令，{0}-{1}-{2}-0x{3:X}, 起始工步号:{4},GUID:{5}", listChl[0].DevType,
                        listChl[0].DevID, listChl[0].UnitID, chlid, step.StartStepID, StrChg.BufToStr16(cmd.Guid)));
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /**
        * @brief 下发82启动测试包
        * @param listChl 启动的通道
        * @param step 下发的工步
        */
        private void SendStart82(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, List<StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            // Builds no command itself; it passes every argument unchanged to PretreatmentStartChl
            // with device type BTSCT.
            PretreatmentStartChl(DevType.type.BTSCT, listChl, step, listBarcode, stepList, parent, bIsBusIndexMap);
        }
        /**
         * @brief 下发82启动测试包子通道方案
         * @param listChl 启动的通道
         * @param step 下发的工步
         */
        private void SendStart82Child(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, List<StepDefine> stepList = null, object parent = null, StepStartXmlInfo xmlInfo = null)
        {
            // A non-null stepList switches this method from the shared step to per-channel step
            // plans.
            bool bChildChl = false;
            if (stepList != null)
                bChildChl = true;

            // SplitByUnit yields indexable channel lists, and each one becomes one StartChl entry
            // keyed by its first channel's UnitID. An empty result is logged, and nothing is
            // built.
            var dicParllChl = SplitByUnit(listChl);
            if (dicParllChl.Count <= 0)
            {
                LogFile.LogErr("启动的通道个数为0");
                return;
            }
            // The command and its start entries are built before the device lookup, so a missing
            // device discards that work.
            CmdStart82 cmd = new CmdStart82(this);
            {
                cmd.Parent = parent;
                cmd.XmlInfo = xmlInfo;
                cmd.AllowStartConfirm82 = AllowStartConfirm82;
                cmd.sysConfig = sysConfig;
            }
            foreach (var unit in dicParllChl)
            {
                StartChl chl = new StartChl();
                chl.btUnitID = unit[0].UnitID;
                // Each group's id comes from GetStartChl on that group alone and is cast to uint.
                // Unlike the other builders, a zero result is stored rather than treated as a
                // reason to return.
                chl.nChlID = (uint)GetStartChl(unit, true);
                cmd.ListStartChl.Add(chl);
            }

            Device dev = LookForDev(listChl[0].DevType, listChl[0].DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart82 查找设备{0}-{1}失败", listChl[0].DevType, listChl[0].DevID));
                return;
            }
            // The first channel's accuracy flag is written into every step limit of whichever plan
            // gets encoded, so the caller's Step objects are changed in place.
            bool bIs10000Accuracy = listChl[0].Is10000Accuracy;
            //设置测温映射表  
            SetStartTempMap(cmd, dev, listChl);
            //生成唯一标识
            Guid guidNow = Guid.NewGuid(); 
            {
                cmd.DevType = (byte)listChl[0].DevType;
                cmd.DevID = (byte)listChl[0].DevID;
                cmd.UnitID = listChl[0].UnitID;
                // ChannelID is 0 here because the channels to start travel per unit in
                // ListStartChl.
                cmd.ChannelID = 0;
                cmd.Guid = guidNow.ToByteArray();
                cmd.CurrRange = listChl[0].ChgParalRange;
                cmd.ListBarcode = listBarcode;
                cmd.StepFileName = step.StepFileName;
                cmd.TestName = step.TestName;
                cmd.ListChl = listChl;
            }
            // Shared-plan path: one step plan for all channels, encoded with SetStep as in the
            // other builders.
            if (!bChildChl)
            {
                foreach (var item in step.ListStep)
                {
                    item.Limit.Is10000Accuracy = bIs10000Accuracy;
                }
                // Each limit has its flag set before SetStep, so the flag is already in place when
                // the plan is encoded.
                if (!cmd.SetStep(step, dev))
                {
                    LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", listChl[0].DevType, listChl[0].DevID));
                    SendMsgToParent(type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                    return;
                }
                cmd.SN = step.SN;
            }
            else
            {
                // chlStep holds the plan of the first channel that matched a stepList entry. It
                // anchors the cnd merge for every later matched channel.
                var chlStep = (Step)null;
                foreach (var unit in dicParllChl)
                {
                    foreach (Channel chl in unit)
                    {
                        // The lookup key is DevID-UnitID-ChlID, with DevID taken from the group's
                        // first channel; for example, device 3, unit 1, channel 5 gives "3-1-5". A
                        // channel with no matching entry (index -1) gets no plan.
                        string key = string.Format("{0}-{1}-{2}", unit[0].DevID, chl.UnitID, chl.ChlID);
                        int index = StepDefine.CheckIfChlExist(stepList, key);
                        if (index != -1)
                        {
                            foreach (var item in stepList[index].ChlStep.ListStep)
                            {
                                item.Limit.Is10000Accuracy = bIs10000Accuracy;
                            }
                            //stepList[index].ChlStep内的cnd计数相加
                            if (chlStep != null)
                            {
                                // For each later channel, step i gains the first plan's encoded
                                // cnd buffers, and every cnd map slot below cndGroupMax is
                                // overwritten from it, but only up to the shorter plan's length.
                                // For example, a first plan of 2 steps against a plan of 3 merges
                                // steps 0 and 1 and leaves step 2 as it is.
                                for (int i = 0; i < Math.Min(chlStep.ListStep.Count, stepList[index].ChlStep.ListStep.Count); i++)
                                {
                                    //cnd编码单独拎出来，在SetStepDefSetting统一处理
                                    stepList[index].ChlStep.ListStep[i].ListEncodeCndBuf.AddRange(chlStep.ListStep[i].ListEncodeCndBuf);
                                    for (int j = 0; j < (int)StepCndGroup.cndGroupMax; j++)
                                    {
                                        stepList[index].ChlStep.ListStep[i].AllEncodeCndMap[j] = chlStep.ListStep[i].AllEncodeCndMap[j];
                                    }
                                }
                            }
                            // SetChlStep runs after the merge, so a later channel's plan already
                            // carries the merged cnd data when it is set.
                            cmd.SetChlStep(stepList[index].ChlStep, chl, dev);
                            //将第一个设置的工步方案剥离出来，由主机统一解析，设置每个通道cnd的计数
                            if (chlStep == null)
                            {
                                chlStep = stepList[index].ChlStep;
                                // Only the first matched plan goes through SetStepDefSetting. Its
                                // failure reports EncodeStepFailed and drops the command.
                                if (!cmd.SetStepDefSetting(stepList[index].ChlStep))
                                {
                                    LogFile.LogErr("设置工步数据包失败");
                                    SendMsgToParent(type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, cmd.ErrCode, null, null, null, null);
                                    return;
                                }
                            }
                        }
                    }
                }
                // On this path, SN comes from the first stepList entry, not from any particular
                // matched channel.
                cmd.SN = stepList[0].ChlStep.SN;
            }
            // Parallel groups are built from the full channel list, whichever step path was taken.
            foreach (var chl in listChl)
            {
                if (chl.ParallChls.Count > 0)
                {
                    List<Channel> listParall = new List<Channel>();
                    listParall.Add(chl);
                    listParall.AddRange(chl.ParallChls);
                    cmd.ListParalChl.Add(listParall);
                }
            }
            cmd.ListMap = GetStartMap(listChl);
            cmd.SetBarcodeCmd();
            // SetSmbusAndDBC is given the shared step even when per-channel plans were encoded.
            cmd.SetSmbusAndDBC(step);
            LogHit(string.Format("发送启动测试命令，{0}-{1}, 起始工步号:{2},GUID:{3}", listChl[0].DevType,
                        listChl[0].DevID, step.StartStepID, StrChg.BufToStr16(cmd.Guid)));
            // The log line omits unit and channel because several units can start under this one
            // command.
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// The parameter is declared as CmdStart76, yet SendStart82Child passes a CmdStart82 to it.
        /// Only the command's map lists are written; the device maps are read, not changed.
        /// </summary>
        private void SetStartTempMap(CmdStart76 cmd, Device dev, List<Channel> listChl)
        {
            List<TempBoxMapItem> listMap = new List<TempBoxMapItem>();
            foreach (var item in listChl)
            {
                // A channel with no temperature-box entry is skipped.
                TempBoxMapItem tbm = dev.TempMap.LookForChl(item.UnitID, item.ChlID);
                if (tbm != null)
                {
                    listMap.Add(tbm);
                }
            }
            if (listMap.Count > 0)
            {
                // Found items are grouped by Key, giving one inner list per distinct Key in order
                // of first appearance; for example, keys K1, K2, K1 give [[K1, K1], [K2]].
                var newTableSet = from table in listMap
                                  group table by table.Key into newTable
                                  select newTable;
                var l = new List<List<TempBoxMapItem>>();
                foreach (var newTable in newTableSet)
                {
                    l.Add(newTable.ToList());
                }
                // ListTempBoxMap is assigned only when at least one channel matched; otherwise it
                // is left untouched.
                cmd.ListTempBoxMap = l;
            }
            //水温
            if (dev.DicOtherDevMap.ContainsKey(OtherDev.type.Water) && dev.DicOtherDevMap[OtherDev.type.Water].Count > 0)
            {
                // For each auxiliary device type that has entries, every channel appends the
                // entries that match its UnitID and ChlID. A channel listed twice appends its
                // entries twice, and a type that is missing or empty leaves its list untouched.
                foreach (var item in listChl)
                {
                    var tmpList = (from table in dev.DicOtherDevMap[OtherDev.type.Water]
                                   where table.UnitID == item.UnitID && table.ChlID == item.ChlID
                                   select table).ToList();
                    cmd.ListWaterMap.AddRange(tmpList);
                }
            }
            //气压
            if (dev.DicOtherDevMap.ContainsKey(OtherDev.type.Pressure) && dev.DicOtherDevMap[OtherDev.type.Pressure].Count > 0)
            {
                foreach (var item in listChl)
                {
                    
                    // Pressure entries are filtered per channel with the same UnitID and ChlID
                    // rule as the water entries.
                    var tmpList = (from table in dev.DicOtherDevMap[OtherDev.type.Pressure]
                                   where table.UnitID == item.UnitID && table.ChlID == item.ChlID
                                   select table).ToList();
                    cmd.ListPressureMap.AddRange(tmpList);
                }
            }
            //温控模式
            if (dev.DicOtherDevMap.ContainsKey(OtherDev.type.TempMode) && dev.DicOtherDevMap[OtherDev.type.TempMode].Count > 0)
            {
                foreach (var item in listChl)
                {

                    // Temperature-mode entries follow the same per-channel filter.
                    var tmpList = (from table in dev.DicOtherDevMap[OtherDev.type.TempMode]
                                   where table.UnitID == item.UnitID && table.ChlID == item.ChlID
                                   select table).ToList();
                    cmd.ListTempModeMap.AddRange(tmpList);
                }
            }
            //三坐标
            if (dev.DicOtherDevMap.ContainsKey(OtherDev.type.HeightGuage) && dev.DicOtherDevMap[OtherDev.type.HeightGuage].Count > 0)
            {
                foreach (var item in listChl)
                {

                    // HeightGuage entries follow the same per-channel filter.
                    var tmpList = (from table in dev.DicOtherDevMap[OtherDev.type.HeightGuage]
                                   where table.UnitID == item.UnitID && table.ChlID == item.ChlID
                                   select table).ToList();
                    cmd.ListHeightGuageMap.AddRange(tmpList);
                }
            }
        }
    }
}
