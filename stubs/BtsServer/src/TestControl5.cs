using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using BTSPLUS;
using Common;
using Network;
using Network.App;

namespace BtsServer
{
    /// <summary>
    /// The channels' groupings and the devices' signals: parallel groups (Client.SendSetParalDB,
    /// SendDelParalDB; kept in DevState.ListParal, which GET_PARAL reports), the channel map
    /// (SendSetChlMapDb: the old entries checked, then each real channel takes the unit and
    /// channel number of its new entry; SendSetMapDbEx, SendSetMapPlus), combined devices
    /// (SendSetCombMap, SendDelCombMap, and the query of a combined device's map), the
    /// sound-and-light alarms a finished test raises (SendGetAlarm and the SetAlarm that clears
    /// them, SendSetAlarmPlus), the locating light (SendLight: 76, 82 and Plus), the clock
    /// (SendSetRtc) and the time each device's data files last took a record
    /// (SendGetLastRecDfTime, unix seconds, 0 for none). A channel or device the stand-in does not
    /// have, a channel of another group, or a map that does not fit the device gets RESULT_FAILED.
    /// </summary>
    public partial class Handlers
    {
        /// <summary>
        /// The combined devices' maps, by combined device id.
        /// </summary>
        private readonly Dictionary<ushort, List<CombMap>> _dicCombMap = new Dictionary<ushort, List<CombMap>>();

        /// <summary>
        /// How far each device's clock was set off the stand-in's own (SetRtc).
        /// </summary>
        private readonly Dictionary<uint, TimeSpan> _dicClock = new Dictionary<uint, TimeSpan>();

        private void RegisterTestControl5()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SET_PARALDB_REQUEST, OnSetParalDB);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.DEL_PARALDB_REQUEST, OnDelParalDB);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.DEL_MAP_FROM_DB_REQUEST, OnDelChlMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.UPDATE_MAP_TO_DB_REQUEST, OnSetChlMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SET_MAP_TO_DB_REQUEST, OnSetMapDbEx);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SET_COMB_MAP_REQUEST, OnSetCombMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_COMB_MAP_REQUEST, OnGetCombMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.DEL_COMB_MAP_REQUEST, OnDelCombMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_ALARM_REQUEST, OnGetAlarm);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SET_ALARM_REQUEST, OnSetAlarm);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_LIGHT76_REQUEST, OnLight76);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_LIGHT82_REQUEST, OnLight82);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.UPDATE_RTC_REQUEST, OnSetRtc);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_LAST_RECDF_TIME_REQUEST, OnGetLastRecDfTime);
            Register(PacketDefine.CMD_PLUS_EX, PacketPlus.ProtoCmd.CmdParallel, OnPlusParallel);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)TCmd.eBtsPlusChlSetAuxMap, OnPlusSetMap);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_VOICELIGHTRESET, OnPlusSetAlarm);
            Register(PacketDefine.CMD_PLUS_EX, PacketPlus.ProtoCmd.CmdLighten, OnPlusLight);
            Register(PacketDefine.CMD_PLUS_EX, CMD.CMD_SENDRTC, OnPlusSetRtc);
        }

        #region parallel groups

        /// <summary>
        /// Makes the channels (the main one first) a parallel group of the device; false when one
        /// is missing, they are fewer than two or one is in a group already.
        /// </summary>
        private bool SetParal(DevState dev, List<ChlState> listChl)
        {
            lock (State.Lock)
            {
                if (dev == null || listChl.Count < 2 || listChl.Any(p => p == null) || listChl.Distinct().Count() != listChl.Count
                    || dev.ListParal.Any(g => g.Intersect(listChl).Any()))
                {
                    return false;
                }
                dev.ListParal.Add(listChl);
                Console.WriteLine("BtsServer: {0}-{1}: channels {2} in parallel", dev.DevType, dev.DevID, string.Join(" ", listChl.Select(p => p.UnitID + "-" + p.ChlID)));
                return true;
            }
        }

        /// <summary>
        /// Ends the parallel group whose main channel is chlMain; false when there is none.
        /// </summary>
        private bool DelParal(DevState dev, ChlState chlMain)
        {
            lock (State.Lock)
            {
                List<ChlState> group = dev?.ListParal.FirstOrDefault(g => g[0] == chlMain);
                if (group == null)
                {
                    return false;
                }
                dev.ListParal.Remove(group);
                Console.WriteLine("BtsServer: {0}-{1}: parallel group of {2}-{3} ended", dev.DevType, dev.DevID, chlMain.UnitID, chlMain.ChlID);
                return true;
            }
        }

        private List<ChlState> UnitChls(DevState dev, IEnumerable<UnitChl> list)
        {
            return list.Select(p => dev?.ListChl.FirstOrDefault(c => c.UnitID == p.UnitID && c.ChlID == p.ChlID)).ToList();
        }

        private void OnSetParalDB(Session session, RequestFrame request, byte[] frame)
        {
            PacketSetParalDB req = Read<PacketSetParalDB>(frame);
            DevState dev = Dev(req);
            List<ChlState> listChl = UnitChls(dev, req.ListParalChl);
            bool bOk = listChl.Count > 0 && listChl[0] != null && listChl[0].UnitID == req.ParalMainUnit && listChl[0].ChlID == req.ParalMainChl
                && SetParal(dev, listChl);
            session.Send(To(new PacketSetParalDBResp { ListParalChl = req.ListParalChl }, req, Result(bOk)));
        }

        private void OnDelParalDB(Session session, RequestFrame request, byte[] frame)
        {
            PacketDelParal req = Read<PacketDelParal>(frame);
            DevState dev = Dev(req);
            List<ChlState> listChl = UnitChls(dev, req.ListParalChl);
            bool bOk = listChl.Count > 0 && listChl[0] != null && DelParal(dev, listChl[0]);
            session.Send(To(new PacketDelParalResp { ListParalChl = req.ListParalChl }, req, Result(bOk)));
        }

        /// <summary>
        /// Operation 1 sets the group (MainCh and ParallelCh), 2 ends the group of MainCh.
        /// </summary>
        private void OnPlusParallel(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketParallel paral = TPacketParallel.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            List<ChlState> listChl = PlusChls(req, new[] { paral.Parallel.MainCh }.Concat(paral.Parallel.ParallelChList));
            bool bOk = paral.Operation == 1 ? SetParal(dev, listChl) : paral.Operation == 2 && listChl[0] != null && DelParal(dev, listChl[0]);
            TRespParallel resp = TRespParallel.CreateBuilder().SetOperation(paral.Operation).SetParallel(paral.Parallel).Build();
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SET_PARALLEL_DB_SWITCH, resp, bOk));
        }

        #endregion

        #region channel map and combined devices

        /// <summary>
        /// The old entries of a map change: each main channel's entry must be the device's map now.
        /// </summary>
        private void OnDelChlMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketDelChlMap req = Read<PacketDelChlMap>(frame);
            DevState dev = Dev(req);
            bool bOk;
            lock (State.Lock)
            {
                bOk = dev != null && req.ListChlMap.Where(p => p.AuxChlMap == 0).All(m =>
                    dev.ListChl.Any(c => c.UnitID == m.SubDevID && c.ChlID == m.MainChlMap && c.RealChlID == m.RealChlID));
            }
            session.Send(To(new PacketDelChlMapResp(), req, Result(bOk)));
        }

        /// <summary>
        /// The new map: each real channel of a main channel's entry takes its unit and channel
        /// number; failed when a real channel is missing or two channels would share a number.
        /// </summary>
        private void OnSetChlMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketSetChlMapDb req = Read<PacketSetChlMapDb>(frame);
            DevState dev = Dev(req);
            bool bOk = false;
            lock (State.Lock)
            {
                List<PacketSetChlMapDb.ChlMap> listMain = req.ListChlMap.Where(p => p.AuxChlMap == 0).ToList();
                List<ChlState> listChl = listMain.Select(m => dev?.ListChl.FirstOrDefault(c => c.RealChlID == m.RealChlID)).ToList();
                if (dev != null && listMain.Count > 0 && listChl.All(p => p != null) && listChl.Distinct().Count() == listChl.Count)
                {
                    var numbers = dev.ListChl.Select(c =>
                    {
                        int i = listChl.IndexOf(c);
                        return i < 0 ? Tuple.Create(c.UnitID, c.ChlID) : Tuple.Create(listMain[i].SubDevID, (int)listMain[i].MainChlMap);
                    }).ToList();
                    if (numbers.Distinct().Count() == numbers.Count)
                    {
                        for (int i = 0; i < listChl.Count; i++)
                        {
                            listChl[i].UnitID = listMain[i].SubDevID;
                            listChl[i].ChlID = listMain[i].MainChlMap;
                        }
                        Console.WriteLine("BtsServer: {0}-{1}: channel map {2}", dev.DevType, dev.DevID,
                            string.Join(" ", listChl.Select(p => p.RealChlID + ":" + p.UnitID + "-" + p.ChlID)));
                        bOk = true;
                    }
                }
            }
            session.Send(To(new PacketSetChlMapDbResp(), req, Result(bOk)));
        }

        private void OnSetMapDbEx(Session session, RequestFrame request, byte[] frame)
        {
            ProtocSetMapToDBEx req = ReadProto(frame, ProtocSetMapToDBEx.DefaultInstance);
            bool bOk = State.LookForDev((byte)req.DevType, (ushort)req.DevID) != null;
            session.Send(ProtoResp(CMD_ID_BTSCS.SET_MAP_TO_DB_RESPONSE, ProtocSetMapToDBExResp.DefaultInstance, req.DevType, req.DevID, 0, bOk));
        }

        private void OnPlusSetMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketSetAuxMap.ParseFrom(req.ProtoBuf);
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SEND_MAP, TRespSetAuxMap.DefaultInstance, State.LookForDev(req.DevType, req.DevID) != null));
        }

        /// <summary>
        /// A combined device (its id in the head) made of real channels of the stand-in's devices.
        /// </summary>
        private void OnSetCombMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketSetCombMap req = Read<PacketSetCombMap>(frame);
            bool bOk = req.ListCombMap.Count > 0 && req.ListCombMap.All(m =>
                State.LookForChl((DevType.type)m.DevType, m.RealDevID, m.RealUnitID, m.RealChlID) != null && m.CombDevID == req.DevID);
            if (bOk)
            {
                lock (_dicCombMap)
                {
                    _dicCombMap[req.DevID] = req.ListCombMap.Select(p => p.Clone()).ToList();
                }
                Console.WriteLine("BtsServer: combined device {0}: {1} channels", req.DevID, req.ListCombMap.Count);
            }
            session.Send(To(new PacketSetCombMapResp(), req, Result(bOk)));
        }

        private void OnGetCombMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetCombMap req = Read<PacketGetCombMap>(frame);
            PacketGetCombMapResp resp = To(new PacketGetCombMapResp(), req);
            lock (_dicCombMap)
            {
                foreach (ushort sID in req.ListDevID.Select(p => (ushort)p).Concat(new[] { req.DevID }).Distinct())
                {
                    List<CombMap> list;
                    if (_dicCombMap.TryGetValue(sID, out list))
                    {
                        resp.ListCombMap.AddRange(list.Where(p => p.DevType == req.DevType).Select(p => p.Clone()));
                    }
                }
            }
            session.Send(resp);
        }

        private void OnDelCombMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketDelCombMap req = Read<PacketDelCombMap>(frame);
            bool bOk;
            lock (_dicCombMap)
            {
                bOk = _dicCombMap.Remove(req.DevID);
            }
            if (bOk)
            {
                Console.WriteLine("BtsServer: combined device {0} removed", req.DevID);
            }
            session.Send(To(new PacketDelCombMapResp(), req, Result(bOk)));
        }

        #endregion

        #region alarms, light, clock, last record

        /// <summary>
        /// The device's channels that have an alarm.
        /// </summary>
        private void OnGetAlarm(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetAlarm req = Read<PacketGetAlarm>(frame);
            DevState dev = Dev(req);
            PacketGetAlarmResp resp = To(new PacketGetAlarmResp(), req, Result(dev != null));
            if (dev != null)
            {
                lock (State.Lock)
                {
                    resp.ListChl = dev.ListChl.Where(p => p.Alarm != 0).Select(p => new AlarmChl { UnitID = p.UnitID, ChlID = p.ChlID, Alarm = p.Alarm }).ToList();
                }
            }
            session.Send(resp);
        }

        private bool SetAlarms(DevState dev, List<Tuple<ChlState, uint>> listAlarm)
        {
            lock (State.Lock)
            {
                if (dev == null || listAlarm.Count == 0 || listAlarm.Any(p => p.Item1 == null))
                {
                    return false;
                }
                foreach (var a in listAlarm)
                {
                    a.Item1.Alarm = a.Item2;
                }
                Console.WriteLine("BtsServer: {0}-{1}: alarms set: {2}", dev.DevType, dev.DevID,
                    string.Join(" ", listAlarm.Select(p => p.Item1.UnitID + "-" + p.Item1.ChlID + "=" + p.Item2)));
                return true;
            }
        }

        private void OnSetAlarm(Session session, RequestFrame request, byte[] frame)
        {
            PacketSetAlarm req = Read<PacketSetAlarm>(frame);
            DevState dev = Dev(req);
            bool bOk = SetAlarms(dev, req.ListChl.Select(p => Tuple.Create(State.LookForChl((DevType.type)req.DevType, req.DevID, p.UnitID, p.ChlID), p.Alarm)).ToList());
            session.Send(To(new PacketSetAlarmResp(), req, Result(bOk)));
        }

        private void OnPlusSetAlarm(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketVoiceWarmReset reset = TPacketVoiceWarmReset.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            bool bOk = SetAlarms(dev, reset.VWSetList.Select(p => Tuple.Create(PlusChl(dev, p.ChNo), p.State)).ToList());
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SET_ALARM, TRespVoiceWarmReset.DefaultInstance, bOk));
        }

        /// <summary>
        /// Lights the channels (bit n of lit: channel n + 1) of the mask; a channel with a test
        /// stays dark.
        /// </summary>
        private bool Light(DevState dev, byte btUnitID, ulong ulMask, ulong ulLit)
        {
            List<ChlState> listChl = MaskChls(dev, btUnitID, ulMask);
            if (listChl == null || listChl.Count == 0)
            {
                return false;
            }
            lock (State.Lock)
            {
                foreach (ChlState chl in listChl)
                {
                    chl.Lit = (ulLit & (1UL << (chl.ChlID - 1))) != 0 && !chl.HasTest;
                }
                LogLight(listChl);
            }
            return true;
        }

        /// <summary>
        /// (The Plus real-time data has no state for a lit channel: the light shows here only.)
        /// </summary>
        private static void LogLight(List<ChlState> listChl)
        {
            Console.WriteLine("BtsServer: {0}-{1}: light {2}", listChl[0].DevType, listChl[0].DevID,
                string.Join(" ", listChl.Select(p => p.UnitID + "-" + p.ChlID + (p.Lit ? " on" : " off"))));
        }

        /// <summary>
        /// The 76 light: each unit's mask is the set of its channels lit from now on.
        /// </summary>
        private void OnLight76(Session session, RequestFrame request, byte[] frame)
        {
            PacketLight req = Read<PacketLight>(frame);
            DevState dev = Dev(req);
            bool bOk = dev != null && req.ListChls.Count > 0;
            foreach (Tuple<byte, ulong> unit in req.ListChls)
            {
                ulong ulAll = dev?.ListChl.Where(p => p.UnitID == unit.Item1).Aggregate(0UL, (m, p) => m | (1UL << (p.ChlID - 1))) ?? 0;
                bOk = bOk && (unit.Item2 & ~ulAll) == 0 && Light(dev, unit.Item1, ulAll, unit.Item2);
            }
            session.Send(To(new PacketLightResp(), req, Result(bOk)));
        }

        /// <summary>
        /// The 82 light: ChlID the channels addressed, Lighten those of them lit.
        /// </summary>
        private void OnLight82(Session session, RequestFrame request, byte[] frame)
        {
            ProtocLighten81 req = ReadProto(frame, ProtocLighten81.DefaultInstance);
            DevState dev = State.LookForDev((byte)req.DevType, (ushort)req.DevID);
            bool bOk = dev != null && req.LightenInfoCount > 0;
            foreach (LightenUnitChl unit in req.LightenInfoList)
            {
                bOk = bOk && Light(dev, (byte)unit.UnitID, unit.ChlID, unit.Lighten);
            }
            session.Send(ProtoResp(CMD_ID_BTSCS.SEND_LIGHT82_RESPONSE, ProtocLighten81Resp.DefaultInstance, req.DevType, req.DevID, 0, bOk));
        }

        private void OnPlusLight(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketLighten light = TPacketLighten.ParseFrom(req.ProtoBuf);
            List<ChlState> listChl = PlusChls(req, light.LightList.Select(p => p.ChNo));
            bool bOk = listChl.Count > 0 && listChl.All(p => p != null);
            if (bOk)
            {
                lock (State.Lock)
                {
                    for (int i = 0; i < listChl.Count; i++)
                    {
                        listChl[i].Lit = light.LightList[i].State == 1 && !listChl[i].HasTest;
                    }
                    LogLight(listChl);
                }
            }
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_LIGHT, TRespLighten.DefaultInstance, bOk));
        }

        private bool SetClock(DevState dev, DateTime time)
        {
            if (dev == null)
            {
                return false;
            }
            lock (_dicClock)
            {
                _dicClock[ValueValidate.MakeDevUid((byte)dev.DevType, dev.DevID)] = time - DateTime.Now;
            }
            Console.WriteLine("BtsServer: {0}-{1}: clock set to {2:yyyy-MM-dd HH:mm:ss}", dev.DevType, dev.DevID, time);
            return true;
        }

        private void OnSetRtc(Session session, RequestFrame request, byte[] frame)
        {
            PacketSetRtc req = Read<PacketSetRtc>(frame);
            session.Send(To(new PacketSetRtcResp(), req, Result(SetClock(Dev(req), req.Time))));
        }

        /// <summary>
        /// ProcessType 2 sets the clock to TimeStamp (the local wall-clock time as seconds since
        /// 1970; TimeZone the zone it is in).
        /// </summary>
        private void OnPlusSetRtc(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketRtc rtc = TPacketRtc.ParseFrom(req.ProtoBuf);
            DateTime time = new DateTime(1970, 1, 1).AddSeconds(rtc.TimeStamp);
            bool bOk = rtc.ProcessType == 2 && SetClock(State.LookForDev(req.DevType, req.DevID), time);
            session.Send(PlusResp(req, NDCPlusApp.CommandConstPlus.NORESP_SET_RTC, TRespRtc.DefaultInstance, bOk));
        }

        /// <summary>
        /// For each device asked for, the time (unix seconds) its data files last took a record;
        /// failed when one of them is not the stand-in's.
        /// </summary>
        private void OnGetLastRecDfTime(Session session, RequestFrame request, byte[] frame)
        {
            ProtocLastRecDf req = ReadProto(frame, ProtocLastRecDf.DefaultInstance);
            ProtocLastRecDfResp.Builder resp = ProtocLastRecDfResp.CreateBuilder();
            bool bOk = req.DevsCount > 0;
            lock (State.Lock)
            {
                foreach (TZwjLastDfTime d in req.DevsList)
                {
                    DevState dev = State.LookForDev((byte)d.DevType, (ushort)d.DevID);
                    bOk = bOk && dev != null;
                    DateTime last = dev == null || dev.ListChl.Count == 0 ? DateTime.MinValue : dev.ListChl.Max(p => p.LastRecTime);
                    ulong ulTime = last == DateTime.MinValue ? 0 : (ulong)(last.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
                    resp.AddDevs(d.ToBuilder().SetTime(ulTime).Build());
                }
            }
            session.Send(ProtoResp(CMD_ID_BTSCS.GET_LAST_RECDF_TIME_RESPONSE, resp.Build(), req.DevType, req.DevID, 0, bOk));
        }

        #endregion
    }
}
