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
    /// The 83-series start (SendStart83: the step packets, map and barcodes TestControl answers,
    /// SEND_START83 answered with ProtocStart83Resp giving each channel's test id, then the start
    /// confirmation answered with ProtocStartConfirmResp; the 82 start's confirmation too) and the
    /// upgrade move that goes the same way (SendUpgradeMove: MOVE_MAP_TODB names the channel whose
    /// test the start then takes on, paused until the special continue). A start or confirmation of
    /// a channel that is missing or runs already, or of a test that does not run, gets
    /// RESULT_FAILED.
    /// </summary>
    public partial class Handlers
    {
        private void RegisterTestControl6()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_START83_REQUEST, OnStart83);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.INSTRUCTIONS_CONFIRMATION_REQUEST, OnStartConfirm);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.MOVE_MAP_TODB_REQUEST, OnUpgradeMoveMap);
        }

        private void OnStart83(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendStart req = new PacketSendStart((CMD_ID_BTSCS)request.CmdEx);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException("PacketSendStart: undecodable request");
            }
            PendingStart pending = TakePending(session, req);
            DevState dev = Dev(req);
            List<ChlState> listChl = new List<ChlState>();
            foreach (PacketSendStep80.StartChl s in req.ListStartChl)
            {
                List<ChlState> list = MaskChls(dev, s.btUnitID, s.nChlID);
                listChl = list == null || listChl == null ? null : listChl.Concat(list).ToList();
            }
            if (pending != null && !string.IsNullOrEmpty(req.TestName))
            {
                pending.TestName = req.TestName;
            }
            List<uint> listTestID;
            if (pending != null && pending.MoveFrom != null)
            {
                // An upgrade move: the one target channel takes the source's test on.
                bool bMoved = listChl != null && listChl.Count == 1 && MoveTest(pending.MoveFrom, listChl[0], 0, SentProgram(listChl[0], pending));
                listTestID = bMoved ? new List<uint> { listChl[0].TestID } : null;
            }
            else
            {
                listTestID = StartTests(listChl, pending, c =>
                {
                    string str;
                    return pending.Barcodes.TryGetValue(BarcodeKey(c.UnitID, c.ChlID), out str) ? str : string.Empty;
                });
            }
            ProtocStart83Resp.Builder resp = ProtocStart83Resp.CreateBuilder().SetGuid(ByteString.CopyFrom(req.Guid));
            for (int i = 0; listTestID != null && i < listChl.Count; i++)
            {
                resp.AddStartChlInfo(StartChlInfo.CreateBuilder().SetUnitID(listChl[i].UnitID).SetChlID(listChl[i].ChlID).SetTestID(listTestID[i]));
            }
            session.Send(ProtoResp(CMD_ID_BTSCS.SEND_START83_RESPONSE, resp.Build(), req.DevType, req.DevID, req.UnitID, listTestID != null));
        }

        /// <summary>
        /// The confirmation: done when each channel has a test (of the test id, when one is given).
        /// </summary>
        private void OnStartConfirm(Session session, RequestFrame request, byte[] frame)
        {
            PacketStartConfirm req = Read<PacketStartConfirm>(frame);
            DevState dev = Dev(req);
            bool bOk;
            lock (State.Lock)
            {
                bOk = dev != null && req.ListTest.Count > 0 && req.ListTest.All(t =>
                {
                    ChlState chl = dev.ListChl.FirstOrDefault(p => p.UnitID == t.UnitID && p.ChlID == t.ChlID);
                    return chl != null && chl.HasTest && (t.TestID == 0 || chl.TestID == t.TestID);
                });
            }
            ProtocStartConfirmResp.Builder resp = ProtocStartConfirmResp.CreateBuilder().SetGuid(ByteString.CopyFrom(req.Guid));
            foreach (PacketStartConfirm.ConfirmTest t in req.ListTest)
            {
                resp.AddChls(ConfirmChl.CreateBuilder().SetUnitID(t.UnitID).SetChlID(t.ChlID));
            }
            session.Send(ProtoResp(CMD_ID_BTSCS.INSTRUCTIONS_CONFIRMATION_RESPONSE, resp.Build(), req.DevType, req.DevID, req.UnitID, bOk));
        }

        /// <summary>
        /// An upgrade move's map: the source (a channel with a test, or whose last test ended) and
        /// the target (a channel without one) are kept for the start that follows.
        /// </summary>
        private void OnUpgradeMoveMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketSendMoveMap req = new PacketSendMoveMap(CMD_ID_BTSCS.MOVE_MAP_TODB_REQUEST);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException("PacketSendMoveMap: undecodable request");
            }
            ChlState chlFrom = AnyChl(req.FromDevType, req.FromDevID, req.FromUnitID, req.FromChlID);
            ChlState chlTo = AnyChl(req.ToDevType, req.ToDevID, req.ToUnitID, req.ToChlID);
            bool bOk;
            lock (State.Lock)
            {
                bOk = chlFrom != null && chlTo != null && chlFrom.TestID != 0 && (chlTo == chlFrom || !chlTo.HasTest);
            }
            if (bOk)
            {
                Pending(session, req, false).MoveFrom = chlFrom;
            }
            session.Send(To(new PacketSendMoveMapResp { Guid = req.Guid }, req, Result(bOk)));
        }
    }
}
