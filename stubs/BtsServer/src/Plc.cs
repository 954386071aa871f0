using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using Network;

namespace BtsServer
{
    /// <summary>
    /// A device's formation PLC (its jigs, 工装) and press beds (their floors), as the settings'
    /// Plc gives their number (0: the device has none, and these commands are refused), and its
    /// external devices' controls. The formation commands (GET_FORMING_RESULT: formation result,
    /// tray put, preset values, press control) set a jig's state; the bed commands
    /// (SEND_BED_OPEN_CLOSE, the bed control) a floor's. After each the PLC's status is pushed:
    /// PLC_STATUS82 for a jig (the PLC type, connected, the jig's results, AllNG, StepFinish for a
    /// tray put, Param1 the jig, Param2 the control type), BON_STATUS81 for the beds (BonStatus: 4
    /// bits a floor from bit 4 * floor: open, high vacuum, low vacuum, positive pressure).
    /// </summary>
    public partial class Handlers
    {
        private class JigState
        {
            public int PlcType;
            public int AllNg;
            public bool TrayDone;
            public int CtrlType;
            public List<int> Results = new List<int>();
        }

        private readonly Dictionary<Tuple<DevState, int>, JigState> _dicJig = new Dictionary<Tuple<DevState, int>, JigState>();
        private readonly Dictionary<DevState, ulong> _dicBonStatus = new Dictionary<DevState, ulong>();

        private void RegisterPlc()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_FORMING_RESULT_REQUEST, OnFormationResult);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_BED_OPEN_CLOSE_REQUEST, OnBedOpenClose);
            Register(PacketDefine.CMD_EX, 200, OnBedCtrl);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_OTHERDEV_CTRL_REQUEST, OnOtherDevCtrl);
        }

        /// <summary>
        /// The formation commands, told apart as the client sends them: a tray put has no results
        /// and AllNg its finish flag; a press control or preset carries values.
        /// </summary>
        private void OnFormationResult(Session session, RequestFrame request, byte[] frame)
        {
            ProtocPLCFormationResult proto = ReadProto(request, frame, ProtocPLCFormationResult.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            bool bOk = dev != null && proto.ZWJInteralJigID >= 1 && proto.ZWJInteralJigID <= dev.Plc;
            JigState jig = null;
            if (bOk)
            {
                lock (State.Lock)
                {
                    Tuple<DevState, int> key = Tuple.Create(dev, proto.ZWJInteralJigID);
                    if (!_dicJig.TryGetValue(key, out jig))
                    {
                        jig = new JigState();
                        _dicJig[key] = jig;
                    }
                    jig.PlcType = proto.PLCDeviceType;
                    if (proto.FormationResultCount == 0 && proto.FormationResultEx.ToByteArray().Length == 0)
                    {
                        jig.TrayDone = proto.AllNg != 0;
                    }
                    else
                    {
                        jig.AllNg = proto.AllNg;
                        jig.Results = proto.FormationResultList.ToList();
                        jig.Results.AddRange(proto.FormationResultEx.ToByteArray().Select(p => (int)p));
                    }
                }
            }
            Console.WriteLine("BtsServer: {0}: PLC {1}-{2} jig {3} type {4}: {5}", session.Peer, (DevType.type)proto.DevType, proto.DevID,
                proto.ZWJInteralJigID, proto.PLCDeviceType, bOk ? "kept" : "refused");
            PacketProtoResp resp = new PacketProtoResp((ushort)CMD_ID_BTSCS.GET_FORMING_RESULT_RESPONSE, ProtocPLCFormationResultResp.DefaultInstance)
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = Ok(bOk),
            };
            session.Send(resp);
            if (jig != null)
            {
                ProtocPLCStatus.Builder status = ProtocPLCStatus.CreateBuilder()
                    .SetPLCDeviceType(jig.PlcType)
                    .SetConnectStatus(1)
                    .SetAllNG(jig.AllNg)
                    .SetStepFinish(jig.TrayDone ? 1 : 0)
                    .SetParam1(proto.ZWJInteralJigID);
                status.AddRangePLCStatus(jig.Results);
                session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.PLC_STATUS82_RESPONSE, status.Build())
                {
                    DevType = (byte)proto.DevType,
                    DevID = (ushort)proto.DevID,
                });
            }
        }

        /// <summary>
        /// Sets (or clears) bit nBit of the floor's four, refused for a floor the PLC lacks; the
        /// beds' status is pushed after.
        /// </summary>
        private bool SetFloor(Session session, DevState dev, int nFloor, int nBit, bool bOn)
        {
            if (dev == null || nFloor < 1 || nFloor > dev.Plc)
            {
                return false;
            }
            ulong ulStatus;
            lock (State.Lock)
            {
                _dicBonStatus.TryGetValue(dev, out ulStatus);
                ulong ulBit = 1UL << (4 * nFloor + nBit);
                ulStatus = bOn ? ulStatus | ulBit : ulStatus & ~ulBit;
                _dicBonStatus[dev] = ulStatus;
            }
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.BON_STATUS81_RESPONSE, ProtocBonStatus81.CreateBuilder().SetBonStatus(ulStatus).Build())
            {
                DevType = (byte)dev.DevType,
                DevID = dev.DevID,
            });
            return true;
        }

        private void OnBedOpenClose(Session session, RequestFrame request, byte[] frame)
        {
            PacketBonCtrl74 req = Read<PacketBonCtrl74>(frame);
            PacketBonCtrl74Resp resp = To(new PacketBonCtrl74Resp(), req);
            resp.Result = Ok(SetFloor(session, Dev(req), req.LayerNumCtrl >> 4, 0, (req.LayerNumCtrl & 1) != 0));
            session.Send(resp);
        }

        /// <summary>
        /// The bed control: one of high vacuum, low vacuum and positive pressure, its floor in the
        /// upper bits and on/off in bit 0.
        /// </summary>
        private void OnBedCtrl(Session session, RequestFrame request, byte[] frame)
        {
            ProtocBonCtrl81 proto = ReadProto(request, frame, ProtocBonCtrl81.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            int[] ctrl = { proto.HighVacuumCtrl, proto.LowVacuumCtrl, proto.MocorPositivePressureCtrl };
            int nCtrl = Array.FindIndex(ctrl, p => p != 0);
            bool bOk = nCtrl >= 0 && SetFloor(session, dev, ctrl[nCtrl] >> 4, nCtrl + 1, (ctrl[nCtrl] & 1) != 0);
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.SEND_BED_CTRL_RESPONSE, ProtocBonCtrl81Resp.DefaultInstance)
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = Ok(bOk),
            });
        }

        /// <summary>
        /// External devices (chambers, water and pressure boxes): a control of devices the device's
        /// maps (Adapter.cs) name is done, another refused.
        /// </summary>
        private void OnOtherDevCtrl(Session session, RequestFrame request, byte[] frame)
        {
            ProtocSetOtherDevCtrl proto = ReadProto(request, frame, ProtocSetOtherDevCtrl.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            bool bOk;
            lock (State.Lock)
            {
                bOk = dev != null && OtherDevMapped(dev, (OtherDev.type)proto.OtherDevType, proto.OtherDevIDsList);
            }
            Console.WriteLine("BtsServer: {0}: {1}-{2} external device control {3} of kind {4} {5}: {6}", session.Peer, (DevType.type)proto.DevType, proto.DevID,
                (OtherDev.ctrlType)proto.CtrlType, proto.OtherDevType, string.Join(",", proto.OtherDevIDsList), bOk ? "done" : "refused");
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.SEND_OTHERDEV_CTRL_RESPONSE, ProtocSetOtherDevCtrlResp.CreateBuilder().SetOtherDevType(proto.OtherDevType).Build())
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = Ok(bOk),
            });
        }
    }
}
