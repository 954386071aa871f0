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
    /// A test taken onto another channel (Client.SendMoveChl: on a binary device the stop, the
    /// map's copy, the map and the special continue; on a Plus device the target's stop, CMD_MOVE,
    /// the device information and the resume) and a history test continued on a channel
    /// (SendHisContinue83: the start's step packets, map and barcodes, the history continue and the
    /// special continue; SendHisContinue on a Plus device: the step program, CMD_SEND_HIS_CONTINUE
    /// and the resume); SendUpgradeMovePlus is the Plus move after the step program, with it. The test goes on paused on the new channel at the step it was in
    /// (ServerState.MoveTest) until the continue that ends the command lets it run (CT_Stop: stop).
    /// A channel that is missing, a source without a test or a target that has one gets
    /// RESULT_FAILED.
    /// </summary>
    public partial class Handlers
    {
        private void RegisterTestControl4()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.COPY_OR_MOVE_MAP_TODB_REQUEST, OnCopyMoveMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.CHL_CTRL_REQUEST_EX_HIS, OnHisContinue83);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_MOVE, OnPlusMove);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_SEND_HIS_CONTINUE, OnPlusHisContinue);
        }

        /// <summary>
        /// The channel of a device, by unit and channel on a binary device, by number on a Plus one.
        /// </summary>
        private ChlState AnyChl(byte btDevType, ushort sDevID, byte btUnitID, int nChlID)
        {
            if (DevType.IsPlus(btDevType))
            {
                return PlusChl(State.LookForDev(btDevType, sDevID), (uint)nChlID);
            }
            return State.LookForChl((DevType.type)btDevType, sDevID, btUnitID, nChlID);
        }

        private bool MoveTest(ChlState chlFrom, ChlState chlTo, uint nTestID, TestSettings program)
        {
            return chlFrom != null && chlTo != null && State.MoveTest(chlFrom, chlTo, nTestID, program) != null;
        }

        /// <summary>
        /// The program a start-like command sent before (its step packets), as the steps of a test
        /// on the channel; null when none was sent.
        /// </summary>
        private static TestSettings SentProgram(ChlState chl, PendingStart pending)
        {
            if (chl == null || pending == null || pending.Blocks.Count == 0)
            {
                return null;
            }
            return MakeTest(chl, pending.Blocks.Values.SelectMany(p => p).ToArray(), pending.TestName, string.Empty);
        }

        private void OnCopyMoveMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendMoveMap req = Read<PacketSendMoveMap>(frame);
            bool bOk = MoveTest(AnyChl(req.FromDevType, req.FromDevID, req.FromUnitID, req.FromChlID),
                AnyChl(req.ToDevType, req.ToDevID, req.ToUnitID, req.ToChlID), 0, null);
            session.Send(To(new PacketSendCopyMoveMapResp { Guid = req.Guid }, req, Result(bOk)));
        }

        /// <summary>
        /// The history continue of a 83-series device: the history channel's test (of HisTestID)
        /// goes on on the channel with the program sent before; the answer gives the new test id.
        /// </summary>
        private void OnHisContinue83(Session session, RequestFrame request, byte[] frame)
        {
            PacketHisContinue83 req = Read<PacketHisContinue83>(frame);
            ChlState chl = AnyChl(req.DevType, req.DevID, req.UnitID, req.ChlID);
            ChlState his = AnyChl(req.HisDevType, req.HisDevID, req.HisUnitID, req.HisChlID);
            bool bOk;
            try
            {
                bOk = MoveTest(his, chl, req.HisTestID, SentProgram(chl, TakePending(session, req)));
            }
            catch (Exception ex) when (ex is ArgumentException || ex is InvalidProtocolBufferException || ex is FormatException)
            {
                Console.Error.WriteLine("BtsServer: history continue refused: " + ex.Message);
                bOk = false;
            }
            ProtocHisContinueMapResp resp = ProtocHisContinueMapResp.CreateBuilder().SetTestID(bOk ? chl.TestID : 0).Build();
            session.Send(ProtoResp(CMD_ID_BTSCS.CHL_CTRL_RESPONSE_EX_HIS, resp, req.DevType, req.DevID, req.UnitID, bOk));
        }

        private void OnPlusMove(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketMove move = TPacketMove.ParseFrom(req.ProtoBuf);
            // An upgrade move sent the program first: the test goes on with it.
            ChlState chlTo = PlusChls(req, new[] { move.ChNo })[0];
            bool bOk;
            try
            {
                bOk = MoveTest(AnyChl((byte)move.FromDevType, (ushort)move.FromDevID, 0, (int)move.FromChNo),
                    chlTo, 0, SentProgram(chlTo, TakePending(session, req)));
            }
            catch (Exception ex) when (ex is ArgumentException || ex is InvalidProtocolBufferException || ex is FormatException)
            {
                Console.Error.WriteLine("BtsServer: move refused: " + ex.Message);
                bOk = false;
            }
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_MOVE, TRespMove.DefaultInstance, bOk));
        }

        private void OnPlusHisContinue(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketHisContinue his = TPacketHisContinue.ParseFrom(req.ProtoBuf);
            ChlState chl = PlusChls(req, new[] { his.ChNo })[0];
            ChlState chlHis = his.HisDevType == 0 ? chl : AnyChl((byte)his.HisDevType, (ushort)his.HisDevID, 0, (int)his.HisChNo);
            bool bOk;
            try
            {
                bOk = MoveTest(chlHis, chl, his.HisTestId, SentProgram(chl, TakePending(session, req)));
            }
            catch (Exception ex) when (ex is ArgumentException || ex is InvalidProtocolBufferException || ex is FormatException)
            {
                Console.Error.WriteLine("BtsServer: history continue refused: " + ex.Message);
                bOk = false;
            }
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_HIS_CONTINUE, TRespESFileInfo.DefaultInstance, bOk));
        }
    }
}
