using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BTSCS;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;
using Network;
using Network.App;
using Newtonsoft.Json.Linq;

namespace BtsServer
{
    /// <summary>
    /// A device's adapter (链接转换器) and external devices, as the client configures them; the
    /// stand-in keeps what it is sent and answers the reads from it.
    /// The adapter's JSON configuration comes as a file: on a binary device in PacketSendZwjFile
    /// pieces (index 1 the head: 0x01, 0x05 and the adapter's GUID; from index 2 the JSON; the end
    /// piece, numbered as the last data piece, the JSON's CRC-32), on a Plus device in put-file
    /// blocks of file type TYPE_PLC (each with the whole JSON's CRC-32 and size). The kept
    /// configuration's GUID is the head's, or else the JSON's "GUID"; CMD_GETADAPTERCONFIG returns
    /// it and the Plus device information reports it (ExtAdapter) with the adapter map
    /// (ExtDevConfigInfo) the Plus map command (538, kind OtherDev.type.Adapter) sent.
    /// The chamber and external-device maps (SEND_TEMP_CONFIG on a binary device from WWJ up; the
    /// Plus map command 538) are kept per device as TempBoxMapItems: a chamber floor's channels
    /// (ThermostatID, FloorID), or for another kind each channel with the device numbers (FloorID)
    /// bound to it. GET_TEMP_CONFIG and the Plus map answer return them; an external device
    /// control (Plc.cs) succeeds for devices the maps name.
    /// </summary>
    public partial class Handlers
    {
        private class AdapterConfig
        {
            public string Json;
            public byte[] Guid;
        }

        /// <summary>
        /// A configuration file being received: the next piece's (block's) number and the data so far.
        /// </summary>
        private class AdapterFile
        {
            public byte[] FileGuid;
            public byte[] AdapterGuid;
            public uint Next;
            public List<byte> Data = new List<byte>();
        }

        private readonly Dictionary<DevState, AdapterConfig> _dicAdapterConfig = new Dictionary<DevState, AdapterConfig>();
        private readonly Dictionary<DevState, AdapterFile> _dicAdapterFile = new Dictionary<DevState, AdapterFile>();
        private readonly Dictionary<DevState, List<TExternalDevMapInfo>> _dicAdapterMap = new Dictionary<DevState, List<TExternalDevMapInfo>>();
        private readonly Dictionary<DevState, List<TempBoxMapItem>> _dicOtherDevMap = new Dictionary<DevState, List<TempBoxMapItem>>();

        private void RegisterAdapter()
        {
            Handler previousFile;
            _dicHandler.TryGetValue(Key(PacketDefine.CMD_EX, PacketSendZwjFile.CMD_SEND_ZWJ_FILE), out previousFile);
            Register(PacketDefine.CMD_EX, PacketSendZwjFile.CMD_SEND_ZWJ_FILE, (session, request, frame) => OnAdapterFile(session, request, frame, previousFile ?? OnUnknown));
            Handler previousPut;
            _dicHandler.TryGetValue(Key(PacketDefine.CMD_PLUS_EX, (ushort)CmdID.CmdUpgrade), out previousPut);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)CmdID.CmdUpgrade, (session, request, frame) => OnAdapterFilePlus(session, request, frame, previousPut ?? OnUnknown));
            Register(PacketDefine.CMD_PLUS_EX, BTSPLUS.CMD.CMD_GETADAPTERCONFIG, OnGetAdapterConfig);
            Register(PacketDefine.CMD_PLUS_EX, BTSPLUS.CMD.CMD_SETTHERMOSTAT, OnSetMapPlus);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_TEMP_CONFIG_REQUEST, OnSetTempMap);
        }

        /// <summary>
        /// Keeps a received configuration (under State.Lock): its GUID the adapter's when the head
        /// gave one, else the JSON's "GUID".
        /// </summary>
        private void KeepAdapterConfig(DevState dev, byte[] json, byte[] adapterGuid)
        {
            AdapterConfig config = new AdapterConfig { Json = Encoding.Default.GetString(json) };
            if (adapterGuid != null && adapterGuid.Length == 16 && adapterGuid.Any(p => p != 0))
            {
                config.Guid = adapterGuid;
            }
            else
            {
                try
                {
                    System.Guid guid;
                    JToken token = JObject.Parse(config.Json)["GUID"];
                    if (token != null && System.Guid.TryParse(token.ToString(), out guid))
                    {
                        config.Guid = guid.ToByteArray();
                    }
                }
                catch (Newtonsoft.Json.JsonException)
                {
                }
            }
            _dicAdapterConfig[dev] = config;
            Console.WriteLine("BtsServer: {0}-{1} adapter configuration kept ({2} bytes, GUID {3})", dev.DevType, dev.DevID, json.Length,
                config.Guid == null ? "none" : new System.Guid(config.Guid).ToString());
        }

        private static bool CrcOk(byte[] data, uint uiCrc)
        {
            Crc32 crc = new Crc32();
            crc.CalcCrc32(data, 0);
            return crc.Get() == uiCrc;
        }

        /// <summary>
        /// A piece of the adapter configuration on a binary device; a piece out of order, of another
        /// transfer or with a wrong CRC fails (and the transfer ends). Other file types go to the
        /// handler registered before.
        /// </summary>
        private void OnAdapterFile(Session session, RequestFrame request, byte[] frame, Handler other)
        {
            PacketSendZwjFile req = Read<PacketSendZwjFile>(frame);
            if (req.FileTypee != PacketSendZwjFile.FileType.AdapterJsonFile)
            {
                other(session, request, frame);
                return;
            }
            DevState dev = Dev(req);
            bool bOk = false;
            if (dev != null)
            {
                lock (State.Lock)
                {
                    AdapterFile file;
                    _dicAdapterFile.TryGetValue(dev, out file);
                    bool bSame = file != null && file.FileGuid != null && file.FileGuid.SequenceEqual(req.Guid);
                    if (req.CmdTypee == PacketSendZwjFile.CmdType.Data && req.Index == 1)
                    {
                        _dicAdapterFile[dev] = new AdapterFile { FileGuid = req.Guid, AdapterGuid = req.FileData.Skip(2).Take(16).ToArray(), Next = 2 };
                        bOk = true;
                    }
                    else if (bSame && req.CmdTypee == PacketSendZwjFile.CmdType.Data && req.Index == file.Next)
                    {
                        file.Data.AddRange(req.FileData);
                        file.Next++;
                        bOk = true;
                    }
                    else if (bSame && req.CmdTypee == PacketSendZwjFile.CmdType.End && req.Index + 1 == file.Next)
                    {
                        _dicAdapterFile.Remove(dev);
                        bOk = req.FileData.Length == 4 && CrcOk(file.Data.ToArray(), BitConverter.ToUInt32(req.FileData, 0));
                        if (bOk)
                        {
                            KeepAdapterConfig(dev, file.Data.ToArray(), file.AdapterGuid);
                        }
                    }
                    else
                    {
                        _dicAdapterFile.Remove(dev);
                    }
                }
            }
            if (!bOk)
            {
                Console.WriteLine("BtsServer: {0}: adapter configuration piece {1} ({2}) of {3}-{4} refused", session.Peer, req.Index, req.CmdTypee, (DevType.type)req.DevType, req.DevID);
            }
            session.Send(To(new PacketSendZwjFileResp { CmdTypee = req.CmdTypee }, req, Ok(bOk)));
        }

        /// <summary>
        /// A put-file block of the adapter configuration on a Plus device (TYPE_PLC); other file
        /// types go to the handler registered before.
        /// </summary>
        private void OnAdapterFilePlus(Session session, RequestFrame request, byte[] frame, Handler other)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketPutFile proto = TPacketPutFile.ParseFrom(req.ProtoBuf);
            if (proto.FileType != (uint)TPacketPutFile.Types.TYPE_FILE.TYPE_PLC)
            {
                other(session, request, frame);
                return;
            }
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            TProtoExtDevJSONInfo info = proto.ExtDevJSON;
            bool bOk = false;
            if (dev != null)
            {
                lock (State.Lock)
                {
                    AdapterFile file;
                    _dicAdapterFile.TryGetValue(dev, out file);
                    if (proto.BlockIndex == 1)
                    {
                        file = new AdapterFile { Next = 1 };
                        _dicAdapterFile[dev] = file;
                    }
                    bOk = file != null && proto.BlockIndex == file.Next && proto.BlockIndex <= proto.BlockCount;
                    if (bOk)
                    {
                        file.Data.AddRange(info.Buf.ToByteArray());
                        file.Next++;
                        if (proto.BlockIndex == proto.BlockCount)
                        {
                            _dicAdapterFile.Remove(dev);
                            bOk = file.Data.Count == info.TotalSize && CrcOk(file.Data.ToArray(), info.Crc32);
                            if (bOk)
                            {
                                KeepAdapterConfig(dev, file.Data.ToArray(), null);
                            }
                        }
                    }
                    else
                    {
                        _dicAdapterFile.Remove(dev);
                    }
                }
            }
            if (!bOk)
            {
                Console.WriteLine("BtsServer: {0}: adapter configuration block {1} of {2} of {3}-{4} refused", session.Peer, proto.BlockIndex, proto.BlockCount, (DevType.type)req.DevType, req.DevID);
            }
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_PUT_FILE, TRespPutFile.CreateBuilder()
                .SetFileType(proto.FileType).SetBlockIndex(proto.BlockIndex).SetBlockCount(proto.BlockCount).Build(), bOk));
        }

        /// <summary>
        /// The kept configuration's GUID; refused when the device has none.
        /// </summary>
        private void OnGetAdapterConfig(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            AdapterConfig config = null;
            lock (State.Lock)
            {
                if (dev != null)
                {
                    _dicAdapterConfig.TryGetValue(dev, out config);
                }
            }
            TRespGetAdapterConfig.Builder resp = TRespGetAdapterConfig.CreateBuilder();
            bool bOk = config != null && config.Guid != null;
            if (bOk)
            {
                resp.SetGuid(ByteString.CopyFrom(config.Guid));
            }
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_GET_ZWJ_ADAPTER, resp.Build(), bOk));
        }

        /// <summary>
        /// The adapter and its map in a Plus device's information (under State.Lock): a shared
        /// adapter at the stand-in's address with the kept configuration's GUID.
        /// </summary>
        private void AddAdapterInfo(DevState dev, TProtoDeviceInfo.Builder info)
        {
            AdapterConfig config;
            if (_dicAdapterConfig.TryGetValue(dev, out config) && config.Guid != null)
            {
                info.AddExtAdapter(TProtoExtAdapter.CreateBuilder()
                    .SetAdapterType((uint)Common.DevType.AdapterTypes.Share)
                    .SetAdapterZwjIP(ByteString.CopyFrom(new byte[] { 127, 0, 0, 1 }))
                    .SetAdapterConfigFileGUID(ByteString.CopyFrom(config.Guid)));
            }
            List<TExternalDevMapInfo> listMap;
            if (_dicAdapterMap.TryGetValue(dev, out listMap))
            {
                info.SetExtDevConfigInfo(TProtoExtDevConfigInfo.CreateBuilder().AddRangeExtDevMapInfo(listMap));
            }
        }

        private List<TempBoxMapItem> OtherDevMaps(DevState dev)
        {
            List<TempBoxMapItem> list;
            if (!_dicOtherDevMap.TryGetValue(dev, out list))
            {
                list = new List<TempBoxMapItem>();
                _dicOtherDevMap[dev] = list;
            }
            return list;
        }

        /// <summary>
        /// The Plus map command: the adapter map (kept whole), a chamber floor's channels
        /// (operation 1 maps them, 2 releases the floor), or another kind's channels with their
        /// device numbers (1 replaces that kind's map, 2 releases the channels named). The answer
        /// carries the floor, or the kind's whole map, one entry a channel.
        /// </summary>
        private void OnSetMapPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketThermostat proto = TPacketThermostat.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            OtherDev.type kind = (OtherDev.type)proto.DevType;
            TRespThermostat.Builder resp = TRespThermostat.CreateBuilder().SetDevType(proto.DevType).SetOperation(proto.Operation);
            bool bOk = dev != null && (proto.Operation == 1 || proto.Operation == 2);
            if (bOk && kind == OtherDev.type.Temperature)
            {
                bOk = proto.HasThermostat;
            }
            if (bOk)
            {
                lock (State.Lock)
                {
                    List<TempBoxMapItem> listMap = OtherDevMaps(dev);
                    if (kind == OtherDev.type.Adapter)
                    {
                        _dicAdapterMap[dev] = proto.Operation == 1 ? proto.ExternalDevMapInfoList.ToList() : new List<TExternalDevMapInfo>();
                    }
                    else if (kind == OtherDev.type.Temperature)
                    {
                        TThermostatMap floor = proto.Thermostat;
                        listMap.RemoveAll(p => p.OtherDevType == kind && p.ThermostatID == floor.ThermostatID && p.FloorID == floor.FloorID);
                        if (proto.Operation == 1)
                        {
                            listMap.RemoveAll(p => p.OtherDevType == kind && floor.ChsList.Contains((uint)p.ChlID));
                            listMap.AddRange(floor.ChsList.Select(p => new TempBoxMapItem
                            {
                                DevType = dev.DevType, DevID = dev.DevID, ChlID = (int)p, ThermostatID = (int)floor.ThermostatID, FloorID = (int)floor.FloorID, OtherDevType = kind,
                            }));
                        }
                        resp.SetThermostat(floor);
                    }
                    else
                    {
                        List<uint> listChl = proto.DevsList.SelectMany(p => p.ChsList).ToList();
                        listMap.RemoveAll(p => p.OtherDevType == kind && (proto.Operation == 1 || listChl.Contains((uint)p.ChlID)));
                        if (proto.Operation == 1)
                        {
                            foreach (TThermostatMap map in proto.DevsList)
                            {
                                listMap.AddRange(from ch in map.ChsList
                                                 from id in map.DevIDsList
                                                 select new TempBoxMapItem { DevType = dev.DevType, DevID = dev.DevID, ChlID = (int)ch, FloorID = (int)id, OtherDevType = kind });
                            }
                        }
                        foreach (var chl in listMap.Where(p => p.OtherDevType == kind).GroupBy(p => p.ChlID))
                        {
                            resp.AddDevs(TThermostatMap.CreateBuilder().SetDevType(proto.DevType).AddChs((uint)chl.Key)
                                .AddRangeDevIDs(chl.Select(p => (uint)p.FloorID)));
                        }
                    }
                }
            }
            Console.WriteLine("BtsServer: {0}: {1}-{2} map of kind {3} operation {4}: {5}", session.Peer, (DevType.type)req.DevType, req.DevID, (int)kind, proto.Operation, bOk ? "kept" : "refused");
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_SEND_TEMP_MAP, resp.Build(), bOk));
        }

        /// <summary>
        /// A binary device's chamber map (a floor's channels: the floor takes them, out of other
        /// floors) or another kind's map (replaces that kind's).
        /// </summary>
        private void OnSetTempMap(Session session, RequestFrame request, byte[] frame)
        {
            ProtocSetTempMap proto = ReadProto(request, frame, ProtocSetTempMap.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            OtherDev.type kind = (OtherDev.type)proto.OtherDevType;
            if (dev != null)
            {
                lock (State.Lock)
                {
                    List<TempBoxMapItem> listMap = OtherDevMaps(dev);
                    if (kind == OtherDev.type.TempBox)
                    {
                        listMap.RemoveAll(p => p.OtherDevType == kind && ((p.ThermostatID == proto.ThermostatID && p.FloorID == proto.FloorID)
                            || proto.ChlMapsList.Any(c => c.UnitID == p.UnitID && c.ChlID == p.ChlID)));
                        listMap.AddRange(proto.ChlMapsList.Select(p => new TempBoxMapItem
                        {
                            DevType = dev.DevType, DevID = dev.DevID, UnitID = p.UnitID, ChlID = p.ChlID, ThermostatID = proto.ThermostatID, FloorID = proto.FloorID, OtherDevType = kind,
                        }));
                    }
                    else
                    {
                        listMap.RemoveAll(p => p.OtherDevType == kind);
                        listMap.AddRange(proto.OtherMapsList.Select(p => new TempBoxMapItem
                        {
                            DevType = dev.DevType, DevID = dev.DevID, UnitID = p.UnitID, ChlID = p.ChlID, ThermostatID = p.ThermostatID, FloorID = p.FloorID, OtherDevType = kind,
                        }));
                    }
                }
            }
            Console.WriteLine("BtsServer: {0}: {1}-{2} map of kind {3} ({4}): {5}", session.Peer, (DevType.type)proto.DevType, proto.DevID, (int)kind, (TempBoxMap.Action)proto.Type, dev != null ? "kept" : "refused");
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.SEND_TEMP_CONFIG_RESPONSE, ProtocSetTempMapResp.CreateBuilder().SetType(proto.Type).SetOtherDevType(proto.OtherDevType).Build())
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = Ok(dev != null),
            });
        }

        /// <summary>
        /// The kept maps as GET_TEMP_CONFIG answers them (under State.Lock).
        /// </summary>
        private ProtocGetTempMapResp TempMapAnswer(DevState dev)
        {
            ProtocGetTempMapResp.Builder builder = ProtocGetTempMapResp.CreateBuilder();
            foreach (TempBoxMapItem item in OtherDevMaps(dev))
            {
                if (item.OtherDevType == OtherDev.type.TempBox)
                {
                    builder.AddChlMaps(ThermostatMap.CreateBuilder().SetThermostatID(item.ThermostatID).SetFloorID(item.FloorID).SetUnitID(item.UnitID).SetChlID(item.ChlID));
                }
                else
                {
                    builder.AddOtherMaps(OtherDevMap.CreateBuilder().SetUnitID(item.UnitID).SetChlID(item.ChlID)
                        .SetThermostatID(item.ThermostatID).SetFloorID(item.FloorID).SetThermostatType((int)item.OtherDevType));
                }
            }
            return builder.Build();
        }

        /// <summary>
        /// Whether the device's maps name each external device (a chamber by its number, another
        /// kind by its device number) (under State.Lock).
        /// </summary>
        private bool OtherDevMapped(DevState dev, OtherDev.type kind, IList<int> listID)
        {
            List<TempBoxMapItem> listMap = OtherDevMaps(dev);
            return listID.Count > 0 && listID.All(id => listMap.Any(p => p.OtherDevType == kind && (kind == OtherDev.type.TempBox ? p.ThermostatID : p.FloorID) == id));
        }
    }
}
