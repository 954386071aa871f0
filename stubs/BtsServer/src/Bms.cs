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
    /// The frames (DBC, RS485, SMBUS) a channel's converter sends to the battery's BMS, and the
    /// BMS id search. SEND_DBC (CmdSendDBC, BTSCS code 233) and the Plus CmdSetDBC (CmdSendDBCPlus)
    /// add frames to the channel they name (its real channel number; on a Plus device its Plus
    /// number less one, as the client counts); a stop (CanID 0xFF) clears the kind it names (None:
    /// all). The search (PacketSearchBmsId, Plus 0x22B) on a device's bus finds the BMS's ids: the
    /// ids of the frames the device's channels send, and each wake-up message's id + 8 (the BMS
    /// answers a request on the id 8 above it). SETCFG starts (or stops) it for its search time; QUERY answers one
    /// byte (0 searching, 1 done, 2 stopped); GETRESULT answers the ids found (4 bytes each,
    /// little-endian), refused before a search has run.
    /// </summary>
    public partial class Handlers
    {
        private const uint DbcStopCanID = 0xFF;

        /// <summary>
        /// The frames a channel sends, by kind.
        /// </summary>
        public class ChlFrames
        {
            public List<uint> CanIDs { get; } = new List<uint>();
            public int Rs485 { get; set; }
            public int Smbus { get; set; }
        }

        private class BmsSearch
        {
            public DateTime End;
            public bool Stopped;
            public List<uint> Found = new List<uint>();
        }

        private readonly Dictionary<ChlState, ChlFrames> _dicFrames = new Dictionary<ChlState, ChlFrames>();
        private readonly Dictionary<Tuple<DevState, uint>, BmsSearch> _dicSearch = new Dictionary<Tuple<DevState, uint>, BmsSearch>();

        private void RegisterBms()
        {
            Register(PacketDefine.CMD_EX, 233, OnSendDbc);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)CmdID.CmdSetDBC, OnSetDbcPlus);
            Register(PacketDefine.CMD_PLUS_EX, 0x22B, OnSearchBms);
        }

        private ChlState LookForRealChl(DevState dev, int nRealChl)
        {
            if (dev == null)
            {
                return null;
            }
            return DevType.IsPlus(dev.DevType)
                ? dev.ListChl.FirstOrDefault(p => PlusChNo(p) - 1 == nRealChl)
                : dev.ListChl.FirstOrDefault(p => p.RealChlID == nRealChl);
        }

        /// <summary>
        /// Adds a packet's frames to the channel, or clears them on a stop. False for an unknown channel.
        /// </summary>
        private bool TakeFrames(DevState dev, int nRealChl, uint uiCanID, uint uiSendType, IEnumerable<uint> canIDs, int nRs485, int nSmbus)
        {
            lock (State.Lock)
            {
                ChlState chl = LookForRealChl(dev, nRealChl);
                if (chl == null)
                {
                    return false;
                }
                ChlFrames frames;
                if (!_dicFrames.TryGetValue(chl, out frames))
                {
                    frames = new ChlFrames();
                    _dicFrames[chl] = frames;
                }
                if (uiCanID == DbcStopCanID)
                {
                    CmdSendDBC.StopType t = (CmdSendDBC.StopType)uiSendType;
                    if (t == CmdSendDBC.StopType.None || t == CmdSendDBC.StopType.CanBin)
                    {
                        frames.CanIDs.Clear();
                    }
                    if (t == CmdSendDBC.StopType.None || t == CmdSendDBC.StopType.Rs485Bin)
                    {
                        frames.Rs485 = 0;
                    }
                    if (t == CmdSendDBC.StopType.None || t == CmdSendDBC.StopType.SmbusBin)
                    {
                        frames.Smbus = 0;
                    }
                }
                else
                {
                    frames.CanIDs.AddRange(canIDs);
                    frames.Rs485 += nRs485;
                    frames.Smbus += nSmbus;
                }
                Console.WriteLine("BtsServer: {0}-{1}-{2}-{3} sends {4} CAN, {5} RS485, {6} SMBUS frames",
                    chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, frames.CanIDs.Count, frames.Rs485, frames.Smbus);
                return true;
            }
        }

        private void OnSendDbc(Session session, RequestFrame request, byte[] frame)
        {
            ProtocSendDBC proto = ReadProto(request, frame, ProtocSendDBC.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            bool bOk = TakeFrames(dev, proto.RealChl, proto.CanID, proto.SnedType,
                proto.DBCDataList.Select(p => p.ID), proto.Rs485BinDataCount, proto.SmbusBinCount);
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.SEND_DBC_RESPONSE, ProtocSendDBCResp.DefaultInstance)
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                UnitID = (byte)proto.UnitID,
                Result = Ok(bOk),
            });
        }

        private static PacketPlusResp PlusAnswer(PacketPlus req, ushort sCode, ProtoInterface proto, bool bOk)
        {
            return new PacketPlusResp(sCode, proto)
            {
                DevType = req.DevType,
                DevID = req.DevID,
                Result = Ok(bOk),
                ResultEx = Ok(bOk),
            };
        }

        private void OnSetDbcPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketSetDbc proto = TPacketSetDbc.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            bool bOk = TakeFrames(dev, proto.RealChl, proto.CanID, proto.SnedType,
                proto.DBCDataList.Select(p => p.ID), proto.Rs485BinDataCount, proto.SmbusBinCount);
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_SET_DBC, TRespSetDbc.DefaultInstance, bOk));
        }

        private void OnSearchBms(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketGetBmsSearch proto = TPacketGetBmsSearch.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            TRespGetBmsSearch.Builder resp = TRespGetBmsSearch.CreateBuilder().SetBusIndex(proto.BusIndex).SetSearchType(proto.SearchType);
            bool bOk = dev != null;
            if (bOk)
            {
                lock (State.Lock)
                {
                    Tuple<DevState, uint> key = Tuple.Create(dev, proto.BusIndex);
                    BmsSearch search;
                    _dicSearch.TryGetValue(key, out search);
                    switch ((SearchBmsID.CmdTypes)proto.SearchType)
                    {
                        case SearchBmsID.CmdTypes.SETCFG:
                            if (proto.SearchParm.CmdType == (uint)SearchBmsID.SearchCmd.Stop)
                            {
                                bOk = search != null;
                                if (bOk)
                                {
                                    search.Stopped = true;
                                }
                                break;
                            }
                            search = new BmsSearch { End = DateTime.Now.AddMilliseconds(proto.SearchParm.SearchTime) };
                            search.Found.AddRange(dev.ListChl.Where(p => _dicFrames.ContainsKey(p)).SelectMany(p => _dicFrames[p].CanIDs));
                            search.Found.AddRange(proto.SearchParm.ActivateCfgList.Select(p => p.ID + 8));
                            search.Found = search.Found.Distinct().OrderBy(p => p).ToList();
                            _dicSearch[key] = search;
                            break;
                        case SearchBmsID.CmdTypes.QUERY:
                            bOk = search != null;
                            if (bOk)
                            {
                                byte btState = search.Stopped ? (byte)2 : DateTime.Now >= search.End ? (byte)1 : (byte)0;
                                resp.SetSearchResult(ByteString.CopyFrom(new[] { btState }));
                            }
                            break;
                        case SearchBmsID.CmdTypes.GETRESULT:
                            bOk = search != null && (search.Stopped || DateTime.Now >= search.End);
                            if (bOk)
                            {
                                resp.SetSearchResult(ByteString.CopyFrom(search.Found.SelectMany(p => BitConverter.GetBytes(p)).ToArray()));
                            }
                            break;
                        default:
                            bOk = false;
                            break;
                    }
                }
            }
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_SEARCH_BMS, resp.Build(), bOk));
        }
    }
}
