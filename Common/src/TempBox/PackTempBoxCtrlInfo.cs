using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A temperature chamber controller in the server's controller list: whether it is online
    /// (1 byte, 1 = online), the controller itself (PackZwj), its build time (PackTime, 8 bytes), then
    /// its chambers: their count (2 bytes) and each (PackTempBoxInfo).
    /// </summary>
    public class PackTempBoxCtrlInfo
    {
        public byte IsOnline { get; set; }

        public PackZwj ZwjInfo { get; set; } = new PackZwj();

        public PackTime BulidTime { get; set; } = new PackTime();

        public List<PackTempBoxInfo> ListTempBoxInfo { get; set; } = new List<PackTempBoxInfo>();

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, IsOnline);
            ZwjInfo.Encode(data);
            BulidTime.Encode(data);
            EncodeDecodeBase.EncodeValue(data, (ushort)ListTempBoxInfo.Count, false);
            foreach (PackTempBoxInfo info in ListTempBoxInfo)
            {
                info.Encode(data);
            }
        }

        public int Decode(byte[] data, int nPos)
        {
            byte btIsOnline = 0;
            ushort sCount = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btIsOnline);
            IsOnline = btIsOnline;
            ZwjInfo = new PackZwj();
            nPos += ZwjInfo.Decode(data, nPos);
            BulidTime = new PackTime();
            nPos += BulidTime.Decode(data, nPos);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            ListTempBoxInfo = new List<PackTempBoxInfo>();
            for (int i = 0; i < sCount; i++)
            {
                PackTempBoxInfo info = new PackTempBoxInfo();
                nPos += info.Decode(data, nPos);
                ListTempBoxInfo.Add(info);
            }
            return nPos - nStart;
        }
    }
}
