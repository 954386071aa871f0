using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BTSCS;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;
using Network;
using Network.App;

namespace BtsServer
{
    /// <summary>
    /// The client's test control (Client.SendStartStep, SendStop, SendStopAll): the start of a
    /// test, sent stage by stage (the step program in blocks, the channel map and barcodes, the
    /// start; on a Plus device the start info, remark, step program, start and its confirmation),
    /// and the stop. Each stage is read with its packet class and answered with its answer's class;
    /// the start runs the program on the channels (TestRun: status, real-time data, bts63 rows and
    /// data file follow) and the stop stops them. A start on a channel the device does not have or
    /// one that runs already, a program the stand-in cannot run, or a stop of a channel that does
    /// not run is answered with RESULT_FAILED.
    /// </summary>
    public partial class Handlers
    {
        /// <summary>
        /// What a start has sent so far, per session and device: the step program's blocks by
        /// index, the barcodes and the test name.
        /// </summary>
        private class PendingStart
        {
            public readonly SortedDictionary<int, byte[]> Blocks = new SortedDictionary<int, byte[]>();
            public readonly Dictionary<string, string> Barcodes = new Dictionary<string, string>();
            public string TestName = string.Empty;
            public bool Is80;

            /// <summary>
            /// An upgrade move's source channel: the start takes its test on (TestControl6).
            /// </summary>
            public ChlState MoveFrom;
        }

        private readonly Dictionary<Tuple<Session, uint>, PendingStart> _dicPendingStart = new Dictionary<Tuple<Session, uint>, PendingStart>();

        private void RegisterTestControl()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_STEP_REQUEST, OnSendStep70);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_STEP78_REQUEST, OnSendStep70);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_STEP79_REQUEST, OnSendStep70);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_STEP80_REQUEST, OnSendStep80);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_MAP_REQUEST, OnSendStartMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_BARCODE_REQUEST, OnSendBarcode);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.START_CHL_REQUEST, OnStartChl);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.STOP_CHL_REQUEST, OnStopChl);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_DEV_INFO, OnPlusStartInfo);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_SET_DB_OPTION, OnPlusRemarkInfo);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_SEND_STEP, OnPlusSendStep);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_SET_DBC_STEP, OnPlusSetStepDbc);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_SEND_START_INFO, OnPlusStart);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_SEND_START_INFO_CONFIRM, OnPlusStartConfirm);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)PacketPlus.Command.StopChl, OnPlusStop);
        }

        private static Tuple<Session, uint> StartKey(Session session, BTSCS.Packet request)
        {
            return Tuple.Create(session, ValueValidate.MakeDevUid(request.DevType, request.DevID));
        }

        /// <summary>
        /// The device's start under way; a new one when bNew (its first stage).
        /// </summary>
        private PendingStart Pending(Session session, BTSCS.Packet request, bool bNew)
        {
            lock (_dicPendingStart)
            {
                Tuple<Session, uint> key = StartKey(session, request);
                PendingStart pending;
                if (bNew || !_dicPendingStart.TryGetValue(key, out pending))
                {
                    pending = new PendingStart();
                    _dicPendingStart[key] = pending;
                }
                return pending;
            }
        }

        private PendingStart TakePending(Session session, BTSCS.Packet request)
        {
            lock (_dicPendingStart)
            {
                Tuple<Session, uint> key = StartKey(session, request);
                PendingStart pending;
                if (_dicPendingStart.TryGetValue(key, out pending))
                {
                    _dicPendingStart.Remove(key);
                }
                return pending;
            }
        }

        private static byte Result(bool bOk)
        {
            return bOk ? PacketDefine.RESULT_NO_ERR : PacketDefine.RESULT_FAILED;
        }

        /// <summary>
        /// The channels of a unit's bit mask (bit n = channel n + 1); null when the device lacks one.
        /// Unit 0 of a Plus device (as the client numbers its channels) names them by number.
        /// </summary>
        private static List<ChlState> MaskChls(DevState dev, byte btUnit, ulong ulMask)
        {
            List<ChlState> list = new List<ChlState>();
            for (int i = 0; i < 64; i++)
            {
                if ((ulMask & (1UL << i)) == 0)
                {
                    continue;
                }
                ChlState chl = btUnit == 0 && dev != null && Common.DevType.IsPlus(dev.DevType)
                    ? PlusChl(dev, (uint)(i + 1))
                    : dev?.ListChl.FirstOrDefault(p => p.UnitID == btUnit && p.ChlID == i + 1);
                if (chl == null)
                {
                    return null;
                }
                list.Add(chl);
            }
            return list;
        }

        private static ChlState PlusChl(DevState dev, uint nChNo)
        {
            return dev?.ListChl.FirstOrDefault(p => PlusChNo(p) == nChNo);
        }

        private static double Number(string str)
        {
            double d;
            return double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>
        /// The test a client's step program makes on a channel: the program (the step protocol's
        /// bytes, read back through Proto.ProtoStep) as the stand-in's steps.
        /// </summary>
        private static TestSettings MakeTest(ChlState chl, byte[] stepData, string strTestName, string strBarcode)
        {
            TPacketStepData proto = TPacketStepData.ParseFrom(stepData);
            Step step = new Step();
            SqlStep sql = new SqlStep { StepData = BitConverter.ToString(proto.ToByteArray()).Replace("-", string.Empty) };
            Proto.ProtoStep.StepFromProto(new List<SqlStep> { sql }, CurrRangeA, Common.DevType.type.BTS8600, step, false);
            TestSettings test = new TestSettings
            {
                Type = chl.DevType.ToString(),
                DevId = chl.DevID,
                Unit = chl.UnitID,
                Chl = chl.ChlID,
                StepName = "client.xml",
                TestName = strTestName ?? string.Empty,
                Creator = "client",
                Barcode = strBarcode ?? string.Empty,
            };
            foreach (StepItem item in step.ListStep)
            {
                test.Steps.Add(new StepSettings
                {
                    Type = item.StepTypee.ToString(),
                    Curr = Number(item.Limit.limitCurr),
                    Volt = Number(item.StepTypee == Common.StepType.type.CC_DChg ? item.Limit.cutoffVolt : item.Limit.limitVolt),
                    CutoffCurr = Number(item.Limit.cutoffCurr),
                    Time = (int)Number(item.Limit.limitTime),
                    RecordTime = (int)Number(item.Prt.recordTime),
                });
            }
            TestRun.MakeStep(test);
            return test;
        }

        /// <summary>
        /// Starts the program on every channel, or on none when one of them is missing, runs a
        /// test already or cannot run the program: the channels' test ids, or null.
        /// </summary>
        private List<uint> StartTests(List<ChlState> listChl, PendingStart pending, Func<ChlState, string> barcode)
        {
            if (listChl == null || listChl.Count == 0 || pending == null || pending.Blocks.Count == 0)
            {
                return null;
            }
            byte[] stepData = pending.Blocks.Values.SelectMany(p => p).ToArray();
            lock (State.Lock)
            {
                List<TestSettings> listTest = new List<TestSettings>();
                foreach (ChlState chl in listChl)
                {
                    if (chl.HasTest)
                    {
                        Console.Error.WriteLine("BtsServer: start refused: {0}-{1}-{2}-{3} runs a test", chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        return null;
                    }
                    try
                    {
                        listTest.Add(MakeTest(chl, stepData, pending.TestName, barcode(chl)));
                    }
                    catch (Exception ex) when (ex is ArgumentException || ex is InvalidProtocolBufferException || ex is FormatException)
                    {
                        Console.Error.WriteLine("BtsServer: start refused: " + ex.Message);
                        return null;
                    }
                }
                return listTest.Select(p => State.StartTest(p).Chl.TestID).ToList();
            }
        }

        private static string BarcodeKey(int nUnit, int nChl)
        {
            return nUnit + "-" + nChl;
        }

        #region binary devices

        /// <summary>
        /// A step packet of a 76/78/79 start; index 0 begins a new start.
        /// </summary>
        private void OnSendStep70(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendStep req = new PacketSendStep((CMD_ID_BTSCS)request.CmdEx);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException("PacketSendStep: undecodable request");
            }
            PendingStart pending = Pending(session, req, req.Index == 0);
            pending.Blocks[req.Index] = req.StepData;
            PacketSendStepResp resp;
            if (req.CmdEx == (ushort)CMD_ID_BTSCS.SEND_STEP78_REQUEST)
            {
                resp = new PacketSendStep78Resp();
            }
            else if (req.CmdEx == (ushort)CMD_ID_BTSCS.SEND_STEP79_REQUEST)
            {
                resp = new PacketSendStep79Resp();
            }
            else
            {
                resp = new PacketSendStep76Resp();
            }
            resp.ChannelID = req.ChannelID;
            resp.Index = req.Index;
            session.Send(To(resp, req, Result(Dev(req) != null)));
        }

        /// <summary>
        /// A step packet of a 80-series start (channels per unit).
        /// </summary>
        private void OnSendStep80(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendStep80 req = Read<PacketSendStep80>(frame);
            PendingStart pending = Pending(session, req, req.Index == 0);
            pending.Is80 = true;
            pending.Blocks[req.Index] = req.StepData;
            session.Send(To(new PacketSendStep80Resp { Index = req.Index, ListStartChl = req.ListStartChl }, req, Result(Dev(req) != null)));
        }

        /// <summary>
        /// The start's channel map: the stand-in's channels map onto themselves (the start checks
        /// the channels).
        /// </summary>
        private void OnSendStartMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendChlMap70 req = Read<PacketSendChlMap70>(frame);
            session.Send(To(new PacketSendChlMap70Resp(), req, Result(Dev(req) != null)));
        }

        private void OnSendBarcode(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendBarcode req = Read<PacketSendBarcode>(frame);
            PendingStart pending = Pending(session, req, false);
            foreach (PacketSendBarcode.ChlBarcode b in req.ListBarcode)
            {
                pending.Barcodes[BarcodeKey(b.UnitID, b.ChlID)] = b.Barcode;
            }
            session.Send(To(new PacketSendBarcodeResp(), req, Result(Dev(req) != null)));
        }

        /// <summary>
        /// The start: the program sent before runs on the channels (the unit's mask, or the
        /// per-unit list). A 80-series start is answered with 0x80BD, the others with
        /// START_CHL_RESPONSE; then the test ids of each unit's channels (0x8079).
        /// </summary>
        private void OnStartChl(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendStart req = Read<PacketSendStart>(frame);
            PendingStart pending = TakePending(session, req);
            DevState dev = Dev(req);
            List<ChlState> listChl = new List<ChlState>();
            if (req.ListStartChl.Count > 0)
            {
                foreach (PacketSendStep80.StartChl s in req.ListStartChl)
                {
                    List<ChlState> list = MaskChls(dev, s.btUnitID, s.nChlID);
                    listChl = list == null || listChl == null ? null : listChl.Concat(list).ToList();
                }
            }
            else
            {
                listChl = MaskChls(dev, req.UnitID, req.ChannelID);
            }
            if (pending != null && !string.IsNullOrEmpty(req.TestName))
            {
                pending.TestName = req.TestName;
            }
            List<uint> listTestID = StartTests(listChl, pending, c =>
            {
                string str;
                return pending.Barcodes.TryGetValue(BarcodeKey(c.UnitID, c.ChlID), out str) ? str : string.Empty;
            });
            byte btResult = Result(listTestID != null);
            if (pending != null && pending.Is80)
            {
                session.Send(To(new PacketSendStart80Resp { Guid = req.Guid }, req, btResult));
            }
            else
            {
                session.Send(To(new PacketSendStart70Resp { ChannelID = req.ChannelID, Guid = req.Guid }, req, btResult));
            }
            if (listTestID == null)
            {
                return;
            }
            for (int i = 0; i < listChl.Count;)
            {
                byte btUnit = listChl[i].UnitID;
                PacketSendTestIDResp ids = To(new PacketSendTestIDResp { Guid = req.Guid }, req);
                ids.UnitID = btUnit;
                for (; i < listChl.Count && listChl[i].UnitID == btUnit; i++)
                {
                    ids.ListTestID.Add(new PacketSendTestIDResp.ChlTestID { ChlID = (ushort)listChl[i].ChlID, TestID = listTestID[i] });
                }
                session.Send(ids);
            }
        }

        /// <summary>
        /// Stops the unit's channels of the mask; ChannelID 0 stops every channel of the device
        /// with a test (UnitID 253: not the paused ones). Failed when a channel is missing or none
        /// of them has a test.
        /// </summary>
        private void OnStopChl(Session session, RequestFrame request, byte[] frame)
        {
            PacketStop req = Read<PacketStop>(frame);
            DevState dev = Dev(req);
            List<ChlState> listChl;
            lock (State.Lock)
            {
                listChl = req.ChannelID == 0
                    ? dev?.ListChl.Where(p => p.State == ChlRunState.Running || (p.State == ChlRunState.Paused && req.UnitID != 253)).ToList()
                    : MaskChls(dev, req.UnitID, req.ChannelID);
            }
            bool bOk = listChl != null && listChl.Count(p => State.StopTest(p)) > 0;
            session.Send(To(new PacketStopResp { ChannelID = req.ChannelID }, req, Result(bOk)));
        }

        #endregion

        #region Plus devices

        private static PacketPlusResp PlusResp(PacketPlus req, NDCPlusApp.CommandConstPlus code, ProtoInterface proto, bool bOk)
        {
            return new PacketPlusResp((ushort)code, proto)
            {
                DevType = req.DevType,
                DevID = req.DevID,
                Result = Result(bOk),
                ResultEx = Result(bOk),
            };
        }

        /// <summary>
        /// The start info (first stage of a Plus start): the stand-in keeps no step programs, so
        /// it answers that the program is not on the device yet.
        /// </summary>
        private void OnPlusStartInfo(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketStartInfo info = TPacketStartInfo.ParseFrom(req.ProtoBuf);
            Pending(session, req, true);
            TRespStartInfo.Builder resp = TRespStartInfo.CreateBuilder();
            foreach (TStartChlStep s in info.ChAndStepList)
            {
                resp.AddChAndStep(s.ToBuilder().SetIsExist(0).Build());
            }
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_DEV_INFO, resp.Build(), State.LookForDev(req.DevType, req.DevID) != null));
        }

        private void OnPlusRemarkInfo(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketRemarkInfo info = TPacketRemarkInfo.ParseFrom(req.ProtoBuf);
            Pending(session, req, false).TestName = info.TestName;
            TRespRemarkInfo resp = TRespRemarkInfo.CreateBuilder().SetGuid(info.Guid).Build();
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SET_DB_OPTION, resp, true));
        }

        private void OnPlusSendStep(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketSendStep step = TPacketSendStep.ParseFrom(req.ProtoBuf);
            PendingStart pending = Pending(session, req, false);
            pending.Blocks.Clear();
            pending.Blocks[0] = step.StepData.ToByteArray();
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_STEP, TRespStepData.DefaultInstance, true));
        }

        /// <summary>
        /// The program's DBC definitions: the simulated cell has no bus to send them on.
        /// </summary>
        private void OnPlusSetStepDbc(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketSetDbc.ParseFrom(req.ProtoBuf);
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SET_DBC_STEP, TRespSetStepDBC.DefaultInstance, true));
        }

        /// <summary>
        /// The start: the program runs on the channels of the start info; the answer carries the
        /// (first channel's) test id the confirmation sends back.
        /// </summary>
        private void OnPlusStart(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketStartInfo info = TPacketStartInfo.ParseFrom(req.ProtoBuf);
            PendingStart pending = TakePending(session, req);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            List<ChlState> listChl = new List<ChlState>();
            Dictionary<uint, string> dicBarcode = new Dictionary<uint, string>();
            foreach (TStartChl s in info.ChAndStepList.SelectMany(p => p.ChsList))
            {
                ChlState chl = PlusChl(dev, s.ChNo);
                listChl = chl == null || listChl == null ? null : listChl.Concat(new[] { chl }).ToList();
                dicBarcode[s.ChNo] = s.Barcode.ToStringUtf8();
            }
            List<uint> listTestID = StartTests(listChl, pending, c => dicBarcode[PlusChNo(c)]);
            TRespStart resp = TRespStart.CreateBuilder().SetTestId(listTestID == null ? 0 : listTestID[0]).Build();
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_START_INFO, resp, listTestID != null));
        }

        /// <summary>
        /// The confirmation of a start: done when a test of that id runs on the device.
        /// </summary>
        private void OnPlusStartConfirm(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketStartConfirm confirm = TPacketStartConfirm.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            bool bOk;
            lock (State.Lock)
            {
                bOk = dev != null && dev.ListChl.Any(p => p.HasTest && p.TestID == confirm.TestId);
            }
            TRespStartConfirm resp = TRespStartConfirm.CreateBuilder().SetTestId(confirm.TestId).Build();
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_START_INFO_CONFIRM, resp, bOk));
        }

        /// <summary>
        /// Stops the channels (a channel without a test stays stopped: a move stops its target
        /// first); failed when one is missing.
        /// </summary>
        private void OnPlusStop(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketStop stop = TPacketStop.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            List<ChlState> listChl = stop.ChNoList.Select(p => PlusChl(dev, p)).ToList();
            bool bOk = listChl.Count > 0 && listChl.All(p => p != null);
            if (bOk)
            {
                listChl.ForEach(p => State.StopTest(p));
            }
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_STOP, TRespStop.DefaultInstance, bOk));
        }

        #endregion
    }
}
