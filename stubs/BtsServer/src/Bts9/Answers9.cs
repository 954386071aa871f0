using System.Collections.Generic;
using System.Linq;
using BTS9;
using Common;

namespace BtsServer.Bts9
{
    /// <summary>
    /// The answers to what Client9 asks at and after connecting: the connect (the server's version),
    /// the login, the heartbeat, the device list and the device tree (select: the lower machine with
    /// its units' ranges, channels and aux channels).
    /// </summary>
    public partial class Handlers9
    {
        /// <summary>
        /// The ranges each unit reports: voltage (V) and charge and discharge current (A).
        /// </summary>
        private const float VoltRange = 5f;
        private const float CurrRange = 10f;

        private void RegisterAnswers9()
        {
            Register(PacketBase.Cmds.sendConnect, OnConnect);
            Register(PacketBase.Cmds.sendLogin, OnLogin);
            Register(PacketBase.Cmds.heartBeat, OnHeartBeat);
            Register(PacketBase.Cmds.GetDevList, OnGetDevList);
            Register(PacketBase.Cmds.SelectZwj, OnSelectZwj);
        }

        private void OnConnect(Session session, byte[] frame)
        {
            PacketConnect req = Read<PacketConnect>(frame);
            Console9("{0} connects: {1} {2}", session.Peer, req.ClientType, req.ClientVerStr);
            session.Send(Answer(new PacketConnectResp { SvrVerStr = State.State.Settings.ServerVersion9 }, req));
        }

        private void OnLogin(Session session, byte[] frame)
        {
            PacketLogin req = Read<PacketLogin>(frame);
            session.IsLogined = true;
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.sendLoginResp), req));
        }

        private void OnHeartBeat(Session session, byte[] frame)
        {
            PacketEmpty req = Read(frame, new PacketEmpty(PacketBase.Cmds.heartBeat));
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.heartBeatResp), req));
        }

        /// <summary>
        /// The real devices (DeviceType 0), all online; the stand-in has no virtual ones (1).
        /// </summary>
        private void OnGetDevList(Session session, byte[] frame)
        {
            PacketGetDevList req = Read<PacketGetDevList>(frame);
            PacketGetDevListResp resp = Answer(new PacketGetDevListResp { DeviceType = req.DeviceType }, req);
            if (req.DeviceType == 0)
            {
                resp.ListDev = State.ListDev.Select(p => new PackDev { DevID = p.Dev.DevID, IsOnline = p.Dev.Status == 1 ? (byte)1 : (byte)0 }).ToList();
            }
            session.Send(resp);
        }

        private void OnSelectZwj(Session session, byte[] frame)
        {
            PacketSelectZwj req = Read<PacketSelectZwj>(frame);
            Dev9 dev = req.DeviceType == 0 ? State.LookForDevByID(req.DevID) : null;
            PacketSelectZwjResp resp = Answer(new PacketSelectZwjResp(), req, dev != null);
            if (dev != null)
            {
                resp.DevVer = dev.Dev.Version;
                resp.DevInfo.DevID = dev.Dev.DevID;
                resp.DevInfo.ListZwj.Add(MakeZwj(dev));
            }
            session.Send(resp);
        }

        private static PackZwj MakeZwj(Dev9 dev)
        {
            PackZwj zwj = new PackZwj
            {
                ZwjNuid = (int)dev.Nuid,
                DevID = dev.Dev.DevID,
                DevType = (byte)dev.Dev.DevType,
                IsOnline = dev.Dev.Status == 1 ? (byte)1 : (byte)0,
                DevName = string.Format("{0}-{1}", dev.Dev.DevType, dev.Dev.DevID),
                ZwjSn = string.Format("SN{0:X8}", dev.Nuid),
                ZwjIP = "127.0.0.1",
                FirewareVer = dev.Dev.Version.ToString(),
                HardwareVer = "1",
            };
            foreach (byte btUnit in dev.Dev.Units)
            {
                PackUnit unit = new PackUnit();
                unit.Range.ListVoltRange.Add(VoltRange);
                unit.Range.ListChgCurrRange.Add(CurrRange);
                unit.Range.ListDChgCurrRange.Add(CurrRange);
                foreach (Chl9 chl in dev.ListChl.Where(p => p.Chl.UnitID == btUnit))
                {
                    unit.ListChl.Add(new PackChlWithStatus { Chl = MakeChl(dev, chl.Chl, BTS.EnumChlType.Chl, (byte)chl.Chl.RealChlID) });
                }
                foreach (ChlState chl in dev.Dev.ListChl.Where(p => p.UnitID == btUnit))
                {
                    foreach (AuxState aux in chl.ListAux)
                    {
                        unit.ListChl.Add(new PackChlWithStatus { Chl = MakeChl(dev, chl, BTS.EnumChlType.Aux, (byte)aux.AuxID) });
                    }
                }
                zwj.ListUnit.Add(unit);
            }
            return zwj;
        }

        /// <summary>
        /// A channel of the tree; an aux channel is numbered by its aux id, its row and column the
        /// unit and channel of its main channel.
        /// </summary>
        private static PackChlEx MakeChl(Dev9 dev, ChlState chl, BTS.EnumChlType t, byte btRealChlID)
        {
            return new PackChlEx
            {
                DevID = dev.Dev.DevID,
                DevType = (byte)dev.Dev.DevType,
                ZwjNuid = dev.Nuid,
                UnitNuid = dev.Nuid,
                UnitID = chl.UnitID,
                RealChlID = btRealChlID,
                ChlRow = chl.UnitID,
                ChlCol = (byte)chl.ChlID,
                ChlType = t,
            };
        }

        private static void Console9(string strFormat, params object[] args)
        {
            System.Console.WriteLine("BtsServer: 9.x " + string.Format(strFormat, args));
        }
    }
}
