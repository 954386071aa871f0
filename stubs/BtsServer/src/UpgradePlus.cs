using System;
using System.IO;
using System.Linq;
using System.Text;
using BTSPLUS;
using Common;
using Network;
using Network.App;

namespace BtsServer
{
    /// <summary>
    /// The upgrades of a Plus device: the program in put-file blocks (CmdUpdateXwjPlus: Plus 0x231,
    /// blocks counted from 1, each with the whole file's CRC-32 and size, checked after the last
    /// block; TYPE_EXECUTE the lower machine, TYPE_EXECUTE_CHL the sub machines XwjID, each a unit
    /// number) with the progress of each sub machine reported after (CMD_XWJ_COMPL), and TFTP
    /// (CmdTftp) as DevService's OnSetTftp, the central board's programs setting the sub machines'
    /// version. Put-file blocks of another file type go to the handler registered before this one.
    /// </summary>
    public partial class Handlers
    {
        private void RegisterUpgradePlus()
        {
            Handler previous;
            _dicHandler.TryGetValue(Key(PacketDefine.CMD_PLUS_EX, (ushort)CmdID.CmdUpgrade), out previous);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)CmdID.CmdUpgrade, (session, request, frame) => OnPutFileUpgrade(session, request, frame, previous ?? OnUnknown));
            Register(PacketDefine.CMD_PLUS_EX, PacketPlus.ProtoCmd.CmdTftp, OnTftpPlus);
        }

        private void OnPutFileUpgrade(Session session, RequestFrame request, byte[] frame, Handler other)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketPutFile proto = TPacketPutFile.ParseFrom(req.ProtoBuf);
            bool bZwj = proto.FileType == (uint)TPacketPutFile.Types.TYPE_FILE.TYPE_EXECUTE;
            if (!bZwj && proto.FileType != (uint)TPacketPutFile.Types.TYPE_FILE.TYPE_EXECUTE_CHL)
            {
                other(session, request, frame);
                return;
            }
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            TProtoXwjUpgradeInfo info = proto.XwjUpgrade;
            bool bOk = false;
            byte[] program = null;
            if (dev != null && (bZwj || (info.XwjIDCount > 0 && info.XwjIDList.All(p => dev.Units.Contains((byte)p)))))
            {
                program = TakeBlock(dev, bZwj, (ushort)(proto.BlockIndex - 1), (ushort)proto.BlockCount, info.Buf.ToByteArray(), out bOk);
            }
            if (program != null)
            {
                Crc32 crc = new Crc32();
                crc.CalcCrc32(program, 0);
                bOk = crc.Get() == info.Crc32 && program.Length == info.TotalSize;
                if (!bOk)
                {
                    Console.WriteLine("BtsServer: upgrade of {0}-{1} failed: CRC or size of the program wrong", dev.DevType, dev.DevID);
                    program = null;
                }
            }
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_PUT_FILE, TRespPutFile.CreateBuilder()
                .SetFileType(proto.FileType).SetBlockIndex(proto.BlockIndex).SetBlockCount(proto.BlockCount).Build(), bOk));
            if (program == null)
            {
                return;
            }
            string strVer = ProgramVersion(program);
            if (bZwj)
            {
                lock (State.Lock)
                {
                    dev.ZwjVer = strVer;
                }
            }
            for (int i = 0; !bZwj && i < info.XwjIDCount; i++)
            {
                foreach (uint uiPercent in new uint[] { 50, 100 })
                {
                    session.Send(new PacketPlus((ushort)CommandConst.CMD_XWJ_COMPL, TPacketXwjUpdateState.CreateBuilder()
                        .SetXwjCount((uint)info.XwjIDCount).SetCurrXwjIndex((uint)i).SetProcessPercent(uiPercent).Build())
                    {
                        DevType = req.DevType,
                        DevID = req.DevID,
                    });
                }
                lock (State.Lock)
                {
                    dev.DicXwjVer[(byte)info.XwjIDList[i]] = strVer;
                }
            }
            Console.WriteLine("BtsServer: {0}: {1}-{2} {3} upgraded to {4} ({5} bytes)", session.Peer, dev.DevType, dev.DevID,
                bZwj ? "lower machine" : "sub machines " + string.Join(",", info.XwjIDList), strVer, program.Length);
        }

        private void OnTftpPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TPacketTftpFile proto = TPacketTftpFile.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            string strFile = Encoding.UTF8.GetString(proto.FileName.ToByteArray());
            FtpUpgradeType.UpgradeType type = (FtpUpgradeType.UpgradeType)proto.FileType;
            bool bOk = dev != null && (type == FtpUpgradeType.UpgradeType.rollback || File.Exists(strFile));
            if (bOk)
            {
                string strVer = type == FtpUpgradeType.UpgradeType.rollback || type == FtpUpgradeType.UpgradeType.post
                    ? null : ProgramVersion(File.ReadAllBytes(strFile));
                lock (State.Lock)
                {
                    if (type == FtpUpgradeType.UpgradeType.start || type == FtpUpgradeType.UpgradeType.rollback)
                    {
                        dev.ZwjVer = strVer;
                    }
                    else if (type != FtpUpgradeType.UpgradeType.post)
                    {
                        foreach (byte btUnit in dev.Units)
                        {
                            dev.DicXwjVer[btUnit] = strVer;
                        }
                    }
                }
            }
            Console.WriteLine("BtsServer: {0}: TFTP {1} {2} ({3}): {4}", session.Peer, type, strFile, proto.TftpPort, bOk ? "done" : "failed");
            session.Send(PlusAnswer(req, (ushort)NDCPlusApp.CommandConstPlus.NORESP_SEND_TFTP, TRespTftpFile.CreateBuilder().SetFileType(proto.FileType).Build(), bOk));
        }
    }
}
