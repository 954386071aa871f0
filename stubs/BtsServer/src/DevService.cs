using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BTSCS;
using Common;
using Network;

namespace BtsServer
{
    /// <summary>
    /// The answers to the client's device-service calls: device identity (SET_DEV_INFO, SET_DEVID,
    /// DEL_OFFLINEDEV, RESTART_ZWJ, the lower and sub machines' serial numbers and versions), user
    /// rights (GET_POPEDOM, SET_POPEDOM: the groups and users the stand-in keeps) and the upgrades
    /// (the lower and sub machines' programs in blocks, TFTP). An upgraded program's version text
    /// is the file's first line (printable bytes up to the first control byte, at most 31), or
    /// "CRC " and its CRC-32 when it has none; the version requests return it from then on.
    /// </summary>
    public partial class Handlers
    {
        /// <summary>
        /// The bytes of one GET_POPEDOM answer frame.
        /// </summary>
        private const int PopedomFrameLen = 1024;

        private List<PacketGetPopedomResp.UGroupInfo> _listGroup;
        private List<PacketGetPopedomResp.UserInfo> _listUser;

        /// <summary>
        /// The program received so far of each device's upgrade (lower machine, or sub machines),
        /// keyed by device and kind.
        /// </summary>
        private readonly Dictionary<Tuple<DevState, bool>, List<byte>> _dicUpgrade = new Dictionary<Tuple<DevState, bool>, List<byte>>();

        private void RegisterDevService()
        {
            _listGroup = (State.Settings.Groups ?? new List<GroupSettings> { new GroupSettings { Name = "admin", Admin = true } })
                .Select(p => new PacketGetPopedomResp.UGroupInfo { UserGroup = Encoding.UTF8.GetBytes(p.Name ?? string.Empty), IsAdmin = p.Admin })
                .ToList();
            _listUser = (State.Settings.Users ?? new List<UserSettings> { new UserSettings { Name = "admin", Group = "admin" } })
                .Select(p => new PacketGetPopedomResp.UserInfo
                {
                    User = Encoding.UTF8.GetBytes(p.Name ?? string.Empty),
                    Pwd = Encoding.UTF8.GetBytes(p.Pwd ?? string.Empty),
                    UserGroup = Encoding.UTF8.GetBytes(p.Group ?? string.Empty),
                })
                .ToList();

            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SET_DEV_INFO_REQUEST, OnSetDevInfo);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SET_DEVID_REQUEST, OnSetDevID);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.DEL_OFFLINEDEV_REQUEST, OnDelOfflineDev);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.RESTART_ZWJ_REQUEST, OnRestartZwj);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_ZWJSN_REQUEST, OnGetZwjSn);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_ZWJVER_REQUEST, OnGetZwjVer);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_XWJVER_REQUEST, OnGetXwjVer);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_XWJVER_REQUESTEX, OnGetXwjVerEx);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_POPEDOM_REQUEST, OnGetPopedom);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SET_POPEDOM_REQUEST, OnSetPopedom);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SENDUPDATEZWJ_REQUEST, OnUpdateZwj);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SENDUPDATEXWJ_REQUEST, OnUpdateXwj);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SET_KEY_TFTP_REQUEST, OnSetTftp);
        }

        private static byte Ok(bool bOk)
        {
            return bOk ? PacketDefine.RESULT_NO_ERR : PacketDefine.RESULT_FAILED;
        }

        /// <summary>
        /// Reads a protobuf request (PacketProto) with its message type.
        /// </summary>
        private static T ReadProto<T>(RequestFrame request, byte[] frame, T defaultInstance) where T : Google.ProtocolBuffers.IMessage
        {
            PacketProto req = new PacketProto(request.CmdEx, defaultInstance);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException(typeof(T).Name + ": undecodable request");
            }
            return (T)req.Proto;
        }

        private void OnSetDevInfo(Session session, RequestFrame request, byte[] frame)
        {
            ProtocSetDevInfo proto = ReadProto(request, frame, ProtocSetDevInfo.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            if (dev != null)
            {
                lock (State.Lock)
                {
                    dev.Remark = StrChg.Utf8ToUnicode(proto.Remark);
                }
            }
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.SET_DEV_INFO_RESPONSE, ProtocSetDevInfoResp.DefaultInstance)
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = Ok(dev != null),
            });
        }

        /// <summary>
        /// A new number for the device (DevServicePlus.cs: ChangeDevID).
        /// </summary>
        private void OnSetDevID(Session session, RequestFrame request, byte[] frame)
        {
            PacketSetDevID req = Read<PacketSetDevID>(frame);
            bool bOk = ChangeDevID(req.DevType, req.DevID, req.NewDevID);
            Console.WriteLine("BtsServer: {0}: SET_DEVID {1}-{2} to {3}: {4}", session.Peer, (DevType.type)req.DevType, req.DevID, req.NewDevID, bOk ? "done" : "refused");
            session.Send(To(new PacketSetDevIDResp(), req, Ok(bOk)));
        }

        /// <summary>
        /// Forgets an offline device; an online (or unknown) one is refused.
        /// </summary>
        private void OnDelOfflineDev(Session session, RequestFrame request, byte[] frame)
        {
            PacketDeleteOfflineDev req = Read<PacketDeleteOfflineDev>(frame);
            bool bOk;
            lock (State.Lock)
            {
                DevState dev = Dev(req);
                bOk = dev != null && dev.Status == 0;
                if (bOk)
                {
                    State.ListDev.Remove(dev);
                }
            }
            session.Send(To(new PacketDeleteOfflineDevResp(), req, Ok(bOk)));
        }

        /// <summary>
        /// Restarting the lower machine ends the upgrades it was receiving.
        /// </summary>
        private void OnRestartZwj(Session session, RequestFrame request, byte[] frame)
        {
            PacketRestartZwj req = Read<PacketRestartZwj>(frame);
            DevState dev = Dev(req);
            if (dev != null)
            {
                lock (State.Lock)
                {
                    _dicUpgrade.Remove(Tuple.Create(dev, true));
                    _dicUpgrade.Remove(Tuple.Create(dev, false));
                }
                Console.WriteLine("BtsServer: {0}: RESTART_ZWJ {1}-{2}", session.Peer, dev.DevType, dev.DevID);
            }
            session.Send(To(new PacketRestartZwjResp(), req, Ok(dev != null)));
        }

        private void OnGetZwjSn(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetZwjSnReq req = Read<PacketGetZwjSnReq>(frame);
            DevState dev = Dev(req);
            PacketGetZwjSnResp resp = To(new PacketGetZwjSnResp(), req, Ok(dev != null));
            if (dev != null)
            {
                resp.SN = Text(Sn(dev), SnInfo.SN_LEN);
            }
            session.Send(resp);
        }

        private void OnGetZwjVer(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetZwjVer req = Read<PacketGetZwjVer>(frame);
            DevState dev = Dev(req);
            PacketGetZwjVerResp resp = To(new PacketGetZwjVerResp(), req, Ok(dev != null));
            if (dev != null)
            {
                lock (State.Lock)
                {
                    resp.Ver = Text(dev.ZwjVer, PacketGetVersionInfoResp.VER_LEN);
                }
            }
            session.Send(resp);
        }

        /// <summary>
        /// The version of the sub machine the head's unit names; refused for a unit the device lacks.
        /// </summary>
        private void OnGetXwjVer(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetXwjVer req = Read<PacketGetXwjVer>(frame);
            DevState dev = Dev(req);
            bool bOk = dev != null && dev.Units.Contains(req.UnitID);
            PacketGetXwjVerResp resp = To(new PacketGetXwjVerResp(), req, Ok(bOk));
            if (bOk)
            {
                lock (State.Lock)
                {
                    resp.Ver = Text(dev.XwjVer(req.UnitID), PacketGetVersionInfoResp.VER_LEN);
                }
            }
            session.Send(resp);
        }

        /// <summary>
        /// The unusual sub machines' versions: the stand-in's devices have none but their units,
        /// one entry each.
        /// </summary>
        private void OnGetXwjVerEx(Session session, RequestFrame request, byte[] frame)
        {
            ProtocXwjVerEx proto = ReadProto(request, frame, ProtocXwjVerEx.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            ProtocXwjVerExResp.Builder builder = ProtocXwjVerExResp.CreateBuilder();
            if (dev != null)
            {
                foreach (byte btUnit in dev.Units)
                {
                    builder.AddXwjVer(ProXwjInfo.DefaultInstance);
                }
            }
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.GET_XWJVER_RESPONSEEX, builder.Build())
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = Ok(dev != null),
            });
        }

        /// <summary>
        /// The groups and users, in frames of PopedomFrameLen bytes, the last with notExist.
        /// </summary>
        private void OnGetPopedom(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetPopedom req = Read<PacketGetPopedom>(frame);
            byte[] buf;
            lock (State.Lock)
            {
                buf = PacketGetPopedomResp.EncodeBuf(_listGroup, _listUser);
            }
            int nPos = 0;
            do
            {
                int nLen = Math.Min(PopedomFrameLen, buf.Length - nPos);
                byte[] part = new byte[nLen];
                Array.Copy(buf, nPos, part, 0, nLen);
                nPos += nLen;
                session.Send(To(new PacketGetPopedomResp
                {
                    DataBuf = part,
                    EndFlag = nPos < buf.Length ? PacketGetPopedomResp.endFlag.exist : PacketGetPopedomResp.endFlag.notExist,
                }, req));
            }
            while (nPos < buf.Length);
        }

        /// <summary>
        /// Replaces the groups and users. Refused when no admin group keeps a user, or a user's
        /// group is not in the list.
        /// </summary>
        private void OnSetPopedom(Session session, RequestFrame request, byte[] frame)
        {
            PacketSetPopedom req = Read<PacketSetPopedom>(frame);
            List<PacketGetPopedomResp.UGroupInfo> listGroup = new List<PacketGetPopedomResp.UGroupInfo>();
            List<PacketGetPopedomResp.UserInfo> listUser = new List<PacketGetPopedomResp.UserInfo>();
            PacketGetPopedomResp.DecodeBuf(req.DataBuf, ref listGroup, ref listUser);
            Func<byte[], string> name = b => Encoding.UTF8.GetString(b).TrimEnd('\0');
            HashSet<string> groups = new HashSet<string>(listGroup.Select(p => name(p.UserGroup)));
            HashSet<string> admins = new HashSet<string>(listGroup.Where(p => p.IsAdmin).Select(p => name(p.UserGroup)));
            bool bOk = listUser.All(p => groups.Contains(name(p.UserGroup))) && listUser.Any(p => admins.Contains(name(p.UserGroup)));
            if (bOk)
            {
                lock (State.Lock)
                {
                    _listGroup = listGroup;
                    _listUser = listUser;
                }
            }
            Console.WriteLine("BtsServer: {0}: SET_POPEDOM {1} groups, {2} users: {3}", session.Peer, listGroup.Count, listUser.Count, bOk ? "kept" : "refused");
            session.Send(To(new PacketSetPopedomResp(), req, Ok(bOk)));
        }

        /// <summary>
        /// The version text of an upgraded program (see the class comment).
        /// </summary>
        public static string ProgramVersion(byte[] program)
        {
            int nLen = 0;
            while (nLen < program.Length && nLen < 31 && program[nLen] >= 0x20 && program[nLen] < 0x7F)
            {
                nLen++;
            }
            if (nLen > 0)
            {
                return Encoding.ASCII.GetString(program, 0, nLen).Trim();
            }
            Crc32 crc = new Crc32();
            crc.CalcCrc32(program, 0);
            return string.Format("CRC {0:X8}", crc.Get());
        }

        /// <summary>
        /// One block of an upgrade: kept when it is the next one (a block sent again is answered
        /// again), the version set after the last. A device whose FailUpgradeAt is the block's
        /// index, a block out of order or an unknown device fails the upgrade, which then starts
        /// over. Returns the whole program after its last block, else null; bOk false on failure.
        /// </summary>
        private byte[] TakeBlock(DevState dev, bool bZwj, ushort sIndex, ushort sCount, byte[] data, out bool bOk)
        {
            bOk = false;
            if (dev == null)
            {
                return null;
            }
            Tuple<DevState, bool> key = Tuple.Create(dev, bZwj);
            lock (State.Lock)
            {
                List<byte> listData;
                if (!_dicUpgrade.TryGetValue(key, out listData) || sIndex == 0)
                {
                    listData = new List<byte>();
                    _dicUpgrade[key] = listData;
                }
                int nNext = (listData.Count + CmdUpdateZwj.BLOCK_SIZE - 1) / CmdUpdateZwj.BLOCK_SIZE;
                if (sIndex + 1 == nNext)
                {
                    bOk = true;
                    return null;
                }
                if (sIndex != nNext || sIndex >= sCount || dev.FailUpgradeAt == sIndex)
                {
                    _dicUpgrade.Remove(key);
                    Console.WriteLine("BtsServer: upgrade of {0}-{1} failed at block {2} of {3}", dev.DevType, dev.DevID, sIndex, sCount);
                    return null;
                }
                listData.AddRange(data);
                bOk = true;
                if (sIndex + 1 < sCount)
                {
                    return null;
                }
                _dicUpgrade.Remove(key);
                return listData.ToArray();
            }
        }

        private void OnUpdateZwj(Session session, RequestFrame request, byte[] frame)
        {
            PacketUpdateZwjData req = Read<PacketUpdateZwjData>(frame);
            DevState dev = Dev(req);
            bool bOk;
            byte[] program = TakeBlock(dev, true, req.PacketIndex, req.PacketCount, req.Data, out bOk);
            if (program != null)
            {
                lock (State.Lock)
                {
                    dev.ZwjVer = ProgramVersion(program);
                }
                Console.WriteLine("BtsServer: {0}: {1}-{2} lower machine upgraded to {3} ({4} bytes)", session.Peer, dev.DevType, dev.DevID, dev.ZwjVer, program.Length);
            }
            session.Send(To(new PacketUpdateZwjResp { UpdateCmdType = req.UpdateCmdType }, req, Ok(bOk)));
        }

        /// <summary>
        /// A block of the sub machines' program; after the last the progress of each sub machine
        /// (XwjID: its unit) is reported (half, then done) and its version set.
        /// </summary>
        private void OnUpdateXwj(Session session, RequestFrame request, byte[] frame)
        {
            PacketUpdateXwjData req = Read<PacketUpdateXwjData>(frame);
            DevState dev = Dev(req);
            bool bOk = false;
            byte[] program = null;
            if (dev != null && req.XwjID.Count > 0 && req.XwjID.All(p => dev.Units.Contains(p)))
            {
                program = TakeBlock(dev, false, req.PacketIndex, req.PacketCount, req.Data, out bOk);
            }
            session.Send(To(new PacketUpdateXwjResp { UpdateCmdType = req.UpdateCmdType }, req, Ok(bOk)));
            if (program == null)
            {
                return;
            }
            string strVer = ProgramVersion(program);
            for (int i = 0; i < req.XwjID.Count; i++)
            {
                foreach (byte btProgress in new byte[] { 50, 100 })
                {
                    session.Send(To(new PacketUpdateXwjProgressResp
                    {
                        XwjCount = (ushort)req.XwjID.Count,
                        CurrXwjIndex = (ushort)i,
                        Progress = btProgress,
                    }, req));
                }
                lock (State.Lock)
                {
                    dev.DicXwjVer[req.XwjID[i]] = strVer;
                }
            }
            Console.WriteLine("BtsServer: {0}: {1}-{2} sub machines {3} upgraded to {4}", session.Peer, dev.DevType, dev.DevID, string.Join(",", req.XwjID), strVer);
        }

        /// <summary>
        /// TFTP: the device fetches the file named (the stand-in reads it from its own disk; the
        /// client is on the same machine). start and post need the file, start sets the lower
        /// machine's version from it; rollback goes back to the settings' version.
        /// </summary>
        private void OnSetTftp(Session session, RequestFrame request, byte[] frame)
        {
            ProtocTFTPFile proto = ReadProto(request, frame, ProtocTFTPFile.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            string strFile = Encoding.Default.GetString(proto.FileName.ToByteArray());
            bool bOk = dev != null;
            FtpUpgradeType.UpgradeType type = (FtpUpgradeType.UpgradeType)proto.Type;
            if (bOk && type == FtpUpgradeType.UpgradeType.rollback)
            {
                lock (State.Lock)
                {
                    dev.ZwjVer = null;
                }
            }
            else if (bOk)
            {
                bOk = File.Exists(strFile);
                if (bOk && type == FtpUpgradeType.UpgradeType.start)
                {
                    string strVer = ProgramVersion(File.ReadAllBytes(strFile));
                    lock (State.Lock)
                    {
                        dev.ZwjVer = strVer;
                    }
                }
            }
            Console.WriteLine("BtsServer: {0}: TFTP {1} {2} ({3}): {4}", session.Peer, type, strFile, proto.Port, bOk ? "done" : "failed");
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.SET_KEY_TFTP_RESPONSE, ProtocTFTPFileResp.CreateBuilder().SetType(proto.Type).Build())
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = Ok(bOk),
            });
        }
    }
}
