/*
 * Defines the replies a calibration box sends back, each a subclass of CaliXWJPacket that
 * overrides EncodeBody to append its fields to a byte list and DecodeBody to read them back from a
 * received buffer. DecodeBody starts at a given offset, and each read returns the number of bytes
 * it used, which is added to nPos so the next field starts right after the last. EncodeBody and
 * DecodeBody must list the fields in the same order, with the same fixed lengths and the same flag
 * passed to EncodeValue and DecodeValue, or one side misreads what the other wrote. Classes with
 * empty bodies add nothing to their base's layout, and a few replies extend a request class or
 * another reply to share its body.
 */
using System.Collections.Generic;

namespace Common
{
    // The box (XWJ) replies, in CaliXWJPacket's frame (Result at byte 3); each body holds its fields
    // in the order written here. Replies with a result only are the classes without fields.

    public class CaliSetCartonNoResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetResisValueResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetResetValueResp : CaliXWJPacket
    {
    }

    public class CaliXWJBeginCaliResp : CaliXWJPacket
    {
    }

    public class CaliXWJCheckOperaResultResp : CaliXWJPacket
    {
    }

    public class CaliXWJCtrlPowerResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetCaliBaseInfoResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetCaliDataResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetChannelShutResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetStepCVResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetToolModeResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetToolOutPutVoltageResp : CaliXWJPacket
    {
    }

    public class CaliXWJGetStartZeroPointResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetVoltMaxMinLimitResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetCaliSegmentResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetTempTypeResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetValidRangeNumResp : CaliXWJPacket
    {
    }

    public class CaliXWJSetTresistorTableResp : CaliXWJPacket
    {
    }

    /// <summary>
    /// Unlike the other result-only replies, this one extends the request class
    /// CaliXWJSetDevConfig, so it reads and writes whatever body that request defines; a change to
    /// the request's layout changes this reply's layout too.
    /// </summary>
    public class CaliXWJSetDevConfigResp : CaliXWJSetDevConfig
    {
    }

    /// <summary>
    /// Extends the request class CaliXWJPresureOrTempSet rather than CaliXWJPacket, so its body
    /// layout follows that request's and changes with it.
    /// </summary>
    public class CaliXWJPresureOrTempSetResp : CaliXWJPresureOrTempSet
    {
    }

    /// <summary>
    /// The box's connection: its AD and DA types, protocol version (3 bytes), calibration date (3
    /// bytes: year from 2000, month, day), client type (5 ASCII characters), range, sample type and
    /// whether it discharges by voltage.
    /// </summary>
    public class CaliXWJConnectResp : CaliXWJPacket
    {
        public byte ADtype;
        public byte DAtype;
        /// <summary>
        /// Starts as three zero bytes, so a reply built without setting it still has an array of
        /// the field's length to encode.
        /// </summary>
        public byte[] protocolVer = new byte[3];
        public byte[] CaliDateTime = new byte[3];
        public string ClientType = string.Empty;
        public byte RangeType;
        public byte SampleType;
        public byte VolDischarge;

        /// <summary>
        /// Writes 16 bytes: the two type bytes, the 3-byte version, the 3-byte date, the 5-byte
        /// client type and three single bytes, in exactly the order DecodeBody reads them.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            data.Add(ADtype);
            data.Add(DAtype);
            EncodeFixed(data, protocolVer, 3);
            EncodeFixed(data, CaliDateTime, 3);
            // ClientType is turned into ASCII bytes before it is fitted to the 5-byte field; a
            // null ClientType is encoded as an empty string, and characters outside ASCII become
            // '?' under Encoding.ASCII.
            EncodeFixed(data, System.Text.Encoding.ASCII.GetBytes(ClientType ?? string.Empty), 5);
            data.Add(RangeType);
            data.Add(SampleType);
            data.Add(VolDischarge);
        }

        /// <summary>
        /// nPos is a local copy of the offset, so advancing it only steers this method's reads and
        /// leaves the caller's value unchanged.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref ADtype);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref DAtype);
            nPos += DecodeFixed(data, nPos, out protocolVer, 3);
            nPos += DecodeFixed(data, nPos, out CaliDateTime, 3);
            byte[] buf;
            nPos += DecodeFixed(data, nPos, out buf, 5);
            // Trailing NUL characters are trimmed, so a field holding 'A','B',0,0,0 decodes to
            // "AB"; NULs in the middle of the field are kept.
            ClientType = System.Text.Encoding.ASCII.GetString(buf).TrimEnd('\0');
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref RangeType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref SampleType);
            // The last read's length is not added to nPos because no field follows it.
            EncodeDecodeBase.DecodeValue(data, nPos, ref VolDischarge);
        }
    }

    /// <summary>
    /// The box's board: type, number, logic channels, software version (4 bytes, little-endian),
    /// highest sample rate, the step types it supports, its GUID and its numbers of voltage and
    /// current ranges.
    /// </summary>
    public class CaliXWJGetBaseInfoResp : CaliXWJPacket
    {
        public byte BoardType;
        public byte BoardNo;
        public byte LogicChannelNum;
        public byte[] SoftWareVer = new byte[4];
        public ushort MaxSampleRate;
        public byte SupportStepType;
        public byte[] BoardGUID = new byte[16];
        public byte VoltRangeNum;
        public byte CurrRangeNum;

        /// <summary>
        /// Fields go out in the order DecodeBody reads them: three single bytes, the 4-byte
        /// software version, the sample rate, the step-type byte, the 16-byte GUID and the two
        /// range counts.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            data.Add(BoardType);
            data.Add(BoardNo);
            data.Add(LogicChannelNum);
            EncodeFixed(data, SoftWareVer, 4);
            // MaxSampleRate is the only multi-byte number in this body; the false flag here must
            // match the one DecodeBody passes, so both sides lay the two bytes out the same way.
            EncodeDecodeBase.EncodeValue(data, MaxSampleRate, false);
            data.Add(SupportStepType);
            EncodeFixed(data, BoardGUID, 16);
            data.Add(VoltRangeNum);
            data.Add(CurrRangeNum);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref BoardType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref BoardNo);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref LogicChannelNum);
            // The version and the GUID are kept as raw byte arrays; no number or Guid is built
            // from them here.
            nPos += DecodeFixed(data, nPos, out SoftWareVer, 4);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref MaxSampleRate, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref SupportStepType);
            nPos += DecodeFixed(data, nPos, out BoardGUID, 16);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref VoltRangeNum);
            EncodeDecodeBase.DecodeValue(data, nPos, ref CurrRangeNum);
        }
    }

    /// <summary>
    /// A voltage range's upper and lower limit (mV) and precision; the current ranges' limits are
    /// as SystemUnit.GetZwjCurrRange gives them.
    /// </summary>
    public class CaliXWJGetVoltBaseInfoResp : CaliXWJPacket
    {
        public int maxLimit;
        public int minLimit;
        public ushort precision;

        /// <summary>
        /// maxLimit and minLimit are signed ints, so a negative lower limit such as -5000 mV
        /// survives the round trip; precision follows as an unsigned 16-bit value.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, maxLimit, false);
            EncodeDecodeBase.EncodeValue(data, minLimit, false);
            EncodeDecodeBase.EncodeValue(data, precision, false);
        }

        /// <summary>
        /// Reads the two limits and then the precision, each with the same flag EncodeBody uses, so
        /// a value written by EncodeBody comes back unchanged.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref maxLimit, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref minLimit, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref precision, false);
        }
    }

    /// <summary>
    /// The charge-current range reply inherits maxLimit, minLimit and precision and their encode
    /// and decode, so its body has the same layout as the voltage reply.
    /// </summary>
    public class CaliXWJGetChgCurrBaseInfoResp : CaliXWJGetVoltBaseInfoResp
    {
    }

    /// <summary>
    /// The discharge-current range reply shares the same inherited layout; only the class, and so
    /// the reply it stands for, differs.
    /// </summary>
    public class CaliXWJGetDisChgCurrBaseInfoResp : CaliXWJGetVoltBaseInfoResp
    {
    }

    /// <summary>
    /// The box's status word, one bit an error.
    /// </summary>
    public class CaliXWJCheckDevStatusResp : CaliXWJPacket
    {
        /// <summary>
        /// A value of 0 has no bit set, so no error is flagged; several set bits mean several
        /// errors at once.
        /// </summary>
        public uint DevStatusErrCode;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, DevStatusErrCode, false);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref DevStatusErrCode, false);
        }
    }

    /// <summary>
    /// A shunt resistance: the bits of a float in µΩ (for a check tool the number itself).
    /// </summary>
    public class CaliXWJGetResisValueResp : CaliXWJPacket
    {
        /// <summary>
        /// The float's bits travel as a uint: a shunt of 1.0 µΩ arrives as 0x3F800000 (1065353216),
        /// and BitConverter.ToSingle(BitConverter.GetBytes(ResisValue), 0) turns the bits back into
        /// 1.0.
        /// </summary>
        public uint ResisValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, ResisValue, false);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref ResisValue, false);
        }
    }

    /// <summary>
    /// The multimeter's reading (a signed number in µV or µA).
    /// </summary>
    public class CaliXWJGetMeterValueResp : CaliXWJPacket
    {
        /// <summary>
        /// The signed reading is kept in a uint, so -1000 µV arrives as 4294966296;
        /// unchecked((int)RealValue) gives -1000 back.
        /// </summary>
        public uint RealValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, RealValue, false);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref RealValue, false);
        }
    }

    /// <summary>
    /// The special functions a box has, one byte each (0 no, 1 yes), and its EEPROM and reverse
    /// calibration states.
    /// </summary>
    public class CaliXWJPeculiarFunctionResp : CaliXWJPacket
    {
        /// <summary>
        /// Eleven bool flags and two status bytes make up the body; the bools are written and read
        /// through EncodeBool and DecodeBool, the two status bytes as plain bytes.
        /// </summary>
        public bool HighPrecision;
        public bool MutiChlTool;
        public bool SpecVoltSource;
        public bool HighPrecision_24;
        public bool DVCopyCV;
        public bool DCCopyCC;
        public bool ReducedXwjDateContent;
        public bool HighPrecision_24_CompatibilityPrecision;
        public bool SupportReverseCalibration;
        public byte ReverseCalibrationStatus;
        public byte EEStatus;
        public bool SupportEECheck;
        public bool SupportZeroPointCali;

        /// <summary>
        /// The two status bytes sit between SupportReverseCalibration and SupportEECheck, so a
        /// field added or moved here must be added or moved at the same place in DecodeBody.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            EncodeBool(data, HighPrecision);
            EncodeBool(data, MutiChlTool);
            EncodeBool(data, SpecVoltSource);
            EncodeBool(data, HighPrecision_24);
            EncodeBool(data, DVCopyCV);
            EncodeBool(data, DCCopyCC);
            EncodeBool(data, ReducedXwjDateContent);
            EncodeBool(data, HighPrecision_24_CompatibilityPrecision);
            EncodeBool(data, SupportReverseCalibration);
            data.Add(ReverseCalibrationStatus);
            data.Add(EEStatus);
            EncodeBool(data, SupportEECheck);
            EncodeBool(data, SupportZeroPointCali);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            // Each DecodeBool call returns the bytes it used, which moves nPos on to the next
            // flag.
            nPos += DecodeBool(data, nPos, out HighPrecision);
            nPos += DecodeBool(data, nPos, out MutiChlTool);
            nPos += DecodeBool(data, nPos, out SpecVoltSource);
            nPos += DecodeBool(data, nPos, out HighPrecision_24);
            nPos += DecodeBool(data, nPos, out DVCopyCV);
            nPos += DecodeBool(data, nPos, out DCCopyCC);
            nPos += DecodeBool(data, nPos, out ReducedXwjDateContent);
            nPos += DecodeBool(data, nPos, out HighPrecision_24_CompatibilityPrecision);
            nPos += DecodeBool(data, nPos, out SupportReverseCalibration);
            // These two are read as bytes, not bools, so values other than 0 and 1 keep their
            // exact number.
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref ReverseCalibrationStatus);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref EEStatus);
            nPos += DecodeBool(data, nPos, out SupportEECheck);
            DecodeBool(data, nPos, out SupportZeroPointCali);
        }
    }

    /// <summary>
    /// A box's fixed information. infoType (an eGetFixInfo) says which group the box filled; every
    /// field has its place. Dates are 6 bytes as in CaliXWJSetCaliBaseInfo.
    /// </summary>
    public class CaliXWJGetFixInfoResp : CaliXWJPacket
    {
        /// <summary>
        /// Only tells which group the box filled in; the body always carries every field below,
        /// whatever its value.
        /// </summary>
        public byte infoType;
        public byte[] GuidCode = new byte[16];
        public byte[] GUIDDate = new byte[6];
        public byte[] PSN = new byte[16];
        public byte[] PSNDate = new byte[6];
        public byte[] efectiveDate = new byte[6];
        public byte Never;
        public byte[] funcSet = new byte[8];
        public uint CPN;
        public byte[] CPN_PSN_Date = new byte[6];
        public byte[] firstCaliTime = new byte[6];
        public byte[] BindMutiMeterSn = new byte[24];
        public byte[] BindTime = new byte[6];
        public byte[] BorrowPerson = new byte[8];
        public byte[] BorrowTime = new byte[6];

        /// <summary>
        /// With each fixed field at its stated length, the offsets within the body run: infoType 0,
        /// GuidCode 1–16, GUIDDate 17–22, PSN 23–38, PSNDate 39–44, efectiveDate 45–50, Never 51,
        /// funcSet 52–59, then CPN from 60.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            data.Add(infoType);
            EncodeFixed(data, GuidCode, 16);
            EncodeFixed(data, GUIDDate, 6);
            EncodeFixed(data, PSN, 16);
            EncodeFixed(data, PSNDate, 6);
            EncodeFixed(data, efectiveDate, 6);
            data.Add(Never);
            EncodeFixed(data, funcSet, 8);
            // CPN is the only multi-byte number in this body, every other field being a single
            // byte or a byte array; its flag must match the one DecodeBody passes.
            EncodeDecodeBase.EncodeValue(data, CPN, false);
            EncodeFixed(data, CPN_PSN_Date, 6);
            EncodeFixed(data, firstCaliTime, 6);
            EncodeFixed(data, BindMutiMeterSn, 24);
            EncodeFixed(data, BindTime, 6);
            EncodeFixed(data, BorrowPerson, 8);
            EncodeFixed(data, BorrowTime, 6);
        }

        /// <summary>
        /// Reads the fields back in the same order and lengths, so a shift in any one of them moves
        /// every field after it.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref infoType);
            nPos += DecodeFixed(data, nPos, out GuidCode, 16);
            nPos += DecodeFixed(data, nPos, out GUIDDate, 6);
            nPos += DecodeFixed(data, nPos, out PSN, 16);
            nPos += DecodeFixed(data, nPos, out PSNDate, 6);
            nPos += DecodeFixed(data, nPos, out efectiveDate, 6);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Never);
            nPos += DecodeFixed(data, nPos, out funcSet, 8);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CPN, false);
            nPos += DecodeFixed(data, nPos, out CPN_PSN_Date, 6);
            nPos += DecodeFixed(data, nPos, out firstCaliTime, 6);
            nPos += DecodeFixed(data, nPos, out BindMutiMeterSn, 24);
            nPos += DecodeFixed(data, nPos, out BindTime, 6);
            nPos += DecodeFixed(data, nPos, out BorrowPerson, 8);
            DecodeFixed(data, nPos, out BorrowTime, 6);
        }
    }

    /// <summary>
    /// An auxiliary temperature range: upper and lower limit (0.1 ℃), precision and sensor type.
    /// </summary>
    public class CaliXWJGetTemperatureValueResp : CaliXWJPacket
    {
        /// <summary>
        /// Limits are unsigned and in tenths of a degree, so 1000 stands for 100.0 ℃.
        /// </summary>
        public uint MaxTemperatureLimit;
        public uint MinTemperatureLimit;
        public ushort TemperaturePrecision;
        public byte TemperatureType;

        protected override void EncodeBody(List<byte> data)
        {
            // Both limits and the precision use the same flag as in DecodeBody; the sensor type
            // follows as a single byte.
            EncodeDecodeBase.EncodeValue(data, MaxTemperatureLimit, false);
            EncodeDecodeBase.EncodeValue(data, MinTemperatureLimit, false);
            EncodeDecodeBase.EncodeValue(data, TemperaturePrecision, false);
            data.Add(TemperatureType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref MaxTemperatureLimit, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref MinTemperatureLimit, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref TemperaturePrecision, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref TemperatureType);
        }
    }

    /// <summary>
    /// An auxiliary channel's voltage (signed, µV) and temperature.
    /// </summary>
    public class CaliXWJGetAucChannelValueResp : CaliXWJPacket
    {
        /// <summary>
        /// The signed voltage is kept in a uint, so -1000 µV arrives as 4294966296;
        /// unchecked((int)VolValue) gives -1000 back.
        /// </summary>
        public uint VolValue;
        /// <summary>
        /// TempValue is a float and goes through EncodeValue's float overload with the same flag
        /// DecodeBody uses.
        /// </summary>
        public float TempValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, VolValue, false);
            EncodeDecodeBase.EncodeValue(data, TempValue, false);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref VolValue, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref TempValue, false);
        }
    }

    /// <summary>
    /// A channel's voltage (signed, µV) and current (signed, µA).
    /// </summary>
    public class CaliXWJGetVoltCurrResp : CaliXWJPacket
    {
        public uint VolValue;
        /// <summary>
        /// Signed like the voltage: -2000 µA arrives as 4294965296, and unchecked((int)CurrValue)
        /// gives -2000.
        /// </summary>
        public uint CurrValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, VolValue, false);
            EncodeDecodeBase.EncodeValue(data, CurrValue, false);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref VolValue, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref CurrValue, false);
        }
    }

    /// <summary>
    /// A sample of a channel's voltage (signed, µV) and current (signed, µA).
    /// </summary>
    public class CaliXWJGetSampleInfoResp : CaliXWJPacket
    {
        public uint VolValue;
        /// <summary>
        /// Kept as a uint like VolValue, so its sign is recovered by casting to int.
        /// </summary>
        public uint CurValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, VolValue, false);
            EncodeDecodeBase.EncodeValue(data, CurValue, false);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref VolValue, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref CurValue, false);
        }
    }

    /// <summary>
    /// The last calibration: the person (8 bytes, first in the body; a first byte 0 means none), its
    /// date and time (6 bytes as in CaliXWJSetCaliBaseInfo), the software versions and how often the
    /// K/B values were changed.
    /// </summary>
    public class CaliXWJGetCaliBaseInfoResp : CaliXWJPacket
    {
        /// <summary>
        /// Kept as raw bytes; no text conversion is done here, unlike ClientType in the connect
        /// reply.
        /// </summary>
        public byte[] CaliPersion = new byte[8];
        public byte[] CaliDateTime = new byte[6];
        public uint CaliSoftVer;
        public uint CaliToolSoftVer;
        public uint kbChangeTime;

        /// <summary>
        /// Writes the 8-byte person and 6-byte date first, then the three uint values with the same
        /// flag DecodeBody uses.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            EncodeFixed(data, CaliPersion, 8);
            EncodeFixed(data, CaliDateTime, 6);
            EncodeDecodeBase.EncodeValue(data, CaliSoftVer, false);
            EncodeDecodeBase.EncodeValue(data, CaliToolSoftVer, false);
            EncodeDecodeBase.EncodeValue(data, kbChangeTime, false);
        }

        /// <summary>
        /// Reads the fields back in the order EncodeBody writes them, the two fixed arrays first
        /// and the three uint values after them.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += DecodeFixed(data, nPos, out CaliPersion, 8);
            nPos += DecodeFixed(data, nPos, out CaliDateTime, 6);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliSoftVer, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliToolSoftVer, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref kbChangeTime, false);
        }
    }

    /// <summary>
    /// A controllable tool's lamps and power.
    /// </summary>
    public class CaliXWJGetToolRTInfoResp : CaliXWJPacket
    {
        /// <summary>
        /// Three single status bytes, written and read in the same order.
        /// </summary>
        public byte GreenStatus;
        public byte RedStatus;
        public byte pwrStatus;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(GreenStatus);
            data.Add(RedStatus);
            data.Add(pwrStatus);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref GreenStatus);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref RedStatus);
            EncodeDecodeBase.DecodeValue(data, nPos, ref pwrStatus);
        }
    }

    /// <summary>
    /// The number of calibration segments of the asked range.
    /// </summary>
    public class CaliXWJGetCaliSegmentResp : CaliXWJPacket
    {
        /// <summary>
        /// A single byte, so the count ranges from 0 to 255.
        /// </summary>
        public byte CaliSegment;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(CaliSegment);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref CaliSegment);
        }
    }

    /// <summary>
    /// The K/B values the box keeps for the asked channel, step type, range and segment.
    /// </summary>
    public class CaliXWJGetCaliDataResp : CaliXWJPacket
    {
        /// <summary>
        /// KValue is unsigned while BValue is a signed int, so the offset can be negative, for
        /// example -250, and survives the round trip.
        /// </summary>
        public uint KValue;
        public int BValue;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, KValue, false);
            EncodeDecodeBase.EncodeValue(data, BValue, false);
        }

        /// <summary>
        /// Reads K before B, matching EncodeBody; swapping them on one side would swap the two
        /// values.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref KValue, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref BValue, false);
        }
    }
}
