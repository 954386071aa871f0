/*
 * Defines the packet classes that carry temp box controller traffic: channel bind and unbind,
 * control protocol, control commands and their replies, properties, controller lists and run data.
 * Every class sets its Cmd in the constructor. Encode appends the head, the body fields in a fixed
 * order and the tail to a byte list. Decode reads the head and then the same fields in the same
 * order, passing the same flag for each multi-byte value. It moves pos forward by each returned
 * count, and its result is the offset just past the tail. Lists go on the wire as a uint count
 * followed by their entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace BTS9
{
    /// <summary>
    /// Asks for channels to be bound to one area of a temp box controller. The body is the
    /// controller Nuid, the box index, the area, a ushort reserved slot, and then the
    /// count-prefixed list of PackBindChl entries.
    /// </summary>
    public class PacketSetChlBindTempBox : Packet
    {
        private uint _tempBoxCtrlNuid = 0;
        private byte _tempBoxIndex = 0;
        private byte _tempboxArea = 0;
        /// <summary>
        /// Gets its value only through the Resvered setter and is sent in the ushort slot between
        /// the area byte and the channel count.
        /// </summary>
        private ushort _resvered = 0;
        public uint TempBoxCtrlNuid
        {
            set { _tempBoxCtrlNuid = value; }
            get { return _tempBoxCtrlNuid; }
        }
        public byte TempBoxIndex
        {
            set { _tempBoxIndex = value; }
            get { return _tempBoxIndex; }
        }
        public byte TempboxArea { get => _tempboxArea; set => _tempboxArea = value; }

        public ushort Resvered
        {
            set { _resvered = value; }
            get { return _resvered; }
        }

        /// <summary>
        /// Entries are encoded in list order. Decode replaces this list rather than adding to it.
        /// </summary>
        private List<PackBindChl> _listBindChl = new List<PackBindChl>();
        public List<PackBindChl> ListBindChl
        {
            set { _listBindChl = value; }
            get { return _listBindChl; }
        }

        /// <summary>
        /// Cmd is the only thing that tells this packet apart from the unbind packet, whose head
        /// and first body fields look alike.
        /// </summary>
        public PacketSetChlBindTempBox()
		{
			Cmd = PacketBase.Cmds.ChlBindTempBox;
		}

		/// <summary>
		/// The field order here must match Decode field for field. Moving one write makes every
		/// later field decode at the wrong offset.
		/// </summary>
		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxCtrlNuid, false);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxIndex);
			Common.EncodeDecodeBase.EncodeValue(data, _tempboxArea);
			Common.EncodeDecodeBase.EncodeValue(data, _resvered, false);

			// 通道个数
			uint chlCount = (uint)ListBindChl.Count;
			// The receiver learns how many PackBindChl entries follow from this count. An empty
			// list writes count 0 and no entries before the tail.
			Common.EncodeDecodeBase.EncodeValue(data, chlCount, false);
			for (int i = 0; i < chlCount; i++)
			{
				ListBindChl[i].Encode(data);
			}
			EncodeTail(data);
		}

		/// <summary>
		/// pos starts at the offset returned by DecodeHead. Each DecodeValue result is added to it,
		/// so the return value is the total number of bytes consumed from the start of data.
		/// </summary>
		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxCtrlNuid, false);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxIndex);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempboxArea);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _resvered , false);
            
            uint chlCount = 0;
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref chlCount, false);
			// A fresh list keeps a reused instance from holding entries left over from an earlier
			// decode.
			_listBindChl = new List<PackBindChl>();
			// The loop stops at the declared count or at the end of data, whichever comes first.
			// For example, a count of 5 in a buffer that runs out after 3 entries leaves 3 entries
			// in the list and goes on to read the tail.
			for (int i = 0; i < chlCount && pos < data.Length; i++)
			{
				PackBindChl chl = new PackBindChl();
				pos += chl.Decode(data, pos);
				_listBindChl.Add(chl);
			}
			// The tail is read wherever the entry loop stopped, so a short list moves the tail
			// read earlier.
			pos += DecodeTail(data, pos);
			return pos;
		}
	}

	/// <summary>
	/// Layout of the unbind request: after the index and area bytes come an action byte and a
	/// one-byte reserved field, where the bind packet has its ushort. The count-prefixed
	/// PackBindChl list follows.
	/// </summary>
	public class PacketSetChlUnBindTempBox : Packet
    {
        private uint _tempBoxCtrlNuid = 0;
        private byte _tempBoxIndex = 0;
        private byte _tempboxArea = 0;
		/// <summary>
		/// Defaults to 1, so that value is sent unless a caller sets unBindAction before encoding.
		/// </summary>
		private byte _unBindAction = 1;
		private byte _resvered = 0;
		public uint TempBoxCtrlNuid
        {
            set { _tempBoxCtrlNuid = value; }
            get { return _tempBoxCtrlNuid; }
        }
        public byte TempBoxIndex
        {
            set { _tempBoxIndex = value; }
            get { return _tempBoxIndex; }
        }
        public byte TempboxArea { get => _tempboxArea; set => _tempboxArea = value; }
		public byte unBindAction { get => _unBindAction; set => _unBindAction = value; }
		public byte Resvered
        {
            set { _resvered = value; }
            get { return _resvered; }
        }

        private List<PackBindChl> _listUnBindChl = new List<PackBindChl>();
        public List<PackBindChl> ListUnBindChl
        {
            set { _listUnBindChl = value; }
            get { return _listUnBindChl; }
        }

        public PacketSetChlUnBindTempBox()
		{
			Cmd = PacketBase.Cmds.ChlUnBindTempBox;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxCtrlNuid, false);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxIndex);
			Common.EncodeDecodeBase.EncodeValue(data, _tempboxArea);
			Common.EncodeDecodeBase.EncodeValue(data, _unBindAction);
			Common.EncodeDecodeBase.EncodeValue(data, _resvered);

            // 通道个数
            uint chlCount = (uint)_listUnBindChl.Count;
			// Written with the same flag as the bind packet's count, so both lists are framed the
			// same way.
			Common.EncodeDecodeBase.EncodeValue(data, chlCount, false);
			for (int i = 0; i < chlCount; i++)
			{
				_listUnBindChl[i].Encode(data);
			}
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxCtrlNuid, false);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxIndex);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempboxArea);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _unBindAction);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _resvered);
            
            uint chlCount = 0;
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref chlCount, false);
			// Replaced on every decode, as in the bind packet, so entries never pile up across
			// calls.
			_listUnBindChl = new List<PackBindChl>();
			// Bounded by both the count and the buffer length. A truncated buffer gives a shorter
			// list instead of reading past the end.
			for (int i = 0; i < chlCount && pos < data.Length; i++)
			{
				PackBindChl chl = new PackBindChl();
				pos += chl.Decode(data, pos);
				_listUnBindChl.Add(chl);
			}
			pos += DecodeTail(data, pos);
			return pos;
		}
	}

    /// <summary>
    /// Sends one box index, three reserved bytes and a TempBoxConfig body. The config's own Encode
    /// and Decode report failure through an error string instead of a return flag.
    /// </summary>
    public class PacketSetTempBoxProtocal : Packet
    {
        private byte _tempBoxIndex = 0;
        public byte TempBoxIndex
        {
            set { _tempBoxIndex = value; }
            get { return _tempBoxIndex; }
        }

        /// <summary>
        /// Encode reads Res[0] to Res[2] directly, so an array shorter than 3 assigned through the
        /// setter throws IndexOutOfRangeException, and any extra elements are never sent.
        /// </summary>
        private byte[] _res = new byte[3];
        public byte[] Res
        {
            set { _res = value; }
            get { return _res; }
        }

        private TempBoxConfig _config= new TempBoxConfig();
        public TempBoxConfig Config
        {
            set { _config = value; }
            get { return _config; }
        }

        public PacketSetTempBoxProtocal()
        {
            Cmd = PacketBase.Cmds.SetTempBoxCtrlProtocal;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Common.EncodeDecodeBase.EncodeValue(data, _tempBoxIndex);
            Common.EncodeDecodeBase.EncodeValue(data, _res[0]);
            Common.EncodeDecodeBase.EncodeValue(data, _res[1]);
            Common.EncodeDecodeBase.EncodeValue(data, _res[2]);
            
            string strErr = string.Empty;
            // The config appends its bytes straight into data. On failure it leaves a message in
            // strErr, and that is the only failure signal checked here.
            _config.Encode(data, ref strErr);
            if (!string.IsNullOrWhiteSpace(strErr))
            {
                LogFile.LogErr("PacketSetTempBoxProtocal 打包失败：" + strErr);
                // On a config error the message is logged and Encode returns before EncodeTail, so
                // data keeps the head and whatever body bytes were already appended, with no tail.
                return;
            }

            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int pos = DecodeHead(data);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxIndex);
            // A new 3-byte array is made before decoding, so the bytes go into this instance and
            // not into an array a caller passed through Res.
            _res = new byte[3];
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _res[0]);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _res[1]);
            pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _res[2]);

            string strErr = string.Empty;
            // The config's consumed byte count is added to pos before the error check, so the
            // returned position includes it even on failure.
            pos += _config.Decode(data, pos, ref strErr);
            if(!string.IsNullOrWhiteSpace(strErr))
            {
                LogFile.LogErr("PacketSetTempBoxProtocal 解包失败：" + strErr);
                // On a config decode error the tail is not read, and the returned pos stops at the
                // end of the config section.
                return pos;
            }
            pos += DecodeTail(data, pos);
            return pos;
        }
    }

	/// <summary>
	/// Control command carrying a target temperature and humidity for one box area. The body is
	/// index, area, a ushort reserved slot, then two floats written with the same flag as the other
	/// multi-byte fields.
	/// </summary>
	public class PacketSetTempBoxCtrlCmd : Packet
	{
		private byte _tempBoxIndex = 0;
		private byte _tempboxArea = 0;
		private UInt16 _reserved = 0;
		private float _temptureValue = 0f;
		private float _humidityValue = 0f;

		public byte TempBoxIndex { get => _tempBoxIndex; set => _tempBoxIndex = value; }
		public byte TempboxArea { get => _tempboxArea; set => _tempboxArea = value; }
		public ushort Reserved { get => _reserved; set => _reserved = value; }
		public float TemptureValue { get => _temptureValue; set => _temptureValue = value; }
		public float HumidityValue { get => _humidityValue; set => _humidityValue = value; }

		public PacketSetTempBoxCtrlCmd()
		{
			Cmd = PacketBase.Cmds.TempBoxCtrlCmd;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxIndex);
			Common.EncodeDecodeBase.EncodeValue(data, _tempboxArea);
			Common.EncodeDecodeBase.EncodeValue(data, _reserved, false);
			Common.EncodeDecodeBase.EncodeValue(data, _temptureValue, false);
			Common.EncodeDecodeBase.EncodeValue(data, _humidityValue, false);
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxIndex);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempboxArea);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _reserved, false);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _temptureValue, false);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _humidityValue, false);
			pos += DecodeTail(data, pos);
			return pos;
		}
	}

	/// <summary>
	/// Reply to the control command. Its body matches the command byte for byte; only Cmd differs.
	/// </summary>
	public class PacketSetTempBoxCtrlCmdResp : Packet
	{
		private byte _tempBoxIndex = 0;
		private byte _tempboxArea = 0;
		private UInt16 _reserved = 0;
		private float _temptureValue = 0f;
		private float _humidityValue = 0f;

		public byte TempBoxIndex { get => _tempBoxIndex; set => _tempBoxIndex = value; }
		public byte TempboxArea { get => _tempboxArea; set => _tempboxArea = value; }
		public ushort Reserved { get => _reserved; set => _reserved = value; }
		public float TemptureValue { get => _temptureValue; set => _temptureValue = value; }
		public float HumidityValue { get => _humidityValue; set => _humidityValue = value; }

		public PacketSetTempBoxCtrlCmdResp()
		{
			Cmd = PacketBase.Cmds.TempBoxCtrlCmdResp;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxIndex);
			Common.EncodeDecodeBase.EncodeValue(data, _tempboxArea);
			Common.EncodeDecodeBase.EncodeValue(data, _reserved, false);
			Common.EncodeDecodeBase.EncodeValue(data, _temptureValue, false);
			Common.EncodeDecodeBase.EncodeValue(data, _humidityValue, false);
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxIndex);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempboxArea);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _reserved, false);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _temptureValue, false);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _humidityValue, false);
			pos += DecodeTail(data, pos);
			return pos;
		}
	}

	/// <summary>
	/// Operation command for one box area. After the index and area bytes and a ushort reserved
	/// slot comes a uint OperationID.
	/// </summary>
	public class PacketTempBoxCtrlOperationCmd : Packet
	{
		private byte _tempBoxIndex = 0;
		private byte _tempboxArea = 0;
		private UInt16 _reserved = 0;
		private UInt32 _operationID = 0;

		public byte TempBoxIndex { get => _tempBoxIndex; set => _tempBoxIndex = value; }
		public byte TempboxArea { get => _tempboxArea; set => _tempboxArea = value; }
		public ushort Reserved { get => _reserved; set => _reserved = value; }
		public uint OperationID { get => _operationID; set => _operationID = value; }

		public PacketTempBoxCtrlOperationCmd()
		{
			Cmd = PacketBase.Cmds.TempBoxCtrlOperationCmd;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxIndex);
			Common.EncodeDecodeBase.EncodeValue(data, _tempboxArea);
			Common.EncodeDecodeBase.EncodeValue(data, _reserved, false);
			Common.EncodeDecodeBase.EncodeValue(data, _operationID, false);
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxIndex);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempboxArea);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _reserved, false);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _operationID, false);
			pos += DecodeTail(data, pos);
			return pos;
		}
	}

	/// <summary>
	/// Reply to the operation command, with the same body layout as the command and a different
	/// Cmd.
	/// </summary>
	public class PacketTempBoxCtrlOperationCmdResp : Packet
	{
		private byte _tempBoxIndex = 0;
		private byte _tempboxArea = 0;
		private UInt16 _reserved = 0;
		private UInt32 _operationID = 0;

		public byte TempBoxIndex { get => _tempBoxIndex; set => _tempBoxIndex = value; }
		public byte TempboxArea { get => _tempboxArea; set => _tempboxArea = value; }
		public ushort Reserved { get => _reserved; set => _reserved = value; }
		public uint OperationID { get => _operationID; set => _operationID = value; }

		public PacketTempBoxCtrlOperationCmdResp()
		{
			Cmd = PacketBase.Cmds.TempBoxCtrlOperationCmdResp;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxIndex);
			Common.EncodeDecodeBase.EncodeValue(data, _tempboxArea);
			Common.EncodeDecodeBase.EncodeValue(data, _reserved, false);
			Common.EncodeDecodeBase.EncodeValue(data, _operationID, false);
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxIndex);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempboxArea);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _reserved, false);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _operationID, false);
			pos += DecodeTail(data, pos);
			return pos;
		}
	}

	/// <summary>
	/// Sets the controller's name. The body is the fixed name buffer followed by the fixed reserved
	/// buffer.
	/// </summary>
	public class PacketSetTempBoxProperty : Packet
    {
        /// <summary>
        /// The setter converts the string with StrChg.StrToByte and copies it into this buffer with
        /// a limit of 32. The getter converts the whole buffer back with StrChg.ByteToStr.
        /// </summary>
        private byte[] _tempBoxCtrlName = new byte[32];
        public string TempBoxCtrlName
        {
            set { byte[] b = Common.StrChg.StrToByte(value); Copy(b, ref _tempBoxCtrlName, 32); }
            get { return Common.StrChg.ByteToStr(_tempBoxCtrlName); }
        }

		/// <summary>
		/// Reserved is exposed as a string and stored the same way as the name, in a 128-byte
		/// buffer.
		/// </summary>
		private byte[] _reserved = new byte[128];
		public string Reserved
		{
			set { byte[] b = Common.StrChg.StrToByte(value); Copy(b, ref _reserved, 128); }
			get { return Common.StrChg.ByteToStr(_reserved); }
		}

		public PacketSetTempBoxProperty()
		{
			Cmd = PacketBase.Cmds.SetTempBoxProperty;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxCtrlName, 0);
			Common.EncodeDecodeBase.EncodeValue(data, _reserved, 0);
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			// Decode passes the existing buffers by ref, name first and then reserved, matching
			// the order Encode writes them.
			int pos = DecodeHead(data);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxCtrlName);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _reserved);
			pos += DecodeTail(data, pos);
			return pos;
		}
	}

	/// <summary>
	/// Reply to the property request. The same name and reserved pair is stored here, but the name
	/// buffer is 16 bytes instead of the request's 32.
	/// </summary>
	public class PacketSetTempBoxPropertyResp : Packet
	{
		private byte[] _tempBoxCtrlName = new byte[16];
		public string TempBoxCtrlName
		{
			// The copy limit of 16 matches this class's name buffer. A longer name goes through
			// the same Copy with that limit.
			set { byte[] b = Common.StrChg.StrToByte(value); Copy(b, ref _tempBoxCtrlName, 16); }
			get { return Common.StrChg.ByteToStr(_tempBoxCtrlName); }
		}

		private byte[] _reserved = new byte[128];
		public string Reserved
		{
			set { byte[] b = Common.StrChg.StrToByte(value); Copy(b, ref _reserved, 128); }
			get { return Common.StrChg.ByteToStr(_reserved); }
		}

		public PacketSetTempBoxPropertyResp()
		{
			Cmd = PacketBase.Cmds.SetTempBoxPropertyResp;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, _tempBoxCtrlName, 0);
			Common.EncodeDecodeBase.EncodeValue(data, _reserved, 0);
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _tempBoxCtrlName);
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref _reserved);
			pos += DecodeTail(data, pos);
			return pos;
		}
	}

	/// <summary>
	/// Reply that lists temp box controllers as a uint count followed by one PackTempBoxCtrlInfo
	/// encoding per entry.
	/// </summary>
	public class PacketGetTempBoxCtrlListResp : Packet
	{
		private List<PackTempBoxCtrlInfo> _listTempBoxCtrl = new List<PackTempBoxCtrlInfo>();
		public List<PackTempBoxCtrlInfo> ListTempBoxCtrl
		{
			set { _listTempBoxCtrl = value; }
			get { return _listTempBoxCtrl; }
		}

		public PacketGetTempBoxCtrlListResp()
		{
			Cmd = PacketBase.Cmds.GetTempBoxCtrlListResp;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			// The list Count is cast to uint so that the count is written with the same uint
			// framing as the other list packets.
			Common.EncodeDecodeBase.EncodeValue(data, (uint)_listTempBoxCtrl.Count, false);
			for (int i = 0; i < _listTempBoxCtrl.Count; ++i)
			{
				_listTempBoxCtrl[i].Encode(data);
			}
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
			uint nCount = 0;
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref nCount, false);
			_listTempBoxCtrl = new List<PackTempBoxCtrlInfo>();
			// Stops at the declared count or at the end of data. Each PackTempBoxCtrlInfo.Decode
			// returns how far to advance pos.
			for (int i = 0; i < nCount && pos < data.Length; i++)
			{
				PackTempBoxCtrlInfo ctrl = new PackTempBoxCtrlInfo();
				pos += ctrl.Decode(data, pos);
				_listTempBoxCtrl.Add(ctrl);
			}
			pos += DecodeTail(data, pos);
			return pos;
		}
	}


	/// <summary>
	/// Reply carrying controller run data as a count-prefixed list of PackTempBoxCtrlRunData,
	/// framed the same way as the controller list reply.
	/// </summary>
	public class PacketSendTempBoxCtrlRunDataResp : Packet
	{
		private List<PackTempBoxCtrlRunData> _listCtrlRunData = new List<PackTempBoxCtrlRunData>();
		public List<PackTempBoxCtrlRunData> ListCtrlRunData
		{
			set { _listCtrlRunData = value; }
			get { return _listCtrlRunData; }
		}

		public PacketSendTempBoxCtrlRunDataResp()
		{
			Cmd = PacketBase.Cmds.SendTempBoxCtrlRunDataResp;
		}

		public override void Encode(List<byte> data)
		{
			EncodeHead(data);
			Common.EncodeDecodeBase.EncodeValue(data, (uint)_listCtrlRunData.Count, false);
			for (int i = 0; i < _listCtrlRunData.Count; ++i)
			{
				_listCtrlRunData[i].Encode(data);
			}
			EncodeTail(data);
		}

		public override int Decode(byte[] data)
		{
			int pos = DecodeHead(data);
			uint nCount = 0;
			pos += Common.EncodeDecodeBase.DecodeValue(data, pos, ref nCount, false);
			_listCtrlRunData = new List<PackTempBoxCtrlRunData>();
			// Bounded by the count and the buffer length, as in the other list decoders, so a
			// truncated buffer ends the list early.
			for (int i = 0; i < nCount && pos < data.Length; i++)
			{
				PackTempBoxCtrlRunData runData = new PackTempBoxCtrlRunData();
				pos += runData.Decode(data, pos);
				_listCtrlRunData.Add(runData);
			}
			pos += DecodeTail(data, pos);
			return pos;
		}
	}
}
