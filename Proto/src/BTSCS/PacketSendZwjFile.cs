using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One piece of a file sent to a lower machine (中位机), an extended command. Its body: the GUID
    /// that ties a transfer's pieces together (LEN_GUID bytes), the file type, data or end (a byte
    /// each), the piece's index (4 bytes), the data's length (2 bytes) and the data.
    /// </summary>
    public class PacketSendZwjFile : Packet
    {
        /// <summary>
        /// The extended command; the number is this project's own.
        /// </summary>
        public const ushort CMD_SEND_ZWJ_FILE = 0x00A0;

        public enum CmdType : byte
        {
            Data = 0,
            End = 1,
        }

        public enum FileType : byte
        {
            AdapterJsonFile = 1,
            /// <summary>
            /// The ES file of a history continue (CmdHisContinue83).
            /// </summary>
            EsFile = 2,
        }

        public byte[] Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public FileType FileTypee { get; set; }

        public CmdType CmdTypee { get; set; }

        public uint Index { get; set; }

        public byte[] FileData { get; set; } = new byte[0];

        public PacketSendZwjFile()
        {
            Cmd = PacketDefine.CMD_EX;
            CmdEx = CMD_SEND_ZWJ_FILE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, _guid, false);
            EncodeDecodeBase.EncodeValue(data, (byte)FileTypee);
            EncodeDecodeBase.EncodeValue(data, (byte)CmdTypee);
            EncodeDecodeBase.EncodeValue(data, Index, false);
            EncodeDecodeBase.EncodeValue(data, (ushort)FileData.Length, false);
            EncodeDecodeBase.EncodeValue(data, FileData, 0);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nPos = DecodeHead(data);
            byte btFileType = 0;
            byte btCmdType = 0;
            uint nIndex = 0;
            ushort sDataLen = 0;
            _guid = new byte[PacketDefine.LEN_GUID];
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _guid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btFileType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btCmdType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nIndex, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sDataLen, false);
            byte[] fileData = new byte[sDataLen];
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fileData);
            FileTypee = (FileType)btFileType;
            CmdTypee = (CmdType)btCmdType;
            Index = nIndex;
            FileData = fileData;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }
}
