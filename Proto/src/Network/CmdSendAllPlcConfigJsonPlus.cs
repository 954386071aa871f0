/*
 * Splits a JSON configuration string into upgrade packets of at most 3500 bytes and sends them to
 * a device one at a time. The constructor stores the text and builds the whole packet list at
 * once, so the object is ready to send right after construction. SendCmd sends the packet at the
 * current index. ResendCmd sends that same packet again and counts the retry. SendNextCmd moves
 * the index on and returns false once the last packet has been passed. Every packet carries the
 * block count, its 1-based block index, the CRC32 of the whole buffer and the total size, so the
 * receiver can reassemble and check the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    public class CmdSendAllPlcConfigJsonPlus : CmdToSvrPlus
    {
        /// <summary>
        /// json文件内容
        /// </summary>
        string _jsonData = string.Empty;
        /// <summary>
        /// 发送json的包
        /// </summary>
        List<PacketPlus> _listCmd = new List<PacketPlus>();

        /// <summary>
        /// Zero-based index into _listCmd of the packet being sent; SetJsonFileCmd resets it to 0
        /// whenever it rebuilds the list.
        /// </summary>
        private int _packetIndex = 0;
        /// <summary>
        /// 数据包序号(从零开始)
        /// </summary>
        public int PacketIndex
        {
            get { return this._packetIndex; }
        }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int PacketCount
        {
            get { return _listCmd.Count; }
        }
        /// <summary>
        /// 升级文件数据包
        /// </summary>
        public List<PacketPlus> ListCmd
        {
            get { return _listCmd; }
            // PacketCount follows whatever list is assigned here, but _packetIndex is not reset.
            set { _listCmd = value; }
        }
        public CmdSendAllPlcConfigJsonPlus(OnLineInterface netWork, byte btDevType, ushort sDevID
            , string strJsonData)
            : base(netWork, btDevType, sDevID)
        {
            _jsonData = strJsonData;
            _currCmdType = CmdToSvr.CmdType.AllPlcConfigJson;
            // Builds the packets during construction; if the JSON is empty or whitespace the list
            // stays empty and the first send throws.
            SetJsonFileCmd(Guid.NewGuid().ToByteArray());
        }
        public void SetJsonFileCmd(byte[] guid)
        {
            // Empty or whitespace text leaves both the list and the index untouched.
            if (string.IsNullOrWhiteSpace(_jsonData))
            {
                return;
            }
            byte[] buf = System.Text.Encoding.Default.GetBytes(_jsonData);
            // Ceiling division: 7200 bytes gives 2 full blocks plus a remainder of 200, so 3
            // packets.
            int nCount = buf.Count() / 3500;
            if (buf.Count() % 3500 != 0)
                nCount += 1;
            _packetIndex = 0;
            _listCmd.Clear();
            Crc32 crc32 = new Crc32();
            // The CRC is computed once over the whole buffer, so every packet carries the same
            // value.
            crc32.CalcCrc32(buf, 0);
            for (int i = 0; i < nCount; i++)
            {
                BTSPLUS.TPacketPutFile.Builder putFileBuilder = BTSPLUS.TPacketPutFile.CreateBuilder();
                putFileBuilder.FileType = (uint)TPacketPutFile.Types.TYPE_FILE.TYPE_PLC;        //PLC
                putFileBuilder.BlockCount = (uint)nCount;      //块个数
                putFileBuilder.BlockIndex = (uint)(i + 1); //块序号

                int nPart = 3500;
                // Only the last short block takes the remainder: with 7200 bytes and i = 2, 10500
                // > 7200, so 200 bytes are copied from offset 7000. With exactly 7000 bytes, i = 1
                // gives 7000 > 7000 false, so the last block keeps the full 3500 and a zero
                // remainder is never used.
                if ((i + 1) * 3500 > buf.Count())
                {
                    nPart = buf.Count() % 3500;
                }
                TProtoExtDevJSONInfo.Builder devJsonBuilder = TProtoExtDevJSONInfo.CreateBuilder();
                devJsonBuilder.Buf = ByteString.CopyFrom(buf, i * 3500, nPart);
                devJsonBuilder.Crc32 = crc32.Get();
                devJsonBuilder.TotalSize = (uint)buf.Count();
                putFileBuilder.ExtDevJSON = devJsonBuilder.Build();
                PacketPlus cmd = new PacketPlus((ushort)CmdID.CmdUpgrade, putFileBuilder.Build());
                cmd.DevType = DevType;
                cmd.DevID = DevID;
                _listCmd.Add(cmd);
            }
        }
        public override void SendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;    //上次发送命令时间始终为上次发送命令时间
            ResendTimes = 0;
        }

        /// <summary>
        /// 重发命令，不改变命令传输的序号
        /// </summary>
        public override void ResendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        /// <summary>
        /// 发送下一个命令
        /// </summary>
        /// <returns>如果发送完了，则返回false，如果未发完，则发送下一个命令，返回true</returns>
        public override bool SendNextCmd()
        {
            // The index is advanced before the check, so after the last packet it stays equal to
            // PacketCount; a later ResendCmd then only logs an error.
            _packetIndex += 1;
            if (_packetIndex >= PacketCount)//如果发送完了，则返回false
            {
                return false;
            }

            SendCmd();
            return true;
        }

        protected void SendCurrCmd()
        {
            // An empty list is an error here, unlike an out-of-range index, which is only logged.
            if (_listCmd.Count == 0)
            {
                throw new Exception("Json配置文件数据长度为0");
            }

            if (_packetIndex < 0 || _packetIndex >= PacketCount)
            {
                LogFile.LogErr(string.Format("数据总包数:{0},当前包序号:{1}", PacketCount, _packetIndex));
                return;
            }

            this.SendNetWork.SendCmd(_listCmd[_packetIndex]);
            LogFile.LogHit(string.Format("设备{0}-{1}发送转换器json配置文件到中位机命令{2}", DevType, DevID, _packetIndex + 1));
        }
    }
}
