using System;
using System.Linq;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;
using Network;
using Network.App;

namespace BtsServer
{
    /// <summary>
    /// Device identity on the Plus path (a Plus device, or SendDelOfflineDev when the server
    /// allows 256 lower machines): a new device number (CmdSetDevID, the rules of SET_DEVID), the
    /// lower machine's restart (CmdRestart: the upgrades and configuration transfers it was
    /// receiving end), the deletion of an offline device (CMD_DELETE_OFFLINE_DEV) and the version
    /// information (CmdGetVersionInfoPlus: the server's, lower machine's and each sub machine's
    /// versions, serial numbers and GUIDs, as the binary SAVE_DEV_VERSION answer has them); the
    /// Plus device selection (CMD_SELECT_DEV) of such a client.
    /// </summary>
    public partial class Handlers
    {
        private const string MadeTime = "2024-01-01 00:00:00";

        private void RegisterDevServicePlus()
        {
            Register(PacketDefine.CMD_PLUS_EX, PacketPlus.ProtoCmd.CmdSetDevID, OnSetDevIDPlus);
            Register(PacketDefine.CMD_PLUS_EX, PacketPlus.ProtoCmd.CmdRestart, OnRestartZwjPlus);
            Register(PacketDefine.CMD_PLUS_EX, BTSPLUS.CMD.CMD_DELETE_OFFLINE_DEV, OnDelOfflineDevPlus);
            Register(PacketDefine.CMD_PLUS_EX, CmdGetVersionInfoPlus.CMD_GET_VERSION_INFO, OnGetVersionInfoPlus);
            Register(PacketDefine.CMD_PLUS_EX, BTSPLUS.CMD.CMD_SELECT_DEV, OnSelectDevPlus);
        }

        /// <summary>
        /// The Plus form of SELECT_DEV (the client's choice when it allows 256 lower machines).
        /// </summary>
        private void OnSelectDevPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_SEL_DEV, TRespSelectDev.DefaultInstance, State.LookForDev(req.DevType, req.DevID) != null));
        }

        /// <summary>
        /// Gives the device a new number: refused for an unknown device, a number that does not
        /// fit the frame's byte, one another device of its type has, or a device that runs a test.
        /// </summary>
        private bool ChangeDevID(byte btDevType, ushort sDevID, uint uiNewDevID)
        {
            lock (State.Lock)
            {
                DevState dev = State.LookForDev(btDevType, sDevID);
                bool bOk = dev != null && uiNewDevID != 0 && uiNewDevID <= byte.MaxValue && State.LookForDev(btDevType, (ushort)uiNewDevID) == null
                    && dev.ListChl.All(p => p.State != ChlRunState.Running);
                if (bOk)
                {
                    dev.DevID = (ushort)uiNewDevID;
                    foreach (ChlState chl in dev.ListChl)
                    {
                        chl.DevID = (ushort)uiNewDevID;
                    }
                }
                return bOk;
            }
        }

        private void OnSetDevIDPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketSetDevID proto = TPacketSetDevID.ParseFrom(req.ProtoBuf);
            bool bOk = ChangeDevID(req.DevType, req.DevID, proto.NewDevID);
            Console.WriteLine("BtsServer: {0}: SET_DEVID {1}-{2} to {3}: {4}", session.Peer, (DevType.type)req.DevType, req.DevID, proto.NewDevID, bOk ? "done" : "refused");
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_SET_DEV_ID, TRespSetDevID.DefaultInstance, bOk));
        }

        private void OnRestartZwjPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            if (dev != null)
            {
                lock (State.Lock)
                {
                    _dicUpgrade.Remove(Tuple.Create(dev, true));
                    _dicUpgrade.Remove(Tuple.Create(dev, false));
                    _dicAdapterFile.Remove(dev);
                }
                Console.WriteLine("BtsServer: {0}: RESTART_ZWJ {1}-{2}", session.Peer, dev.DevType, dev.DevID);
            }
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_RESTART_ZWJ, TRespRestart.DefaultInstance, dev != null));
        }

        /// <summary>
        /// Forgets an offline device; an online (or unknown) one is refused.
        /// </summary>
        private void OnDelOfflineDevPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            bool bOk;
            lock (State.Lock)
            {
                DevState dev = State.LookForDev(req.DevType, req.DevID);
                bOk = dev != null && dev.Status == 0;
                if (bOk)
                {
                    State.ListDev.Remove(dev);
                }
            }
            Console.WriteLine("BtsServer: {0}: DEL_OFFLINEDEV {1}-{2}: {3}", session.Peer, (DevType.type)req.DevType, req.DevID, bOk ? "done" : "refused");
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_DEL_OFFLINE_DEV, TRespDeleteOfflineDev.DefaultInstance, bOk));
        }

        /// <summary>
        /// A sub machine (unit) as the version information describes it.
        /// </summary>
        private static TProtoXwjInfo XwjInfo(DevState dev, byte btUnit)
        {
            return TProtoXwjInfo.CreateBuilder()
                .SetXwjNo(btUnit)
                .SetGuidNo(ByteString.CopyFrom(Guid(dev, btUnit)))
                .SetGuidTime(ByteString.CopyFromUtf8(MadeTime))
                .SetSoftVersion(ByteString.CopyFromUtf8(dev.XwjVer(btUnit)))
                .SetFactorySN(ByteString.CopyFromUtf8(Sn(dev) + "-" + btUnit))
                .SetFactoryTime(ByteString.CopyFromUtf8(MadeTime))
                .Build();
        }

        private void OnGetVersionInfoPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketGetVersionInfo proto = TPacketGetVersionInfo.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            TRespGetVersionInfo.Builder resp = TRespGetVersionInfo.CreateBuilder().SetChlID(proto.ChlID).SetTestID(proto.TestID);
            if (dev != null)
            {
                lock (State.Lock)
                {
                    resp.SetServerVer(ByteString.CopyFromUtf8(State.Settings.ServerVersionText ?? string.Empty))
                        .SetCurServerVer(ByteString.CopyFromUtf8(State.Settings.ServerVersionText ?? string.Empty))
                        .SetZwjVer(ByteString.CopyFromUtf8(dev.ZwjVer))
                        .SetZwjSn(ByteString.CopyFromUtf8(Sn(dev)))
                        .SetGuidNo(ByteString.CopyFrom(Guid(dev, 0)))
                        .SetGuidTime(ByteString.CopyFromUtf8(MadeTime))
                        .SetFactoryTime(ByteString.CopyFromUtf8(MadeTime))
                        .SetCNPTime(ByteString.CopyFromUtf8(MadeTime));
                    if (dev.Units.Any())
                    {
                        resp.SetMainXwjInfo(XwjInfo(dev, dev.Units.First()));
                    }
                    foreach (byte btUnit in dev.Units)
                    {
                        resp.AddAuxXwjInfo(XwjInfo(dev, btUnit));
                    }
                }
            }
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_VERSION_INFO, resp.Build(), dev != null));
        }
    }
}
