using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BTSCS;
using Common;
using MISC;
using Network;

namespace BtsServer
{
    /// <summary>
    /// The files a step names by GUID (DownloadStepGuidFileManager over DownloadGuidFileClient),
    /// served from the settings' GuidDir, each file named by its GUID (32 hex digits, Guid "N"):
    /// GET_ZWJ_FILE_REQUEST gets &lt;guid&gt;.cnd (a condition file, 33-byte records) or
    /// &lt;guid&gt;.step (an expression file) as it is; GET_SIM_FILE_REQUEST gets &lt;guid&gt;.sim, a
    /// text file of rows "time value" (time in ms, value in thousandths of its unit), answered with
    /// the header (PacketGetSimInfoResp: 4-byte index, time and value, units 0, relative time) and the
    /// rows as records of index, time and value (int32 each; a Plus channel's value a float). The
    /// file goes in PacketGuidFileResp chunks (Flag Data) and ends with Flag End; a GUID without a
    /// file gets Flag Failed.
    /// </summary>
    public partial class Handlers
    {
        /// <summary>
        /// Bytes of file a chunk carries; a whole number of 12-byte sim records.
        /// </summary>
        private const int GuidChunkLen = 4092;

        private void RegisterGuidFiles()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_ZWJ_FILE_REQUEST, OnGetZwjFile);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_SIM_FILE_REQUEST, OnGetSimFile);
        }

        /// <summary>
        /// The file of the GUID with the first of the extensions that exists; null when none.
        /// </summary>
        private string GuidFilePath(byte[] guid, params string[] extensions)
        {
            string strName = new Guid(guid).ToString("N");
            return extensions.Select(ext => Path.Combine(State.Settings.GuidDir, strName + ext)).FirstOrDefault(File.Exists);
        }

        private void OnGetZwjFile(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetZwjFileInfo req = Read<PacketGetZwjFileInfo>(frame);
            string strPath = GuidFilePath(req.Guid, ".cnd", ".step");
            if (strPath == null)
            {
                Console.Error.WriteLine("BtsServer: no file of GUID {0}", new Guid(req.Guid));
                SendGuidFileFailed(session, req);
                return;
            }
            SendGuidFile(session, req, File.ReadAllBytes(strPath));
        }

        private void OnGetSimFile(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetSimFileInfo req = Read<PacketGetSimFileInfo>(frame);
            string strPath = GuidFilePath(req.Guid, ".sim");
            if (strPath == null)
            {
                Console.Error.WriteLine("BtsServer: no simulation file of GUID {0}", new Guid(req.Guid));
                SendGuidFileFailed(session, req);
                return;
            }
            bool bFloat = DevType.IsPlus((DevType.type)req.DevType);
            List<byte> data = new List<byte>();
            int nIndex = 0;
            foreach (string strLine in File.ReadAllLines(strPath))
            {
                string[] parts = strLine.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                {
                    continue;
                }
                int nTime = (int)Math.Round(double.Parse(parts[0], CultureInfo.InvariantCulture));
                double dValue = double.Parse(parts[1], CultureInfo.InvariantCulture);
                data.AddRange(BitConverter.GetBytes(++nIndex));
                data.AddRange(BitConverter.GetBytes(nTime));
                data.AddRange(bFloat ? BitConverter.GetBytes((float)dValue) : BitConverter.GetBytes((int)Math.Round(dValue)));
            }
            PacketGetSimInfoResp head = To(new PacketGetSimInfoResp(), req);
            head.IndexLen = 4;
            head.TimeLen = 4;
            head.TimeUnit = 0;
            head.ValueLen = 4;
            head.ValueUnit = 0;
            head.ListSimPath = new List<byte>(Encoding.UTF8.GetBytes(strPath));
            head.TimeType = 0;
            session.Send(head);
            SendGuidFile(session, req, data.ToArray());
        }

        private static void SendGuidFile(Session session, BTSCS.Packet req, byte[] file)
        {
            for (int nPos = 0; nPos < file.Length; nPos += GuidChunkLen)
            {
                PacketGuidFileResp chunk = To(new PacketGuidFileResp(), req);
                chunk.Flag = PacketGuidFileResp.FlagType.Data;
                chunk.Data = file.Skip(nPos).Take(GuidChunkLen).ToArray();
                session.Send(chunk);
            }
            PacketGuidFileResp end = To(new PacketGuidFileResp(), req);
            end.Flag = PacketGuidFileResp.FlagType.End;
            session.Send(end);
        }

        private static void SendGuidFileFailed(Session session, BTSCS.Packet req)
        {
            PacketGuidFileResp failed = To(new PacketGuidFileResp(), req, PacketDefine.RESULT_FAILED);
            failed.Flag = PacketGuidFileResp.FlagType.Failed;
            session.Send(failed);
        }
    }
}
