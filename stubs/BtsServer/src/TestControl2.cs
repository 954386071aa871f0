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
    /// The client's control of a test under way (Client.SendContinue, SendJump, SendChlCtrl,
    /// SendReservePause, SendGetReservePause, SendResetChlStatus / SendClearFlag), on the binary
    /// devices (a unit's channel mask; proto bodies for the control code, the 83 jump and the
    /// reserved pause) and on the Plus devices (channel numbers). A test is paused by the control
    /// code WT_PAUSE or by its reserved pause (the step of a cycle it pauses on entering); continue
    /// lets it go on with the same step, a jump at the start of another step. A channel the device
    /// does not have, or none the call can act on (no test, not paused, no such step), gets
    /// RESULT_FAILED.
    /// </summary>
    public partial class Handlers
    {
        private void RegisterTestControl2()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.CONTINUE_CHL_REQUEST, OnContinue);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_JUMP_REQUEST, OnJump);
            Register(PacketDefine.CMD_EX, (ushort)PackHead.Command.DEV_JUMP_STEP_COMMAND80, OnJump83);
            Register(PacketDefine.CMD_EX, (ushort)PackHead.Command.REQUEST_CTRL_CHANNEL, OnChlCtrl);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.RESET_CHL_TEST_REQUEST, OnResetChlStatus);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.RESERVE_PAUSE_REQUEST, OnReservePause);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_RESERVE_PAUSE_REQUEST, OnGetReservePause);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)PacketPlus.Command.ConinueChl, OnPlusContinue);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)TCmd.eBtsPlusChl85Jump, OnPlusJump);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)TCmd.eBtsPlusChl85Capacity, OnPlusClear);
            Register(PacketDefine.CMD_PLUS_EX, PacketPlus.ProtoCmd.CmdReservePause, OnPlusReservePause);
            Register(PacketDefine.CMD_PLUS_EX, PacketPlus.ProtoCmd.CmdReservePauseGet, OnPlusGetReservePause);
        }

        /// <summary>
        /// Acts on the test of each channel; true when every channel is known and the act
        /// succeeded on at least one of them.
        /// </summary>
        private bool OnTests(List<ChlState> listChl, Func<TestRun, bool> act)
        {
            if (listChl == null || listChl.Count == 0 || listChl.Any(p => p == null))
            {
                return false;
            }
            lock (State.Lock)
            {
                int nDone = 0;
                foreach (ChlState chl in listChl)
                {
                    TestRun run = State.RunOf(chl);
                    if (run != null && act(run))
                    {
                        nDone++;
                    }
                }
                return nDone > 0;
            }
        }

        /// <summary>
        /// Clears the channels' test state (WT_STOP again); a paused test is ended first, a running
        /// one refuses the whole call.
        /// </summary>
        private bool ResetChls(List<ChlState> listChl)
        {
            if (listChl == null || listChl.Count == 0 || listChl.Any(p => p == null))
            {
                return false;
            }
            lock (State.Lock)
            {
                if (listChl.Any(p => p.State == ChlRunState.Running))
                {
                    return false;
                }
                foreach (ChlState chl in listChl)
                {
                    if (chl.State == ChlRunState.Paused)
                    {
                        State.StopTest(chl);
                    }
                    chl.State = ChlRunState.Idle;
                    chl.Curr = 0;
                    chl.Cycle = chl.StepID = 0;
                    chl.StepType = Common.StepType.type.Rest;
                    chl.StepTime = chl.TotalTime = 0;
                    chl.CCap = chl.DCap = chl.CEng = chl.DEng = 0;
                    chl.TotalCCap = chl.TotalDCap = chl.TotalCEng = chl.TotalDEng = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// A proto answer to the device of a proto request (its head names none; the message does).
        /// </summary>
        private static PacketProtoResp ProtoResp(CMD_ID_BTSCS code, IMessage proto, int nDevType, int nDevID, int nUnitID, bool bOk)
        {
            return new PacketProtoResp((ushort)code, proto)
            {
                DevType = (byte)nDevType,
                DevID = (ushort)nDevID,
                UnitID = (byte)nUnitID,
                Result = Result(bOk),
            };
        }

        private static T ReadProto<T>(byte[] frame, T defaultInstance) where T : class, IMessage
        {
            PacketProto req = new PacketProto(0, defaultInstance);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException(typeof(T).Name + ": undecodable request");
            }
            return (T)req.Proto;
        }

        #region binary devices

        private void OnContinue(Session session, RequestFrame request, byte[] frame)
        {
            PacketContinue req = Read<PacketContinue>(frame);
            bool bOk = OnTests(MaskChls(Dev(req), req.UnitID, req.ChannelID), p => p.Continue());
            session.Send(To(new PacketContinueResp { ChannelID = req.ChannelID }, req, Result(bOk)));
        }

        private void OnJump(Session session, RequestFrame request, byte[] frame)
        {
            PacketJump req = Read<PacketJump>(frame);
            bool bOk = OnTests(MaskChls(Dev(req), req.UnitID, req.ChannelID), p => p.Jump(req.StepID));
            session.Send(To(new PacketJumpResp { ChannelID = req.ChannelID }, req, Result(bOk)));
        }

        private void OnJump83(Session session, RequestFrame request, byte[] frame)
        {
            ProtocJump83 req = ReadProto(frame, ProtocJump83.DefaultInstance);
            DevState dev = State.LookForDev((byte)req.DevType, (ushort)req.DevID);
#pragma warning disable 612
            int nStepID = req.StepID;
#pragma warning restore 612
            bool bOk = OnTests(MaskChls(dev, (byte)req.UnitID, (ulong)req.Channel), p => p.Jump(nStepID));
            ProtocJump83Resp resp = ProtocJump83Resp.CreateBuilder().SetChannel(req.Channel).Build();
            session.Send(ProtoResp(CMD_ID_BTSCS.SEND_JUMP83_RESPONSE, resp, req.DevType, req.DevID, req.UnitID, bOk));
        }

        /// <summary>
        /// A channel's control code (any device type), the work type it is to take: WT_PAUSE pauses its test, WT_CHG
        /// lets a paused one go on, WT_STOP stops it; other codes are refused.
        /// </summary>
        private void OnChlCtrl(Session session, RequestFrame request, byte[] frame)
        {
            ProtocSendChlCtrl req = ReadProto(frame, ProtocSendChlCtrl.DefaultInstance);
            // A Plus device's channel goes by its number.
            ChlState chl = DevType.IsPlus((byte)req.DevType)
                ? PlusChl(State.LookForDev((byte)req.DevType, (ushort)req.DevID), (uint)req.ChlID)
                : State.LookForChl((DevType.type)req.DevType, (ushort)req.DevID, (byte)req.UnitID, req.ChlID);
            List<ChlState> listChl = new List<ChlState> { chl };
            bool bOk;
            switch ((WorkType.type)req.CtrlType)
            {
                case WorkType.type.WT_PAUSE:
                    bOk = OnTests(listChl, p => p.Pause());
                    break;
                case WorkType.type.WT_CHG:
                    bOk = OnTests(listChl, p => p.Continue());
                    break;
                case WorkType.type.WT_STOP:
                    bOk = chl != null && State.StopTest(chl);
                    break;
                default:
                    bOk = false;
                    break;
            }
            session.Send(ProtoResp(CMD_ID_BTSCS.CHL_CTRL_RESPONSE, ProtocSendChlCtrlResp.DefaultInstance, req.DevType, req.DevID, req.UnitID, bOk));
        }

        private void OnResetChlStatus(Session session, RequestFrame request, byte[] frame)
        {
            PacketResetChlStatus req = Read<PacketResetChlStatus>(frame);
            bool bOk = ResetChls(MaskChls(Dev(req), req.UnitID, req.ChannelID));
            session.Send(To(new PacketResetChlStatusResp { ChannelID = req.ChannelID }, req, Result(bOk)));
        }

        /// <summary>
        /// Sets (its first step of a cycle) or cancels the reserved pause of the tests on the
        /// units' channels.
        /// </summary>
        private bool SetReserve(List<ChlState> listChl, bool bSet, uint nCycle, uint nStep)
        {
            if (bSet && nStep == 0)
            {
                return false;
            }
            return OnTests(listChl, p =>
            {
                p.Chl.ReserveCycle = bSet ? nCycle : 0;
                p.Chl.ReserveStep = bSet ? nStep : 0;
                return true;
            });
        }

        private void OnReservePause(Session session, RequestFrame request, byte[] frame)
        {
            ProtocReserveStop82 req = ReadProto(frame, ProtocReserveStop82.DefaultInstance);
            DevState dev = State.LookForDev((byte)req.DevType, (ushort)req.DevID);
            ReservePause pause = new ReservePause();
            bool bOk = pause.Decode(req.ReserveStopBuf.ToByteArray()) > 0;
            List<ChlState> listChl = new List<ChlState>();
            foreach (UnitChl64Info unit in req.UnitChlList)
            {
                List<ChlState> list = MaskChls(dev, (byte)unit.UnitID, (ulong)unit.ChlID);
                listChl = list == null || listChl == null ? null : listChl.Concat(list).ToList();
            }
            ReservePause.ReservePauseStepOrCycle at = pause.ListReserveStepOrCycle.FirstOrDefault();
            bool bSet = req.ReserveStopOpType == (int)ReservePause.Action.Set;
            bOk = bOk && SetReserve(listChl, bSet, at?.CycleID ?? 0, at?.StepID ?? 0);
            session.Send(ProtoResp(CMD_ID_BTSCS.RESERVE_PAUSE_RESPONSE, ProtocReserveStop82Resp.DefaultInstance, req.DevType, req.DevID, 0, bOk));
        }

        /// <summary>
        /// The query of a channel's reserved pause: done when its test has one set.
        /// </summary>
        private void OnGetReservePause(Session session, RequestFrame request, byte[] frame)
        {
            ProtocGetReserveStop82 req = ReadProto(frame, ProtocGetReserveStop82.DefaultInstance);
            ChlState chl = State.LookForChl((DevType.type)req.DevType, (ushort)req.DevID, (byte)req.UnitID, req.ChannelID);
            bool bOk;
            lock (State.Lock)
            {
                bOk = chl != null && chl.HasTest && chl.ReserveStep != 0;
            }
            session.Send(ProtoResp(CMD_ID_BTSCS.GET_RESERVE_PAUSE_RESPONSE, ProtocGetReserveStop82Resp.DefaultInstance, req.DevType, req.DevID, req.UnitID, bOk));
        }

        #endregion

        #region Plus devices

        private List<ChlState> PlusChls(PacketPlus req, IEnumerable<uint> listChNo)
        {
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            return listChNo.Select(p => PlusChl(dev, p)).ToList();
        }

        private void OnPlusContinue(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketResume resume = TPacketResume.ParseFrom(req.ProtoBuf);
            bool bOk = OnTests(PlusChls(req, resume.ChNoList), p => p.Continue());
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_CONTINUE, TRespResume.DefaultInstance, bOk));
        }

        /// <summary>
        /// A jump to the first step of the list (the others are sub-steps of it).
        /// </summary>
        private void OnPlusJump(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketJump jump = TPacketJump.ParseFrom(req.ProtoBuf);
            bool bOk = jump.StepNoCount > 0 && OnTests(PlusChls(req, jump.ChNoList), p => p.Jump((int)jump.StepNoList[0]));
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_JUMP, TRespJump.DefaultInstance, bOk));
        }

        private void OnPlusClear(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketClear clear = TPacketClear.ParseFrom(req.ProtoBuf);
            bool bOk = ResetChls(PlusChls(req, clear.ChNoList));
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_CLEAR_STEP, TRespClear.DefaultInstance, bOk));
        }

        /// <summary>
        /// Operation 1 sets the reserved pause, 2 cancels it.
        /// </summary>
        private void OnPlusReservePause(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketReserveSet set = TPacketReserveSet.ParseFrom(req.ProtoBuf);
            bool bOk = (set.Operation == 1 || set.Operation == 2)
                && SetReserve(PlusChls(req, set.ChNoList), set.Operation == 1, set.StepReserve.CycleNo, set.StepReserve.StepNo);
            TRespReserveSet resp = TRespReserveSet.CreateBuilder().SetOperation(set.Operation).Build();
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_RESERVE_PAUSE, resp, bOk));
        }

        private void OnPlusGetReservePause(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketReserveGet get = TPacketReserveGet.ParseFrom(req.ProtoBuf);
            ChlState chl = PlusChls(req, new[] { get.ChNo })[0];
            bool bOk;
            lock (State.Lock)
            {
                bOk = chl != null && chl.HasTest && chl.ReserveStep != 0;
            }
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_GET_RESERVE_PAUSE, TRespReserveGet.DefaultInstance, bOk));
        }

        #endregion
    }
}
