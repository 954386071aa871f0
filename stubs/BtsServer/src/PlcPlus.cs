using System;
using System.Collections.Generic;
using System.Linq;
using BTSPLUS;
using Common;
using Network;
using Network.App;

namespace BtsServer
{
    /// <summary>
    /// The formation PLC and press beds of a Plus device (settings' Plc: its floors): the PLC
    /// control (551, TPacketPlcCtrl: the floor in Level, the value in Process) and the formation
    /// result (553, TPacketPlcFormatResult). Each floor keeps its bed state (bit 0 open, 1 high
    /// vacuum, 2 low vacuum, 3 positive pressure: Null, CTRL_HIGH, CTRL_LOW, CTRL_POS with Process
    /// 1 on, 0 off), its last control value and float values, whether its formation ended
    /// (TFE_FORMATION_END) and its results. After each command the PLC's floors are pushed
    /// (PLC_STATUS82, an MTW PLC with one PlcStatusMTW a floor: the client keeps only floors it has
    /// from these), then its status (NORESP_PLC_STATUS, an MTW PLC: per floor FixLevel,
    /// NeedleBedStatus the bed bits, FixStatus the last control value, SetPress the float values,
    /// WorkFinish the formation end, RunStatus the results). A floor the device lacks is refused
    /// (answer code the command's with 0x8000).
    /// </summary>
    public partial class Handlers
    {
        private const ushort CmdPlcCtrl80 = 551;
        private const ushort CmdPlcResult80 = 553;

        /// <summary>
        /// The PLC type the status reports (2: MTW, the kind SetPlcStatusMTW80 reads).
        /// </summary>
        private const uint PlcTypeMtw = 2;

        private class FloorState
        {
            public uint Bed;
            public uint Value;
            public List<float> FloatValues = new List<float>();
            public bool FormationEnd;
            public bool AllNg;
            public List<int> Results = new List<int>();
        }

        private readonly Dictionary<DevState, SortedDictionary<uint, FloorState>> _dicFloor = new Dictionary<DevState, SortedDictionary<uint, FloorState>>();

        private void RegisterPlcPlus()
        {
            Register(PacketDefine.CMD_PLUS_EX, CmdPlcCtrl80, OnPlcCtrlPlus);
            Register(PacketDefine.CMD_PLUS_EX, CmdPlcResult80, OnPlcResultPlus);
        }

        /// <summary>
        /// The floor's state (under State.Lock), null for a floor the device's PLC lacks.
        /// </summary>
        private FloorState Floor(DevState dev, uint uiFloor)
        {
            if (dev == null || uiFloor < 1 || uiFloor > dev.Plc)
            {
                return null;
            }
            SortedDictionary<uint, FloorState> dicFloor;
            if (!_dicFloor.TryGetValue(dev, out dicFloor))
            {
                dicFloor = new SortedDictionary<uint, FloorState>();
                _dicFloor[dev] = dicFloor;
            }
            FloorState floor;
            if (!dicFloor.TryGetValue(uiFloor, out floor))
            {
                floor = new FloorState();
                dicFloor[uiFloor] = floor;
            }
            return floor;
        }

        private static google.protobuf.UInt32Value Value(uint uiValue)
        {
            return google.protobuf.UInt32Value.CreateBuilder().SetValue(uiValue).Build();
        }

        /// <summary>
        /// The answer to the command, then (when done) the PLC's floors and its status with every
        /// floor.
        /// </summary>
        private void AnswerPlcPlus(Session session, PacketPlus req, bool bOk)
        {
            session.Send(new PacketPlusResp((ushort)(req.CmdEx | 0x8000))
            {
                DevType = req.DevType,
                DevID = req.DevID,
                Result = Ok(bOk),
                ResultEx = Ok(bOk),
            });
            if (!bOk)
            {
                return;
            }
            BTSCS.ProtocPLCStatus.Builder floors = BTSCS.ProtocPLCStatus.CreateBuilder()
                .SetPLCDeviceType((int)Device.PlcType.MTW_MAIN).SetConnectStatus(1);
            TProtoPlcStatus_MTW.Builder mtw = TProtoPlcStatus_MTW.CreateBuilder();
            lock (State.Lock)
            {
                DevState dev = State.LookForDev(req.DevType, req.DevID);
                for (int i = 0; i < dev.Plc; i++)
                {
                    floors.AddPlcStatusMTW(BTSCS.ProtocPLCStatus.Types.StatusMTW.DefaultInstance);
                }
                foreach (var item in _dicFloor[dev])
                {
                    mtw.AddFix(TProtoMTWStatus.CreateBuilder()
                        .SetFixLevel(item.Key)
                        .SetNeedleBedStatus(Value(item.Value.Bed))
                        .SetFixStatus(Value(item.Value.Value))
                        .AddRangeSetPress(item.Value.FloatValues)
                        .AddWorkFinish(item.Value.FormationEnd ? 1u : 0u)
                        .SetFixAbnormalAlarm(Value(item.Value.AllNg ? 1u : 0u))
                        .AddRangeRunStatus(item.Value.Results.Select(p => (uint)p)));
                }
            }
            session.Send(new BTSCS.PacketProtoResp((ushort)BTSCS.CMD_ID_BTSCS.PLC_STATUS82_RESPONSE, floors.Build())
            {
                DevType = req.DevType,
                DevID = req.DevID,
            });
            session.Send(new PacketPlus((ushort)NDCPlusApp.CommandConstPlus.NORESP_PLC_STATUS, TPacketPlcStatus.CreateBuilder()
                .SetPlcType(PlcTypeMtw).SetCommStatus(1).SetMTW(mtw).Build())
            {
                DevType = req.DevType,
                DevID = req.DevID,
            });
        }

        private void OnPlcCtrlPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketPlcCtrl proto = TPacketPlcCtrl.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            bool bOk;
            lock (State.Lock)
            {
                FloorState floor = proto.LevelCount == 1 ? Floor(dev, proto.LevelList[0]) : null;
                bOk = floor != null;
                if (bOk)
                {
                    int nBit = new[] { TPlcCtrlType.Null, TPlcCtrlType.CTRL_HIGH, TPlcCtrlType.CTRL_LOW, TPlcCtrlType.CTRL_POS }.ToList().IndexOf(proto.CtrlType);
                    if (nBit >= 0)
                    {
                        floor.Bed = proto.Process != 0 ? floor.Bed | 1u << nBit : floor.Bed & ~(1u << nBit);
                    }
                    else if (proto.CtrlType == TPlcCtrlType.TFE_FORMATION_END)
                    {
                        floor.FormationEnd = true;
                    }
                    else if (proto.CtrlType == TPlcCtrlType.TFE_ONE_RESULT_END)
                    {
                        floor.AllNg = proto.Process != 0;
                        // The client writes each result as an int of four bytes (SendBedCtrl80).
                        byte[] btResults = proto.ByteValues.ToByteArray();
                        floor.Results = Enumerable.Range(0, btResults.Length / 4).Select(i => BitConverter.ToInt32(btResults, i * 4)).ToList();
                    }
                    else
                    {
                        floor.Value = proto.Process;
                        if (proto.FloatValuesCount > 0)
                        {
                            floor.FloatValues = proto.FloatValuesList.ToList();
                        }
                    }
                }
            }
            Console.WriteLine("BtsServer: {0}: PLC {1}-{2} floor {3} {4} {5}: {6}", session.Peer, (DevType.type)req.DevType, req.DevID,
                string.Join(",", proto.LevelList), proto.CtrlType, proto.Process, bOk ? "kept" : "refused");
            AnswerPlcPlus(session, req, bOk);
        }

        private void OnPlcResultPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketPlcFormatResult proto = TPacketPlcFormatResult.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            bool bOk;
            lock (State.Lock)
            {
                FloorState floor = proto.HasN112Result ? Floor(dev, proto.N112Result.LevelNo) : null;
                bOk = floor != null;
                if (bOk)
                {
                    floor.AllNg = proto.N112Result.AllNG != 0;
                    floor.Results = proto.N112Result.Result.ToByteArray().Select(p => (int)p).ToList();
                }
            }
            Console.WriteLine("BtsServer: {0}: PLC {1}-{2} formation result of floor {3}: {4}", session.Peer, (DevType.type)req.DevType, req.DevID,
                proto.N112Result.LevelNo, bOk ? "kept" : "refused");
            AnswerPlcPlus(session, req, bOk);
        }
    }
}
