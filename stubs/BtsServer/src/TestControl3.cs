using System;
using System.Collections.Generic;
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
    /// The change of a paused test's program (Client.SendResetStep / PreResetStep: the new step
    /// packets, the change naming the step to go on at, the special continue that lets it go on;
    /// on a Plus device the step program, CMD_RESET_STEP and the resume) and the devices' global
    /// protection (SendGlobalPrt: a 82-series device's encoded parameters, a Plus device's
    /// TPacketGlobalPrt, which the stand-in keeps and gives back when asked with ProcessType 1). A
    /// change of a channel that is missing or has no paused test, or a program the stand-in cannot
    /// run, gets RESULT_FAILED.
    /// </summary>
    public partial class Handlers
    {
        /// <summary>
        /// The global protection each device was given last (its DataBuf, or its TPacketGlobalPrt
        /// on a Plus device).
        /// </summary>
        private readonly Dictionary<uint, byte[]> _dicGlobalPrt = new Dictionary<uint, byte[]>();

        private readonly Dictionary<uint, TPacketGlobalPrt> _dicGlobalPrtPlus = new Dictionary<uint, TPacketGlobalPrt>();

        private void RegisterTestControl3()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_STEP81_REQUEST, OnSendStep8x);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_STEP82_REQUEST, OnSendStep8x);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_RESETSTEP_REQUEST, OnResetStep);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_RESETSTEP83_REQUEST, OnResetStep);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SPECIAL_CONTINUE_CHL_REQUEST, OnSpecialContinue);
            Register(PacketDefine.CMD_EX, (ushort)PackHead.Command.DEV_PARAM_COMMAND82, OnGlobalPrt);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_RESET_STEP, OnPlusResetStep);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)PacketPlus.Command.SetGlobalPrt, OnPlusGlobalPrt);
        }

        /// <summary>
        /// A step packet of the 81/82-series (a start's or a change's), answered with the series'
        /// proto answer.
        /// </summary>
        private void OnSendStep8x(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendStep80 req = Read<PacketSendStep80>(frame);
            PendingStart pending = Pending(session, req, req.Index == 0);
            pending.Is80 = true;
            pending.Blocks[req.Index] = req.StepData;
            IEnumerable<StartChlInfo> chls = req.ListStartChl.Select(p => StartChlInfo.CreateBuilder().SetUnitID(p.btUnitID).SetChlID((int)p.nChlID).Build());
            IMessage resp;
            CMD_ID_BTSCS code;
            if (req.CmdEx == (ushort)CMD_ID_BTSCS.SEND_STEP81_REQUEST)
            {
                resp = ProtocSetStep81Resp.CreateBuilder().SetPackIndex(req.Index).AddRangeStartChlInfo(chls).Build();
                code = CMD_ID_BTSCS.SEND_STEP81_RESPONSE;
            }
            else
            {
                resp = ProtocSetStep82Resp.CreateBuilder().SetPackIndex(req.Index).AddRangeStartChlInfo(chls).Build();
                code = CMD_ID_BTSCS.SEND_STEP82_RESPONSE;
            }
            session.Send(ProtoResp(code, resp, req.DevType, req.DevID, req.UnitID, Dev(req) != null));
        }

        /// <summary>
        /// The paused test of the channel takes the program sent before, to go on at step nStepID
        /// (0: the program's start step); false when there is no such channel, program or paused
        /// test.
        /// </summary>
        private bool Modify(ChlState chl, PendingStart pending, string strTestName, int nStepID)
        {
            if (chl == null || pending == null || pending.Blocks.Count == 0)
            {
                return false;
            }
            byte[] stepData = pending.Blocks.Values.SelectMany(p => p).ToArray();
            lock (State.Lock)
            {
                TestRun run = State.RunOf(chl);
                try
                {
                    // Without a step named by the change, the program's own start step.
                    if (nStepID <= 0)
                    {
                        nStepID = (int)TPacketStepData.ParseFrom(stepData).StartStepID;
                    }
                    return run != null && run.Modify(MakeTest(chl, stepData, strTestName, string.Empty), nStepID);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is InvalidProtocolBufferException || ex is FormatException)
                {
                    Console.Error.WriteLine("BtsServer: change refused: " + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// The change (80/81/82: SEND_RESETSTEP, answered with PacketSendStepModifyResp; 83/84:
        /// SEND_RESETSTEP83, answered with ProtocModify83Resp).
        /// </summary>
        private void OnResetStep(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendStepModify req = new PacketSendStepModify((CMD_ID_BTSCS)request.CmdEx);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException("PacketSendStepModify: undecodable request");
            }
            ChlState chl = State.LookForChl((DevType.type)req.DevType, req.DevID, req.UnitID, req.ChlID);
            bool bOk = Modify(chl, TakePending(session, req), req.TestName, req.StartStepID);
            if (req.CmdEx == (ushort)CMD_ID_BTSCS.SEND_RESETSTEP83_REQUEST)
            {
                ProtocModify83Resp resp = ProtocModify83Resp.CreateBuilder().SetChlID(req.ChlID).SetGuid(ByteString.CopyFrom(req.Guid)).Build();
                session.Send(ProtoResp(CMD_ID_BTSCS.SEND_RESETSTEP83_RESPONSE, resp, req.DevType, req.DevID, req.UnitID, bOk));
            }
            else
            {
                session.Send(To(new PacketSendStepModifyResp { ChlID = req.ChlID, Guid = req.Guid }, req, Result(bOk)));
            }
        }

        /// <summary>
        /// The special continue: the paused tests of the mask's channels go on (after a change
        /// the step it named, after a move or history continue the step the test was in); CT_Stop
        /// stops them instead.
        /// </summary>
        private void OnSpecialContinue(Session session, RequestFrame request, byte[] frame)
        {
            PacketSpecialContinue req = Read<PacketSpecialContinue>(frame);
            bool bStop = req.ContinueType == PacketSpecialContinue.Type.CT_Stop;
            bool bOk = OnTests(MaskChls(Dev(req), req.UnitID, req.Channel), p => bStop ? State.StopTest(p.Chl) : p.Continue());
            session.Send(To(new PacketSpecialContinueResp { ContinueType = req.ContinueType, Channel = req.Channel, Guid = req.Guid }, req, Result(bOk)));
        }

        /// <summary>
        /// A 82-series device's global protection: kept when it is a device of the stand-in's.
        /// </summary>
        private void OnGlobalPrt(Session session, RequestFrame request, byte[] frame)
        {
            ProtocSetGrobalProtect82 req = ReadProto(frame, ProtocSetGrobalProtect82.DefaultInstance);
            bool bOk = State.LookForDev((byte)req.DevType, (ushort)req.DevID) != null && req.DataBuf.ToByteArray().Length > 0;
            if (bOk)
            {
                lock (_dicGlobalPrt)
                {
                    _dicGlobalPrt[ValueValidate.MakeDevUid((byte)req.DevType, (ushort)req.DevID)] = req.DataBuf.ToByteArray();
                }
            }
            session.Send(ProtoResp(CMD_ID_BTSCS.SEND_GLOBALPRT_RESPONSE, ProtocSetGrobalProtect82Resp.DefaultInstance, req.DevType, req.DevID, 0, bOk));
        }

        private void OnPlusResetStep(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketStepReset reset = TPacketStepReset.ParseFrom(req.ProtoBuf);
            ChlState chl = PlusChls(req, new[] { reset.ChNo })[0];
            bool bOk = Modify(chl, TakePending(session, req), null, 0);
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_RESET_STEP, TRespStepReset.DefaultInstance, bOk));
        }

        /// <summary>
        /// A Plus device's global protection: ProcessType 2 sets it (the values sent are kept),
        /// 1 asks for it; either way the answer carries what the device keeps, with the request's
        /// ProcessType.
        /// </summary>
        private void OnPlusGlobalPrt(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketGlobalPrt prt = TPacketGlobalPrt.ParseFrom(req.ProtoBuf);
            uint uiDevUid = ValueValidate.MakeDevUid(req.DevType, req.DevID);
            bool bOk = State.LookForDev(req.DevType, req.DevID) != null && prt.HasProcessType
                && (prt.ProcessType.Value == 1 || prt.ProcessType.Value == 2);
            TPacketGlobalPrt kept = TPacketGlobalPrt.DefaultInstance;
            if (bOk)
            {
                lock (_dicGlobalPrtPlus)
                {
                    if (prt.ProcessType.Value == 2)
                    {
                        _dicGlobalPrtPlus[uiDevUid] = prt.ToBuilder().ClearProcessType().Build();
                    }
                    _dicGlobalPrtPlus.TryGetValue(uiDevUid, out kept);
                }
            }
            TPacketGlobalPrt answer = (kept ?? TPacketGlobalPrt.DefaultInstance).ToBuilder().SetProcessType(prt.ProcessType).Build();
            TRespGlobalPrt resp = TRespGlobalPrt.CreateBuilder().SetRespGlobalPrt(answer).Build();
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_ALL_STEP, resp, bOk));
        }
    }
}
