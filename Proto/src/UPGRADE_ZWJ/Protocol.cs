/*
 * Defines the command codes and the packet classes for a device upgrade and backup exchange built
 * on the Network packet framework. Each packet sets its command byte in the constructor. Encode
 * writes the header, the packet's fields in a fixed order and the tail. Decode reads the same
 * fields back in the same order and returns the end position, or the negative value from
 * DecodeTail. The Encode and Decode of a class must change together, because the positions depend
 * only on field order and sizes. The request packets take a device type, and the abstract bases
 * pack the device ID differently for Plus device types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Network;

namespace UPGRADE_ZWJ
{
    /// <summary>
    /// Holds the one-byte command codes and the enums carried inside the packets.
    /// </summary>
    public class CmdDefine
    {
        /// <summary>
        /// Sent as a single byte to choose whether the file data or its CRC32 file is transferred.
        /// </summary>
        public enum DATA_TYPE
        {
            FileData = 0x00,                   //数据文件
            CRC32Data = 0x01,                  //CRC32文件
        };

        /// <summary>
        /// Sent as a single byte in PacketSetZwjBackupFile to mark a plain data chunk, the end of
        /// one file, or the end of all files.
        /// </summary>
        public enum END_FLAG
        {
            Data = 0x00,                   //数据
            CurrEnd = 0x01,                  //当前文件发送完毕
            TotalEnd = 0x02,                  //当前总文件发送完毕
        };

        /// <summary>
        /// Only Start is given a value. UpdateData and Stop follow as 2 and 3. These values are
        /// written as one byte by the upgrade packets.
        /// </summary>
        public enum SendStatus
        {
            Start = 0x01,           //"开始传输"
            UpdateData,             //"正在更新"
            Stop,                   //"结束"
        };
        /// <summary>
        /// 通信指令定义
        /// </summary>
        public const byte CMD_HEART_BEAT = 0x01;                    //心跳  //复用
        /// <summary>
        /// Each response code is its command code with the 0x80 bit set. For example, 0x01 pairs
        /// with 0x81 and 0x0E with 0x8E.
        /// </summary>
        public const byte RESP_HEART_BEAT = 0x81;

        public const byte CMD_SET_DEV_INFO = 0x02;                  //1.	设置设备信息(发送当前设备类型以及使用状态，并且请求最大的testid) //复用
        public const byte RESP_SET_DEV_INFO = 0x82;

        public const byte CMD_GET_ZWJ_SN = 0x03;                  //3.	获取子母机设备序列号 
        public const byte RESP_GET_ZWJ_SN = 0x83;

        public const byte CMD_GET_BACKUP_FILENAME = 0x04;                  //4.	获取子母机设备备份文件名称与文件长度信息
        public const byte RESP_GET_BACKUP_FILENAME = 0x84;

        public const byte CMD_GET_ZWJ_BACKUP_FILE = 0x05;                  //5.	获取子母机设备备份文件(数据文件/CRC32校验文件)
        public const byte RESP_GET_ZWJ_BACKUP_FILE = 0x85;

        public const byte CMD_SET_UPDATE_FILE = 0x06;                  //6.	发送更新文件
        public const byte RESP_SET_UPDATE_FILE = 0x86;

        public const byte CMD_GET_SVR_BACKUP_FILE = 0x07;                  // 7.获取服务器备份文件
        public const byte RESP_GET_SVR_BACKUP_FILE = 0x87;

        public const byte CMD_SET_ZWJ_BACKUP_FILE = 0x08;                  // 8.上传子母机备份文件(数据文件/CRC32校验文件)
        public const byte RESP_SET_ZWJ_BACKUP_FILE = 0x88;

        public const byte CMD_SYNC_TESTID = 0x09;                  //9.  数据同步
        public const byte RESP_SYNC_TESTID = 0x89;

        public const byte CMD_GET_SVR_FILE_VERSION = 0x0A;                  //10. 获取服务器各文件当前版本
        public const byte RESP_GET_SVR_FILE_VERSION = 0x8A;

        public const byte CMD_SET_CUR_SVR_FILE_VERSION = 0x0B;                  //11.设置迁移完成后的版本号
        public const byte RESP_SET_CUR_SVR_FILE_VERSION = 0x8B;

        public const byte CMD_GET_SVR_BACKUP_FILENAME = 0x0C;                  //12.	获取服务器备份文件名称与文件长度信息
        public const byte RESP_GET_SVR_BACKUP_FILENAME = 0x8C;

        public const byte CMD_SET_REMARK_INFO = 0x0D;                  //13.  设置遥控板备注信息
        public const byte RESP_SET_REMARK_INFO = 0x8D;

        public const byte CMD_SET_CHL_MOVE = 0x0E;                  //14.  设置遥控板通道移动信息
        public const byte RESP_SET_CHL_MOVE = 0x8E;
    }

    /// <summary>
    /// Base for requests. It changes how the 16-bit device ID maps onto the inherited _devID and
    /// _unitID bytes for Plus device types.
    /// </summary>
    public abstract class PacketSend : Network.PacketSend
    {
        public override ushort DevID
        {
            get
            {
                // For Plus types, the low byte is _devID and the high byte is _unitID. For
                // example, _devID 0x03 with _unitID 0x02 reads back as 0x0203.
                if (Common.DevType.IsPlus(DevType))
                    return (ushort)(_devID + (_unitID << 8));
                else
                    return base.DevID;
            }

            set
            {
                if (Common.DevType.IsPlus(DevType))
                {
                    // The setter splits the value the same way: 0x0203 stores 3 in _devID and 2 in
                    // _unitID. Other device types defer to the base property, so DevType must be
                    // set before DevID for the split to apply.
                    _devID = (byte)value;
                    _unitID = (byte)(value >> 8);
                }
                else
                    base.DevID = value;
            }
        }
    }


    /// <summary>
    /// Mirrors PacketSend's device ID packing for responses, so both directions map IDs
    /// identically.
    /// </summary>
    public abstract class PacketResp : Network.PacketResp
    {
        public override ushort DevID
        {
            get
            {
                if (Common.DevType.IsPlus(DevType))
                    return (ushort)(_devID + (_unitID << 8));
                else
                    return base.DevID;
            }

            set
            {
                if (Common.DevType.IsPlus(DevType))
                {
                    _devID = (byte)value;
                    _unitID = (byte)(value >> 8);
                }
                else
                    base.DevID = value;
            }
        }
    }

    /// <summary>
    /// A request with no body, holding only the header and tail. Subclasses only set the command
    /// and device type.
    /// </summary>
    public class PacketSendEmpty : PacketSend
    {
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            int iLen = DecodeTail(data, iPos);
            // A negative tail result is returned as it is, so callers can tell a decode failure
            // from a length.
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;

            return iPos;
        }
    }

    /// <summary>
    /// A response with no body, holding only the header and tail.
    /// </summary>
    public class PacketRespEmpty : PacketResp
    {
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);

            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;

            return iPos;
        }
    }
    //--------------------------------------------------------------
    public class PacketHeartBeat : PacketSendEmpty
    {
        /// <summary>
        /// The heartbeat request and its response carry no data beyond the header and tail.
        /// </summary>
        public PacketHeartBeat()
        {
            Cmd = CmdDefine.CMD_HEART_BEAT;
        }
    }

    public class PacketHeartBeatResp : PacketRespEmpty
    {
        public PacketHeartBeatResp()
        {
            Cmd = CmdDefine.RESP_HEART_BEAT;
        }
    }
    //--------------------------------------------------------------
    //--------------------------------------------------------------
    //--------------------------------------------------------------
    //--------------------------------------------------------------
    //--------------------------------------------------------------
    public class PacketSetDevInfo : PacketSend
    {
        /// <summary>
        /// Stored as a raw byte so it can be encoded directly. The property maps any non-zero byte
        /// to true and writes back only 0 or 1.
        /// </summary>
        private byte _isNewDev = (byte)0;

        public bool IsNewDev
        {
            get { return _isNewDev == (byte)0 ? false : true; }
            set { _isNewDev = value ? (byte)1 : (byte)0; }
        }


        public PacketSetDevInfo(byte btDevType)
        {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_DEV_INFO;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            // The body is the device type byte followed by the new-device flag byte.
            Packet.EncodeValue(data, _devType);
            Packet.EncodeValue(data, _isNewDev);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _devType);
            iPos += Packet.DecodeValue(data, iPos, ref _isNewDev);
            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }

    public class PacketSetDevInfoResp : PacketResp
    {
        /// <summary>
        /// The only body field of the response is a 4-byte unsigned ID, read in the same order it
        /// is written.
        /// </summary>
        uint _maxTestID = 0;

        public uint MaxTestID
        {
            get { return _maxTestID; }
            set { _maxTestID = value; }
        }

        public PacketSetDevInfoResp()
        {
            Cmd = CmdDefine.RESP_SET_DEV_INFO;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _maxTestID, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _maxTestID, false);

            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
    //-----------------------------------------------------
    public class PacketGetZwjSn : PacketSendEmpty
    {
        public PacketGetZwjSn(byte btDevType)
        {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_ZWJ_SN;
        }
    }

    public class PacketGetZwjSnResp : PacketResp
    {
        /// <summary>
        /// Kept at exactly 32 bytes by its initializer and by the setter, so Encode always writes
        /// 32 bytes and Decode fills a 32-byte buffer.
        /// </summary>
        private byte[] _sn = new byte[32];
        public byte[] SN
        {
            get { return _sn; }
            // The setter copies into a new zeroed buffer. A shorter value is padded with zeros and
            // a longer one is cut at 32 bytes. For example, a 10-byte value leaves bytes 10 to 31
            // as zero.
            set { _sn = new byte[32]; Array.Copy(value, 0, _sn, 0, Math.Min((int)value.Length, (int)32)); }
        }

        public PacketGetZwjSnResp()
        {
            Cmd = CmdDefine.RESP_GET_ZWJ_SN;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _sn, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _sn, false);

            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
    //-----------------------------------------------------
    public class PacketGetBackupFileName : PacketSend
    {
        private byte _fileType = 0;
        private byte _chlID = 0;  //通道号
        /// <summary>
        /// Sent after the channel as a 4-byte count. It is exposed through the GottonFileInfoNum
        /// property.
        /// </summary>
        private uint _gottenFileInfoNum = 0;

        public byte FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        public byte ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        public uint GottonFileInfoNum
        {
            get { return _gottenFileInfoNum; }
            set { _gottenFileInfoNum = value; }
        }

        public PacketGetBackupFileName(byte btDevType)
        {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_BACKUP_FILENAME;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            // The body order is the inherited _guid, file type, channel, then the count. The
            // response reads its own _guid first in the same way.
            Packet.EncodeValue(data, _guid, false);
            Packet.EncodeValue(data, _fileType);
            Packet.EncodeValue(data, _chlID);
            Packet.EncodeValue(data, _gottenFileInfoNum, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _guid, false);
            iPos += Packet.DecodeValue(data, iPos, ref _fileType);
            iPos += Packet.DecodeValue(data, iPos, ref _chlID);
            iPos += Packet.DecodeValue(data, iPos, ref _gottenFileInfoNum, false);
            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
    //-----
    public class PacketGetBackupFileNameResp : PacketResp
    {
        /// <summary>
        /// One entry of a file list: a length, and a name as raw bytes. It encodes itself inline in
        /// the enclosing packet.
        /// </summary>
        public class FileInfo
        {
            uint _fileLen = 0;
            byte[] _fileName = new byte[0];

            public uint FileLen
            {
                get { return _fileLen; }
                set { _fileLen = value; }
            }

            public byte[] FileName
            {
                get { return _fileName; ; }
                set { _fileName = value; }
            }
            public void Encode(List<byte> data, bool bFromSvr = false)
            {
                // Two layouts exist. With bFromSvr set, the name length byte comes before the
                // 4-byte file length. Otherwise the file length comes first. The writer and reader
                // must use the same flag, or every later entry is misread.
                if (bFromSvr)
                {
                    byte fileNameLen1 = (byte)this._fileName.Count();
                    Packet.EncodeValue(data, fileNameLen1);
                    Packet.EncodeValue(data, _fileLen, false);
                    Packet.EncodeValue(data, _fileName, false);
                }
                else
                {
                    // The name length goes out as one byte, taken from the array count.
                    Packet.EncodeValue(data, _fileLen, false);
                    //给服务器的 
                    byte fileNameLen = (byte)this._fileName.Count();
                    Packet.EncodeValue(data, fileNameLen);
                    Packet.EncodeValue(data, _fileName, false);
                }
            }
            public int Decode(byte[] data, int iPos, bool bFromSvr = false)
            {
                if (bFromSvr)
                {
                    int tempPos = iPos;
                    byte len = (byte)0;
                    tempPos += Packet.DecodeValue(data, tempPos, ref len);
                    tempPos += Packet.DecodeValue(data, tempPos, ref _fileLen, false);
                    // A zero name length reads no name bytes and keeps the current _fileName,
                    // which is the empty array for a new FileInfo.
                    if (len > 0)
                    {
                        _fileName = new byte[len];
                        tempPos += Packet.DecodeValue(data, tempPos, ref _fileName, false);
                    }
                    // The method returns the number of bytes consumed, so the caller can advance
                    // its own position past this entry.
                    return tempPos - iPos;
                }
                else
                {
                    int tempPos = iPos;
                    tempPos += Packet.DecodeValue(data, tempPos, ref _fileLen, false);
                    byte len = (byte)0;
                    tempPos += Packet.DecodeValue(data, tempPos, ref len);
                    if (len > 0)
                    {
                        _fileName = new byte[len];
                        tempPos += Packet.DecodeValue(data, tempPos, ref _fileName, false);
                    }
                    return tempPos - iPos;
                }
            }
        }

        private uint _totalFileInfoNum = 0;
        private uint _startFileNum = 0;

        private byte _fileType = 0;
        private byte _chlID = 0;  //通道号

        public uint TotalFileInfoNum
        {
            get { return _totalFileInfoNum; }
            set { _totalFileInfoNum = value; }
        }

        public uint StartFileNum
        {
            get { return _startFileNum; }
            set { _startFileNum = value; }
        }

        public byte FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        public byte ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }
        private List<FileInfo> _listFileInfo = new List<FileInfo>();
        public List<FileInfo> ListFileInfo
        {
            get { return _listFileInfo; }
            set { _listFileInfo = value; }
        }
        public PacketGetBackupFileNameResp()
        {
            Cmd = CmdDefine.RESP_GET_BACKUP_FILENAME;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _guid, false);
            // The number of entries is sent as a single byte ahead of the total count and start
            // number, with the entries themselves following.
            byte FileCount = (byte)_listFileInfo.Count;
            Packet.EncodeValue(data, FileCount);
            Packet.EncodeValue(data, _totalFileInfoNum, false);
            Packet.EncodeValue(data, _startFileNum, false);
            Packet.EncodeValue(data, _fileType);
            Packet.EncodeValue(data, _chlID);
            foreach (var item in _listFileInfo)
            {
                // Entries use the default layout, with the file length before the name length,
                // matching the call in Decode.
                item.Encode(data);
            }
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _guid, false);
            byte FileCount = (byte)0;
            iPos += Packet.DecodeValue(data, iPos, ref FileCount);
            iPos += Packet.DecodeValue(data, iPos, ref _totalFileInfoNum, false);
            iPos += Packet.DecodeValue(data, iPos, ref _startFileNum, false);
            iPos += Packet.DecodeValue(data, iPos, ref _fileType);
            iPos += Packet.DecodeValue(data, iPos, ref _chlID);
            // The list is cleared first, so decoding into a reused packet does not keep entries
            // from an earlier message.
            _listFileInfo.Clear();
            for (int i = 0; i < FileCount; i++)
            {
                FileInfo item = new FileInfo();
                // Each entry reports how many bytes it read. Entries have variable length, so they
                // must be read one after another.
                iPos += item.Decode(data, iPos);
                _listFileInfo.Add(item);
            }
            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
    //--------------------------------------------------------------
    public class PacketGetZwjBackupFile : PacketSend
    {
        /// <summary>
        /// A request for a backup file from the device, selected by name and data type, starting at
        /// a byte offset.
        /// </summary>
        private byte _dataType;
        private uint _offset;
        private uint _fileLen;
        private byte[] _fileName = new byte[0];

        public CmdDefine.DATA_TYPE DataType
        {
            get { return (CmdDefine.DATA_TYPE)_dataType; }
            set { _dataType = (byte)value; }
        }

        public uint Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public uint FileLen
        {
            get { return _fileLen; }
            set { _fileLen = value; }
        }

        public byte[] FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public PacketGetZwjBackupFile(byte btDevType)
        {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_ZWJ_BACKUP_FILE;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _guid, false);
            Packet.EncodeValue(data, _dataType);
            Packet.EncodeValue(data, _offset, false);
            // The name length byte is written before the 4-byte file length, but the name bytes
            // come after it. Decode reads the same split order.
            byte fileNameLen = (byte)this._fileName.Count();
            Packet.EncodeValue(data, fileNameLen);
            Packet.EncodeValue(data, _fileLen, false);
            Packet.EncodeValue(data, _fileName, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _guid, false);
            iPos += Packet.DecodeValue(data, iPos, ref _dataType);
            iPos += Packet.DecodeValue(data, iPos, ref _offset, false);
            byte len = (byte)0;
            iPos += Packet.DecodeValue(data, iPos, ref len);
            iPos += Packet.DecodeValue(data, iPos, ref _fileLen, false);
            // The name buffer is sized from the length byte before reading, so the decoded name
            // has exactly that many bytes.
            _fileName = new byte[len];
            iPos += Packet.DecodeValue(data, iPos, ref _fileName, false);
            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
    public class PacketGetZwjBackupFileResp : PacketResp
    {
        private byte _dataType;
        private uint _offset;
        /// <summary>
        /// The response body holds only the data type, offset and a 2-byte data length. No file
        /// bytes are encoded in this class.
        /// </summary>
        private ushort _fileDataLen;

        public CmdDefine.DATA_TYPE DataType
        {
            get { return (CmdDefine.DATA_TYPE)_dataType; }
            set { _dataType = (byte)value; }
        }

        public uint Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public ushort FileDataLen
        {
            get { return _fileDataLen; }
            set { _fileDataLen = value; }
        }

        public PacketGetZwjBackupFileResp()
        {
            Cmd = CmdDefine.RESP_GET_ZWJ_BACKUP_FILE;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _guid, false);
            Packet.EncodeValue(data, _dataType);
            Packet.EncodeValue(data, _offset, false);
            Packet.EncodeValue(data, _fileDataLen, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _guid, false);
            iPos += Packet.DecodeValue(data, iPos, ref _dataType);
            iPos += Packet.DecodeValue(data, iPos, ref _offset, false);
            iPos += Packet.DecodeValue(data, iPos, ref _fileDataLen, false);
            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
    //--------------------------------------------------------------
    public class PacketSetUpgradeFile : PacketSend
    {
        /// <summary>
        /// Starts at Start. It is written as one byte and cast back from a byte on decode without a
        /// range check.
        /// </summary>
        private CmdDefine.SendStatus _updateCmd = CmdDefine.SendStatus.Start;
        private ushort _dataIndex = 0;
        private byte[] _updateData = new byte[0];

        public CmdDefine.SendStatus UpdateCmd
        {
            get { return _updateCmd; }
            set { _updateCmd = value; }
        }

        public ushort DataIndex
        {
            get { return _dataIndex; }
            set { _dataIndex = value; }
        }

        public byte[] UpdateData
        {
            get { return _updateData; }
            set { _updateData = value; }
        }

        public PacketSetUpgradeFile(byte btDevType)
        {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_UPDATE_FILE;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, (byte)_updateCmd);
            // The data length is written as a 4-byte int ahead of the chunk index, followed by the
            // raw data.
            int iLen = this._updateData.Count();
            Packet.EncodeValue(data, iLen, false);
            Packet.EncodeValue(data, _dataIndex, false);
            Packet.EncodeValue(data, _updateData, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            byte tempCmd = 0;
            iPos += Packet.DecodeValue(data, iPos, ref tempCmd);
            _updateCmd = (CmdDefine.SendStatus)tempCmd;
            int iDataLen = 0;
            iPos += Packet.DecodeValue(data, iPos, ref iDataLen, false);
            iPos += Packet.DecodeValue(data, iPos, ref _dataIndex, false);
            // The length is checked before allocation, against the bytes left after the index. For
            // example, with 100 bytes received and iPos at 20, any length above 80 or below 0
            // returns -1.
            if (iDataLen < 0 || iDataLen > data.Length - iPos)
            {
                return -1;
            }
            // The buffer takes the validated length, and the decoder fills it from the current
            // position.
            _updateData = new byte[iDataLen];
            iPos += Packet.DecodeValue(data, iPos, ref _updateData, false);

            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }

    public class PacketSetUpgradeFileResp : PacketResp
    {
        private CmdDefine.SendStatus _updateCmd = CmdDefine.SendStatus.Start;

        public CmdDefine.SendStatus UpdateCmd
        {
            get { return _updateCmd; }
            set { _updateCmd = value; }
        }

        public PacketSetUpgradeFileResp()
        {
            Cmd = CmdDefine.RESP_SET_UPDATE_FILE;
        }

        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            // The response echoes only the status byte. Decode casts it back without checking it
            // against the enum.
            Packet.EncodeValue(data, (byte)_updateCmd);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            byte tempCmd = 0;
            iPos += Packet.DecodeValue(data, iPos, ref tempCmd);
            _updateCmd = (CmdDefine.SendStatus)tempCmd;
            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
    //--------------------------------------------------------------
    //--------------------------------------------------------------
    public class PacketGetSvrBackupFile : PacketSend
    {
        /// <summary>
        /// A request for a backup file held on the server side. Its body has the same layout and
        /// field order as PacketGetZwjBackupFile, but a different command byte.
        /// </summary>
        private byte _dataType;
        private uint _offset;
        private uint _fileLen;
        private byte[] _fileName = new byte[0];

        public CmdDefine.DATA_TYPE DataType
        {
            get { return (CmdDefine.DATA_TYPE)_dataType; }
            set { _dataType = (byte)value; }
        }

        public uint Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public uint FileLen
        {
            get { return _fileLen; }
            set { _fileLen = value; }
        }

        public byte[] FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        public PacketGetSvrBackupFile(byte btDevType)
        {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_SVR_BACKUP_FILE;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _guid, false);
            Packet.EncodeValue(data, _dataType);
            Packet.EncodeValue(data, _offset, false);
            // As in the device request, the one-byte name length comes before the 4-byte file
            // length and the name bytes come last.
            byte fileNameLen = (byte)this._fileName.Count();
            Packet.EncodeValue(data, fileNameLen);
            Packet.EncodeValue(data, _fileLen, false);
            Packet.EncodeValue(data, _fileName, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _guid, false);
            iPos += Packet.DecodeValue(data, iPos, ref _dataType);
            iPos += Packet.DecodeValue(data, iPos, ref _offset, false);
            byte len = (byte)0;
            iPos += Packet.DecodeValue(data, iPos, ref len);
            iPos += Packet.DecodeValue(data, iPos, ref _fileLen, false);
            _fileName = new byte[len];
            iPos += Packet.DecodeValue(data, iPos, ref _fileName, false);
            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }

    public class PacketGetSvrBackupFileResp : PacketResp
    {
        private byte _dataType;
        private uint _offset;
        private byte[] _fileData = new byte[0];

        public CmdDefine.DATA_TYPE DataType
        {
            get { return (CmdDefine.DATA_TYPE)_dataType; }
            set { _dataType = (byte)value; }
        }

        public uint Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public byte[] FileData
        {
            get { return _fileData; }
            set { _fileData = value; }
        }

        public PacketGetSvrBackupFileResp()
        {
            Cmd = CmdDefine.RESP_GET_SVR_BACKUP_FILE;
        }
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _guid, false);
            Packet.EncodeValue(data, _dataType);
            Packet.EncodeValue(data, _offset, false);
            // The data length is sent as 2 bytes, cast from the array count, just before the data
            // bytes.
            Packet.EncodeValue(data, (ushort)this._fileData.Count(), false);
            Packet.EncodeValue(data, _fileData, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _guid, false);
            iPos += Packet.DecodeValue(data, iPos, ref _dataType);
            iPos += Packet.DecodeValue(data, iPos, ref _offset, false);
            ushort dataLen = 0;
            iPos += Packet.DecodeValue(data, iPos, ref dataLen, false);
            // The data buffer is sized from the 2-byte length before the bytes are read, so a zero
            // length yields an empty array.
            _fileData = new byte[dataLen];
            iPos += Packet.DecodeValue(data, iPos, ref _fileData, false);
            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
    //--------------------------------------------------------------
    public class PacketSetZwjBackupFile : PacketSend
    {
        /// <summary>
        /// Stored as a byte and exposed as END_FLAG. It tells the receiver whether this chunk ends
        /// the current file or the whole transfer.
        /// </summary>
        private byte _fileEndFlag;
        private uint _offset;
        private byte[] _fileName = new byte[0];
        private byte[] _fileData = new byte[0];

        public CmdDefine.END_FLAG FileEndFlag
        {
            get { return (CmdDefine.END_FLAG)_fileEndFlag; }
            set { _fileEndFlag = (byte)value; }
        }

        public uint Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public byte[] FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public byte[] FileData
        {
            get { return _fileData; }
            set { _fileData = value; }
        }


        public PacketSetZwjBackupFile(byte btDevType)
        {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_ZWJ_BACKUP_FILE;
        }
        /// <summary>
        /// Unlike the request packets, the name bytes follow their length byte directly. A 2-byte
        /// data length and the data come after them.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _guid, false);
            Packet.EncodeValue(data, _fileEndFlag);
            Packet.EncodeValue(data, _offset, false);
            byte fileNameLen = (byte)this._fileName.Count();
            Packet.EncodeValue(data, fileNameLen);
            Packet.EncodeValue(data, _fileName, false);
            ushort fileDataLen = (ushort)this._fileData.Count();
            Packet.EncodeValue(data, fileDataLen, false);
            Packet.EncodeValue(data, _fileData, false);
            EncodeTail(data);
        }
        public override int Decode(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += Packet.DecodeValue(data, iPos, ref _guid, false);
            iPos += Packet.DecodeValue(data, iPos, ref _fileEndFlag);
            iPos += Packet.DecodeValue(data, iPos, ref _offset, false);
            byte fileNameLen = (byte)0;
            iPos += Packet.DecodeValue(data, iPos, ref fileNameLen);
            // The name is read into a buffer of exactly the decoded length, so a zero length gives
            // an empty name and the data length is read next.
            _fileName = new byte[fileNameLen];
            iPos += Packet.DecodeValue(data, iPos, ref _fileName, false);


            ushort dataLen = 0;
            iPos += Packet.DecodeValue(data, iPos, ref dataLen, false);
            // The data buffer is sized from the 2-byte length, so at most 65535 bytes are read for
            // one chunk.
            _fileData = new byte[dataLen];
            iPos += Packet.DecodeValue(data, iPos, ref _fileData, false);


            int iLen = DecodeTail(data, iPos);
            if (iLen < 0)
            {
                return iLen;
            }
            iPos += iLen;
            return iPos;
        }
    }
}
