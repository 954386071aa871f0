/*
 * Turns a json configuration text into an ordered list of file packets for one device and sends
 * them one at a time. The constructor cuts the text into a 200-byte header packet, data packets of
 * up to 3000 bytes and an end packet carrying a CRC32, and all of them share one new GUID. SendCmd
 * and ResendCmd send the packet at PacketIndex and update LastSendTime and ResendTimes, which the
 * base class's IsTimeOut and AllowResend read. SendNextCmd moves to the next packet and returns
 * false after the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// 发送转换器中的所有PLC配置
    /// </summary>
    public class CmdSendAllPlcConfigJson : CmdToSvr
    {
        private byte _devType;
        private ushort _devID;
        /// <summary>
        /// Position in _listCmd of the packet that SendCmd and ResendCmd send. It starts at 0, the
        /// header packet, and only SendNextCmd advances it.
        /// </summary>
        private int _packetIndex;
        /// <summary>
        /// 命令List
        /// </summary>
        public List<BTSCS.PacketSendZwjFile> ListCmd
        {
            get
            {
                return _listCmd;
            }
            set
            {
                _listCmd = value;
            }
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        public byte DevType
        {
            get
            {
                return _devType;
            }
            set
            {
                _devType = value;
            }
        }
        /// <summary>
        /// 设备ID
        /// </summary>
        public ushort DevID
        {
            get
            {
                return _devID;
            }
            set
            {
                _devID = value;
            }
        }

        public int PacketIndex
        {
            get
            {
                return _packetIndex;
            }
        }

        /// <summary>
        /// Number of packets built, including the header and the end packet. It is 0 when the json
        /// text was empty or whitespace.
        /// </summary>
        public int PacketCount
        {
            get
            {
                return _listCmd.Count;
            }
        }
        private List<BTSCS.PacketSendZwjFile> _listCmd = new List<BTSCS.PacketSendZwjFile>();
        private string _jsonData = string.Empty;
        /// <summary>
        /// Adapter GUID bytes that SetFileHead writes into the header packet after its two leading
        /// bytes.
        /// </summary>
        private List<byte> _listdapterGuid = new List<byte>();

        public CmdSendAllPlcConfigJson(OnLineInterface netWork, byte btDevType, ushort sDevID, string strJsonData, List<byte> listdapterGuid)
            : base(netWork)
        {
            _currCmdType = CmdType.AllPlcConfigJson;
            _devType = btDevType;
            _devID = sDevID;
            _jsonData = strJsonData;
            _listdapterGuid = listdapterGuid;
            // A fresh GUID for each command instance ties its header, data and end packets
            // together.
            SetJsonFileCmd(Guid.NewGuid().ToByteArray());
        }

        protected void SetJsonFileCmd(byte[] guid)
        {
            // Empty or whitespace text leaves _listCmd as the empty list from its initializer, so
            // SendCurrCmd throws later.
            if (string.IsNullOrWhiteSpace(_jsonData))
            {
                return;
            }
            byte[] data = Encoding.Default.GetBytes(_jsonData);
            // Number of data packets, rounded up. For 7000 bytes, 7000 / 3000 gives 2, and the
            // 1000-byte remainder adds 1, so size is 3.
            int size = data.Count() / 3000;
            if (data.Count() % 3000 != 0)
            {
                size++;
            }
            _packetIndex = 0;
            _listCmd = new List<PacketSendZwjFile>();
            BTSCS.PacketSendZwjFile packetTmp = new PacketSendZwjFile();
            packetTmp.DevType = this.DevType;
            packetTmp.DevID = this.DevID;
            packetTmp.UnitID = 1;
            packetTmp.Guid = guid;
            packetTmp.FileTypee = PacketSendZwjFile.FileType.AdapterJsonFile;
            packetTmp.CmdTypee = PacketSendZwjFile.CmdType.Data;
            // The header is Index 1, so the data packets are numbered from 2.
            packetTmp.Index = 1;
            List<byte> fileHead = new List<byte>();
            SetFileHead(fileHead);
            packetTmp.FileData = fileHead.ToArray();
            _listCmd.Add(packetTmp);
            for (int i = 0; i < size; ++i)
            {
                packetTmp = new PacketSendZwjFile();
                packetTmp.DevType = this.DevType;
                packetTmp.DevID = this.DevID;
                packetTmp.UnitID = 1;
                packetTmp.Guid = guid;
                packetTmp.FileTypee = PacketSendZwjFile.FileType.AdapterJsonFile;
                packetTmp.CmdTypee = PacketSendZwjFile.CmdType.Data;
                packetTmp.Index = (uint)(i + 2);
                int dataLen = 3000;
                // Only the last chunk can be short, and only when the length is not a multiple of
                // 3000. For 7000 bytes, chunk i = 2 copies 1000 bytes from offset 6000; for 6000
                // bytes, both chunks take 3000.
                if (i == size - 1 && data.Count() % 3000 != 0)
                {
                    dataLen = data.Count() % 3000;
                }
                packetTmp.FileData = new byte[dataLen];
                Array.Copy(data, i * 3000, packetTmp.FileData, 0, dataLen);
                _listCmd.Add(packetTmp);
            }
            packetTmp = new PacketSendZwjFile();
            packetTmp.DevType = this.DevType;
            packetTmp.DevID = this.DevID;
            packetTmp.UnitID = 1;
            packetTmp.Guid = guid;
            packetTmp.FileTypee = PacketSendZwjFile.FileType.AdapterJsonFile;
            packetTmp.CmdTypee = PacketSendZwjFile.CmdType.End;
            // With 7000 bytes, size is 3 and this Index is 4.
            packetTmp.Index = (uint)(size + 1);
            Crc32 crc32 = new Crc32();
            // The checksum covers the whole encoded text but not the header. BitConverter writes
            // it into the end packet in the machine's byte order.
            crc32.CalcCrc32(data, 0);
            packetTmp.FileData = BitConverter.GetBytes(crc32.Get());
            LogFile.LogDebug(string.Format("发送转换器json配置文件到中位机 CRC32:0x{0:X}", crc32.Get()));
            _listCmd.Add(packetTmp);
        }

        protected void SetFileHead(List<byte> listBuf)
        {
            EncodeDecodeBase.EncodeValue(listBuf, (byte)1);                // 0x01 = 透明转发 1byte
            EncodeDecodeBase.EncodeValue(listBuf, (byte)5);               // 配置文件类型: 1字节
            EncodeDecodeBase.EncodeValue(listBuf,_listdapterGuid);
            // Pads the header to a fixed 200 bytes. If the encoded GUID list makes it longer,
            // nothing is cut.
            while (listBuf.Count < 200)
            {
                listBuf.Add(0);
            }
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        public override void SendCmd()
        {
            SendCurrCmd();
            // SendCmd counts as a fresh send, so the resend counter restarts at 0 for each new
            // packet. ResendCmd adds one instead, so AllowResend can limit retries of the same
            // packet.
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        /// <summary>
        /// 重新发送命令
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
        /// <returns></returns>
        public override bool SendNextCmd()
        {
            // Advances before checking, so the call after the last packet returns false without
            // sending and leaves the index at PacketCount.
            _packetIndex++;
            if (_packetIndex >= PacketCount)
            {
                return false;
            }
            SendCmd();
            return true;
        }

        protected void SendCurrCmd()
        {
            // Thrown only when the json text was empty or whitespace, because that is the only way
            // the list stays empty.
            if (_listCmd.Count == 0)
            {
                throw new Exception("Json配置文件数据长度为0");
            }

            // An out-of-range index is logged and nothing is sent, but SendCmd and ResendCmd still
            // stamp LastSendTime.
            if (_packetIndex < 0 || _packetIndex >= PacketCount)
            {
                LogFile.LogErr(string.Format("数据总包数:{0},当前包序号:{1}", PacketCount, _packetIndex));
                return;
            }
            SendNetWork.SendCmd((_listCmd[_packetIndex]));//发送
            // Logs the packet number counting from 1.
            LogFile.LogHit(string.Format("设备{0}-{1}发送转换器json配置文件到中位机命令{2}", DevType, DevID, _packetIndex + 1));
        }
    }
}
