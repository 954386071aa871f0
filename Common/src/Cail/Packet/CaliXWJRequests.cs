/*
 * Gives each box request that has a body its own subclass of CaliXWJPacket, whose EncodeBody
 * appends the fields to the list in declaration order and whose DecodeBody reads them back in that
 * same order. DecodeBody starts at the first body byte and adds to nPos the count each read
 * returns. CaliXWJPacket.Encode calls EncodeBody, rejects a body longer than 123 bytes and pads
 * the frame to 128; Decode hands DecodeBody the position just after the 5-byte head. Several
 * classes only subclass another to share its body while being a separate type for
 * CaliPacketFactory, so on the wire only XwjCmdID tells them apart. Decode never reads the length
 * byte, so each DecodeBody reads its whole field list whatever that byte says.
 */
using System.Collections.Generic;
using static Common.Cail.CailEnum;

namespace Common
{
    // The box (XWJ) requests that carry a body, in CaliXWJPacket's frame; each body holds its fields
    // in the order written here. Requests without a body (connect, base info, channel shut, begin
    // and end of calibration, ...) are a plain CaliXWJPacket or one of the classes without fields.

    public class CaliSetCartonNo : CaliXWJPacket
    {
        /// <summary>
        /// The only body field, so the length byte is 1 and the frame is 5 head bytes, 1 body byte
        /// and 122 zero bytes.
        /// </summary>
        public byte byCartonIndex;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(byCartonIndex);
        }

        /// <summary>
        /// nPos is 5 here, the first body byte after the head.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref byCartonIndex);
        }
    }

    /// <summary>
    /// The voltage range's limits and precision (rangeIndex); the current ranges' for charge and
    /// discharge are asked the same way.
    /// </summary>
    public class CaliXWJGetVoltBaseInfo : CaliXWJPacket
    {
        /// <summary>
        /// The range to query; the charge and discharge current subclasses send their range index
        /// in this same byte.
        /// </summary>
        public byte rangeIndex;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(rangeIndex);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref rangeIndex);
        }
    }

    /// <summary>
    /// Same one-byte body as the voltage query; only the type passed to the factory, and so
    /// XwjCmdID, differs.
    /// </summary>
    public class CaliXWJGetChgCurrBaseInfo : CaliXWJGetVoltBaseInfo
    {
    }

    public class CaliXWJGetDisChgCurrBaseInfo : CaliXWJGetVoltBaseInfo
    {
    }

    /// <summary>
    /// Sets (setOrNot 1) the upper and lower limit of a range: voltages in mV, currents as
    /// SystemUnit.GetZwjCurrRange gives them.
    /// </summary>
    public class CaliXWJSetVoltMaxMinLimit : CaliXWJPacket
    {
        /// <summary>
        /// The fields go out in the order maxLimit, minLimit, setOrNot, rangeIndex, and the
        /// receiving side must read them in that order.
        /// </summary>
        public int maxLimit;
        public int minLimit;
        public byte setOrNot;
        public byte rangeIndex;

        /// <summary>
        /// The two limits go through EncodeDecodeBase with the same false argument that DecodeBody
        /// passes, so both directions treat the bytes alike; the two flags follow as single bytes.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, maxLimit, false);
            EncodeDecodeBase.EncodeValue(data, minLimit, false);
            data.Add(setOrNot);
            data.Add(rangeIndex);
        }

        /// <summary>
        /// Each DecodeValue returns how many bytes it consumed, and adding that to nPos puts the
        /// next field right after the last one. The last read's count is dropped because nothing
        /// follows it.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref maxLimit, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref minLimit, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref setOrNot);
            EncodeDecodeBase.DecodeValue(data, nPos, ref rangeIndex);
        }
    }

    /// <summary>
    /// Same body as the voltage limits; only the command type differs.
    /// </summary>
    public class CaliXWJSetChgCurrMaxMinLimit : CaliXWJSetVoltMaxMinLimit
    {
    }

    public class CaliXWJSetDisChgCurrMaxMinLimit : CaliXWJSetVoltMaxMinLimit
    {
    }

    /// <summary>
    /// Asks for the segment setup of one range and one calibration type: rangeIndex first, then
    /// CaliType, a 2-byte body.
    /// </summary>
    public class CaliXWJGetCaliSegment : CaliXWJPacket
    {
        public byte rangeIndex;
        public byte CaliType;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(rangeIndex);
            data.Add(CaliType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref rangeIndex);
            EncodeDecodeBase.DecodeValue(data, nPos, ref CaliType);
        }
    }

    /// <summary>
    /// One segment's K/B of a channel: the integer pair and the float pair both go out, IsfloatKB
    /// says which one the box takes; the segment's high and low point, the segment (CaliPlace1,
    /// from 1), the number of points, the step type (StepADType) and the range.
    /// </summary>
    public class CaliXWJSetCaliData : CaliXWJPacket
    {
        /// <summary>
        /// Sent as one byte, 1 for true and 0 for false; DecodeBool reads any nonzero byte back as
        /// true.
        /// </summary>
        public bool IsfloatKB;
        public uint KValue;
        public int BValue;
        public float fKValue;
        public float fBValue;
        public uint HighPoint;
        public uint LowPoint;
        public byte CaliPlace1;
        public byte CaliPoints;
        public byte CaliType;
        public byte CurRangeType;
        public byte VolRangeType;

        /// <summary>
        /// The wire order is the flag, K, B, fK, fB, the high point, the low point, then five
        /// single bytes. DecodeBody repeats this order exactly, so a field added here must go in at
        /// the same place there.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            EncodeBool(data, IsfloatKB);
            EncodeDecodeBase.EncodeValue(data, KValue, false);
            EncodeDecodeBase.EncodeValue(data, BValue, false);
            EncodeDecodeBase.EncodeValue(data, fKValue, false);
            EncodeDecodeBase.EncodeValue(data, fBValue, false);
            EncodeDecodeBase.EncodeValue(data, HighPoint, false);
            EncodeDecodeBase.EncodeValue(data, LowPoint, false);
            data.Add(CaliPlace1);
            data.Add(CaliPoints);
            data.Add(CaliType);
            data.Add(CurRangeType);
            data.Add(VolRangeType);
        }

        /// <summary>
        /// Mirrors EncodeBody field by field, and DecodeBool returns 1 so nPos moves past the flag
        /// byte.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += DecodeBool(data, nPos, out IsfloatKB);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref KValue, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref BValue, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fKValue, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fBValue, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref HighPoint, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref LowPoint, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliPlace1);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliPoints);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CurRangeType);
            EncodeDecodeBase.DecodeValue(data, nPos, ref VolRangeType);
        }
    }

    /// <summary>
    /// The calibration's date and time (6 bytes: year from 2000, month, day, hour, minute, second),
    /// the software versions and the calibrating person (8 bytes).
    /// </summary>
    public class CaliXWJSetCaliBaseInfo : CaliXWJPacket
    {
        /// <summary>
        /// EncodeFixed always sends exactly 6 bytes, filling a shorter array with zeros and cutting
        /// a longer one, so the body size never depends on the array.
        /// </summary>
        public byte[] CaliDateTime = new byte[6];
        public uint CaliSoftVer;
        public uint CaliToolSoftVer;
        /// <summary>
        /// Always 8 bytes on the wire: a 3-byte name goes out with 5 trailing zeros, and a 10-byte
        /// array loses its last 2 bytes.
        /// </summary>
        public byte[] CaliPersion = new byte[8];

        protected override void EncodeBody(List<byte> data)
        {
            EncodeFixed(data, CaliDateTime, 6);
            EncodeDecodeBase.EncodeValue(data, CaliSoftVer, false);
            EncodeDecodeBase.EncodeValue(data, CaliToolSoftVer, false);
            EncodeFixed(data, CaliPersion, 8);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            // DecodeFixed assigns new arrays of exactly 6 and 8 bytes copied from the frame,
            // replacing the arrays that were there before.
            nPos += DecodeFixed(data, nPos, out CaliDateTime, 6);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliSoftVer, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliToolSoftVer, false);
            DecodeFixed(data, nPos, out CaliPersion, 8);
        }
    }

    /// <summary>
    /// A calibration step's output: the range, the set value and whether the range is the user's
    /// choice. The CC, DC and DV steps have the same body.
    /// </summary>
    public class CaliXWJSetStepCV : CaliXWJPacket
    {
        public byte CurRangeType;
        public uint SetValue;
        public byte SelectRangeByUser;

        /// <summary>
        /// The body is the range byte, SetValue through EncodeDecodeBase, and then the user-choice
        /// byte, in that order.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            data.Add(CurRangeType);
            EncodeDecodeBase.EncodeValue(data, SetValue, false);
            data.Add(SelectRangeByUser);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CurRangeType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref SetValue, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref SelectRangeByUser);
        }
    }

    /// <summary>
    /// The DV, CC and DC classes add nothing; the command byte set by CreateXWJPrtclMsg is what
    /// tells the box which step type it is.
    /// </summary>
    public class CaliXWJSetStepDV : CaliXWJSetStepCV
    {
    }

    public class CaliXWJSetStepCC : CaliXWJSetStepCV
    {
    }

    public class CaliXWJSetStepDC : CaliXWJSetStepCV
    {
    }

    /// <summary>
    /// A one-byte body holding SampleType, which CaliXWJGetVoltCurr below reuses as it stands.
    /// </summary>
    public class CaliXWJGetSampleInfo : CaliXWJPacket
    {
        public byte SampleType;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(SampleType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref SampleType);
        }
    }

    public class CaliXWJGetVoltCurr : CaliXWJGetSampleInfo
    {
    }

    /// <summary>
    /// Three single bytes in this order: the zero calibration kind, the current range and the
    /// voltage range, so the body length is 3.
    /// </summary>
    public class CaliXWJStartZeroPoint : CaliXWJPacket
    {
        public byte ZeroCaliType;
        public byte CurRangeType;
        public byte VolRangeType;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(ZeroCaliType);
            data.Add(CurRangeType);
            data.Add(VolRangeType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref ZeroCaliType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CurRangeType);
            EncodeDecodeBase.DecodeValue(data, nPos, ref VolRangeType);
        }
    }

    /// <summary>
    /// Four single bytes in this order: type, segment, current range and voltage range, so the body
    /// length is 4.
    /// </summary>
    public class CaliXWJSetCaliSegment : CaliXWJPacket
    {
        public byte CaliType;
        public byte CaliSegment;
        public byte CurRangeType;
        public byte VolRangeType;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(CaliType);
            data.Add(CaliSegment);
            data.Add(CurRangeType);
            data.Add(VolRangeType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliSegment);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CurRangeType);
            EncodeDecodeBase.DecodeValue(data, nPos, ref VolRangeType);
        }
    }

    /// <summary>
    /// Asks for one segment's calibration data with three bytes: the range, the type and the
    /// segment index.
    /// </summary>
    public class CaliXWJGetCaliData : CaliXWJPacket
    {
        public byte rangeIndex;
        public byte CaliType;
        public byte CaliSegmentIndex;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(rangeIndex);
            data.Add(CaliType);
            data.Add(CaliSegmentIndex);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref rangeIndex);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CaliType);
            EncodeDecodeBase.DecodeValue(data, nPos, ref CaliSegmentIndex);
        }
    }

    /// <summary>
    /// One package of a temperature sensor's resistance table: the package number and sensor type,
    /// the temperature limits and step, then seven table values.
    /// </summary>
    public class CaliXWJSetTresistorTable : CaliXWJPacket
    {
        /// <summary>
        /// Each package carries seven values, so the table's values are split across packages told
        /// apart by PackageNo.
        /// </summary>
        public byte PackageNo;
        public byte SensorType;
        /// <summary>
        /// The temperatures are signed shorts sent through EncodeShort as their ushort bits, and
        /// DecodeShort casts them back. For example, -40 goes out as 0xFFD8 and decodes to -40
        /// again.
        /// </summary>
        public short MaxTemprature;
        public short MinTemprature;
        public byte TempratuACKace;
        public int Data0;
        public int Data1;
        public int Data2;
        public int Data3;
        public int Data4;
        public int Data5;
        public int Data6;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(PackageNo);
            data.Add(SensorType);
            EncodeShort(data, MaxTemprature);
            EncodeShort(data, MinTemprature);
            data.Add(TempratuACKace);
            // The seven values are copied into a temporary array in the order Data0 to Data6 and
            // each is encoded as an int; DecodeBody reads them back one by one in that same order.
            foreach (int value in new[] { Data0, Data1, Data2, Data3, Data4, Data5, Data6 })
            {
                EncodeDecodeBase.EncodeValue(data, value, false);
            }
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref PackageNo);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref SensorType);
            nPos += DecodeShort(data, nPos, out MaxTemprature);
            nPos += DecodeShort(data, nPos, out MinTemprature);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref TempratuACKace);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Data0, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Data1, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Data2, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Data3, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Data4, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Data5, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref Data6, false);
        }
    }

    /// <summary>
    /// A one-byte body naming the kind of result being asked for.
    /// </summary>
    public class CaliXWJCheckOperaResult : CaliXWJPacket
    {
        public byte CheckType;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(CheckType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref CheckType);
        }
    }

    public class CaliXWJSetTempType : CaliXWJPacket
    {
        public byte TempType;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(TempType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref TempType);
        }
    }

    /// <summary>
    /// The voltage range count comes first, then the current range count, one byte each.
    /// </summary>
    public class CaliXWJSetValidRangeNum : CaliXWJPacket
    {
        public byte VolRangeNum;
        public byte CurRangeNum;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(VolRangeNum);
            data.Add(CurRangeNum);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref VolRangeNum);
            EncodeDecodeBase.DecodeValue(data, nPos, ref CurRangeNum);
        }
    }

    /// <summary>
    /// Reads (readOrSet 0) or writes (1) a box's configuration. Type is the box (0 mainframe, 3
    /// camera tool, 9 multimeter); all settings have their place whatever the box, those a box does
    /// not have are 0. The multimeter's shunt (ResistanceValue) is in µΩ. The reply has the same body.
    /// </summary>
    public class CaliXWJSetDevConfig : CaliXWJPacket
    {
        public byte readOrSet;
        public byte Type;
        public bool isMeterDev;
        public byte SampleRate;
        public byte CVDSupport;
        public byte LogicChlNum;
        public byte LogicStart;
        public byte DesignChlNum;
        /// <summary>
        /// LogicChlNum and DesignChlNum are bytes (0 to 255), while the tool channel counts are
        /// ushorts (0 to 65535) and go through EncodeDecodeBase.
        /// </summary>
        public ushort ToolLogicChlNum;
        public ushort ToolDesignChlNum;
        public ushort MultimeterVoltRange;
        public byte MultimeterVoltPrecision;
        public ushort MultimeterCurrRange;
        public byte MultimeterCurrPrecision;
        public uint ResistanceValue;
        public byte XWJSampleType;

        /// <summary>
        /// The layout is the same for every Type: eight single bytes (with isMeterDev as 0 or 1),
        /// then the two tool counts, the voltage range and its precision byte, the current range
        /// and its precision byte, the shunt value, and the sample type byte.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            data.Add(readOrSet);
            data.Add(Type);
            EncodeBool(data, isMeterDev);
            data.Add(SampleRate);
            data.Add(CVDSupport);
            data.Add(LogicChlNum);
            data.Add(LogicStart);
            data.Add(DesignChlNum);
            EncodeDecodeBase.EncodeValue(data, ToolLogicChlNum, false);
            EncodeDecodeBase.EncodeValue(data, ToolDesignChlNum, false);
            EncodeDecodeBase.EncodeValue(data, MultimeterVoltRange, false);
            data.Add(MultimeterVoltPrecision);
            EncodeDecodeBase.EncodeValue(data, MultimeterCurrRange, false);
            data.Add(MultimeterCurrPrecision);
            EncodeDecodeBase.EncodeValue(data, ResistanceValue, false);
            data.Add(XWJSampleType);
        }

        /// <summary>
        /// Reads the fields back in the order EncodeBody writes them, and isMeterDev comes back
        /// true for any nonzero byte.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref readOrSet);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Type);
            nPos += DecodeBool(data, nPos, out isMeterDev);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref SampleRate);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CVDSupport);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref LogicChlNum);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref LogicStart);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref DesignChlNum);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref ToolLogicChlNum, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref ToolDesignChlNum, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref MultimeterVoltRange, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref MultimeterVoltPrecision);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref MultimeterCurrRange, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref MultimeterCurrPrecision);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref ResistanceValue, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref XWJSampleType);
        }
    }

    /// <summary>
    /// Writes a box's functions and tool information; setType says what (2 the functions and
    /// language: never, effective, funcSet; eSetToolInfo.BindMeter the bound multimeter;
    /// eSetToolInfo.BorrowTime the borrower). Every field has its place; dates are 6 bytes as in
    /// CaliXWJSetCaliBaseInfo.
    /// </summary>
    public class CaliXWJSetEffectiveFunc : CaliXWJPacket
    {
        public byte setType;
        public byte never;
        public byte[] effective = new byte[6];
        public byte[] funcSet = new byte[8];
        /// <summary>
        /// Exactly 24 bytes on the wire: a longer serial is cut and a shorter one is filled with
        /// zeros.
        /// </summary>
        public byte[] MutiMeterSN = new byte[24];
        public byte[] BindSNTime = new byte[6];
        public byte[] BorrowPerson = new byte[8];
        public byte[] BorrowTime = new byte[6];

        /// <summary>
        /// Every block is written whatever setType is, so the body is always 2 + 6 + 8 + 24 + 6 + 8
        /// + 6 = 60 bytes. A block the setType does not use goes out as its array holds it, which
        /// is all zeros for a newly built packet.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            data.Add(setType);
            data.Add(never);
            EncodeFixed(data, effective, 6);
            EncodeFixed(data, funcSet, 8);
            EncodeFixed(data, MutiMeterSN, 24);
            EncodeFixed(data, BindSNTime, 6);
            EncodeFixed(data, BorrowPerson, 8);
            EncodeFixed(data, BorrowTime, 6);
        }

        /// <summary>
        /// DecodeFixed assigns new arrays, so a reference to one of the old arrays taken before
        /// this call does not see the decoded bytes.
        /// </summary>
        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref setType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref never);
            nPos += DecodeFixed(data, nPos, out effective, 6);
            nPos += DecodeFixed(data, nPos, out funcSet, 8);
            nPos += DecodeFixed(data, nPos, out MutiMeterSN, 24);
            nPos += DecodeFixed(data, nPos, out BindSNTime, 6);
            nPos += DecodeFixed(data, nPos, out BorrowPerson, 8);
            DecodeFixed(data, nPos, out BorrowTime, 6);
        }
    }

    /// <summary>
    /// A one-byte body holding infoType, the kind of fixed information to read.
    /// </summary>
    public class CaliXWJGetFixInfo : CaliXWJPacket
    {
        /// <summary>
        /// An eGetFixInfo.
        /// </summary>
        public byte infoType;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(infoType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref infoType);
        }
    }

    /// <summary>
    /// Switches the power of one place (PlantPlace) on one layer (Floor): Status 0 on, 1 off.
    /// </summary>
    public class CaliXWJCtrlPower : CaliXWJPacket
    {
        public byte Floor;
        public byte Status;
        public byte PlantPlace;

        /// <summary>
        /// Three bytes in the order layer, status, place; for example Floor 2, Status 1 and
        /// PlantPlace 5 give the body 02 01 05 and a length byte of 3.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            data.Add(Floor);
            data.Add(Status);
            data.Add(PlantPlace);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Floor);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Status);
            EncodeDecodeBase.DecodeValue(data, nPos, ref PlantPlace);
        }
    }

    /// <summary>
    /// Reads or writes (CmdType) the eight temperature offsets of an auxiliary box; the reply has the
    /// same body.
    /// </summary>
    public class CaliXWJPresureOrTempSet : CaliXWJPacket
    {
        /// <summary>
        /// Sent by casting the enum to a byte and read back by casting the byte, so only the low 8
        /// bits of the value make the round trip.
        /// </summary>
        public GetOrSetPresureOrTemp CmdType;
        public short tempOffset1;
        public short tempOffset2;
        public short tempOffset3;
        public short tempOffset4;
        public short tempOffset5;
        public short tempOffset6;
        public short tempOffset7;
        public short tempOffset8;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add((byte)CmdType);
            // The offsets are copied into an array in order 1 to 8 and each is written through
            // EncodeShort. That is 16 body bytes after the command byte, 2 for each offset as
            // DecodeShort reads them.
            foreach (short value in new[] { tempOffset1, tempOffset2, tempOffset3, tempOffset4,
                tempOffset5, tempOffset6, tempOffset7, tempOffset8 })
            {
                EncodeShort(data, value);
            }
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            // The command byte is read directly, and nPos++ moves past it before the first offset
            // is read.
            CmdType = (GetOrSetPresureOrTemp)data[nPos++];
            nPos += DecodeShort(data, nPos, out tempOffset1);
            nPos += DecodeShort(data, nPos, out tempOffset2);
            nPos += DecodeShort(data, nPos, out tempOffset3);
            nPos += DecodeShort(data, nPos, out tempOffset4);
            nPos += DecodeShort(data, nPos, out tempOffset5);
            nPos += DecodeShort(data, nPos, out tempOffset6);
            nPos += DecodeShort(data, nPos, out tempOffset7);
            DecodeShort(data, nPos, out tempOffset8);
        }
    }

    /// <summary>
    /// A tool's work mode: the reference, the mode, the range, the channel, the output voltage (mV)
    /// and the power source.
    /// </summary>
    public class CaliXWJSetToolMode : CaliXWJPacket
    {
        public byte VolRef;
        public byte CalMode;
        public byte range;
        /// <summary>
        /// The channel is a signed short sent through EncodeShort, so unlike the byte channel
        /// address in the head it can go above 255, up to 32767.
        /// </summary>
        public short Chl;
        public int Voltage;
        public byte PwrSrcType;

        /// <summary>
        /// The body is three single bytes, the channel short, the voltage through EncodeDecodeBase
        /// and the power source byte, in that order.
        /// </summary>
        protected override void EncodeBody(List<byte> data)
        {
            data.Add(VolRef);
            data.Add(CalMode);
            data.Add(range);
            EncodeShort(data, Chl);
            EncodeDecodeBase.EncodeValue(data, Voltage, false);
            data.Add(PwrSrcType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref VolRef);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref CalMode);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref range);
            nPos += DecodeShort(data, nPos, out Chl);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Voltage, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref PwrSrcType);
        }
    }

    public class CaliXWJSetToolOutPutVoltage : CaliXWJPacket
    {
        /// <summary>
        /// The output voltage comes first, then the power source byte.
        /// </summary>
        public uint Voltage;
        public byte PwrSrcType;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Voltage, false);
            data.Add(PwrSrcType);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref Voltage, false);
            EncodeDecodeBase.DecodeValue(data, nPos, ref PwrSrcType);
        }
    }

    public class CaliXWJGetResisValue : CaliXWJPacket
    {
        /// <summary>
        /// The range whose shunt value is read; CaliXWJSetResisValue adds its value bytes after
        /// this one byte.
        /// </summary>
        public byte rangeIndexNum;

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(rangeIndexNum);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            EncodeDecodeBase.DecodeValue(data, nPos, ref rangeIndexNum);
        }
    }

    /// <summary>
    /// A range's new shunt resistance: the 4 bytes of a float, in Ω.
    /// </summary>
    public class CaliXWJSetResisValue : CaliXWJGetResisValue
    {
        /// <summary>
        /// Raw bytes of a float, sent as exactly 4 bytes: a shorter array is filled with zeros and
        /// a longer one is cut.
        /// </summary>
        public byte[] NewValue = new byte[4];

        protected override void EncodeBody(List<byte> data)
        {
            // The base writes rangeIndexNum first, so the body is that byte and then the 4 value
            // bytes, for a length of 5.
            base.EncodeBody(data);
            EncodeFixed(data, NewValue, 4);
        }

        protected override void DecodeBody(byte[] data, int nPos)
        {
            // The base reads the range at nPos, so the value starts one byte later because the
            // base body is a single byte.
            base.DecodeBody(data, nPos);
            DecodeFixed(data, nPos + 1, out NewValue, 4);
        }
    }

    /// <summary>
    /// These classes add no fields. The factory returns them for their types, and Encode sends a
    /// zero-length body followed by 123 zero bytes.
    /// </summary>
    public class CaliXWJGetToolRTInfo : CaliXWJPacket
    {
    }

    public class CaliXWJSetResetValue : CaliXWJPacket
    {
    }

    public class CaliXWJCheckDevStatus : CaliXWJPacket
    {
    }
}
