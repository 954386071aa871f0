using System.Collections.Generic;
using static Common.Cail.CailEnum;

namespace Common.Cail
{
    /// <summary>
    /// One calibration box (XWJ) of a device, as its replies describe it. Dates are 6 bytes (year
    /// from 2000, month, day, hour, minute, second) unless said otherwise; ranges are indexed from 0
    /// up to RangeNum - 1.
    /// </summary>
    public class CailBox
    {
        public const int RangeNum = 8;

        public CailBox(DevType.type devType, ushort sDevID, int nXwjIndex, Device dev)
        {
            DevType = devType;
            DevID = sDevID;
            XwjIndex = nXwjIndex;
            Dev = dev;
        }

        public DevType.type DevType { get; }
        public ushort DevID { get; }
        /// <summary>
        /// The box's number in its device, from 0.
        /// </summary>
        public int XwjIndex { get; }
        /// <summary>
        /// The device the box belongs to; null when the client did not know it.
        /// </summary>
        public Device Dev { get; }
        public BoxType boxType { get; set; }

        // Connection
        public byte[] protocolVer { get; set; }
        public string clientType { get; set; }
        /// <summary>
        /// 3 bytes: year from 2000, month, day.
        /// </summary>
        public byte[] caliDateTime { get; set; }
        public eADtype ADtype { get; set; }
        public eDAtype DAtype { get; set; }
        public eToolRangeType RangeType { get; set; }
        public eSampleType SampleType { get; set; }
        public eIsAupportVolDischarge VolDischarge { get; set; }
        /// <summary>
        /// The version text of the connection and base info replies.
        /// </summary>
        public string strVerStr { get; set; } = string.Empty;

        // Base info
        public byte BoardType { get; set; }
        public byte BoardNo { get; set; }
        public int LogicChannelNum { get; set; }
        public byte btLogicChlNum { get; set; }
        public uint SoftVer { get; set; }
        public ushort MaxSampleRate { get; set; }
        public byte SupportStepType { get; set; }
        public byte[] BoardGUID { get; set; }
        public byte VoltRangeNum { get; set; }
        public byte CurrRangeNum { get; set; }

        // Range limits (in V and A) and precisions, one entry a range
        public double[] CVRangeHigh { get; } = new double[RangeNum];
        public double[] CVRangeLow { get; } = new double[RangeNum];
        public double[] CVPrecision { get; } = new double[RangeNum];
        public double[] CCRangeHigh { get; } = new double[RangeNum];
        public double[] CCRangeLow { get; } = new double[RangeNum];
        public double[] CCPrecision { get; } = new double[RangeNum];
        public double[] DCRangeHigh { get; } = new double[RangeNum];
        public double[] DCRangeLow { get; } = new double[RangeNum];
        public double[] DCPrecision { get; } = new double[RangeNum];
        public double[] TempRangeHigh { get; } = new double[RangeNum];
        public double[] TempRangeLow { get; } = new double[RangeNum];
        public double[] TempPrecision { get; } = new double[RangeNum];
        public AuxTempType TempType { get; set; }

        // Status
        /// <summary>
        /// The status word's 32 bits, one entry each (0 or 1).
        /// </summary>
        public byte[] DevStatusErrCode { get; set; } = new byte[32];
        public bool haveDevWork { get; set; }
        /// <summary>
        /// The eight temperature offsets of an auxiliary box.
        /// </summary>
        public short[] ArrayTempOffet { get; } = new short[8];

        // Shunts (Ω): one, one a range (check tools), or one a range for each channel (multi-range tools)
        public double SplitFlow { get; set; }
        public double[] SplitFlowList { get; } = new double[RangeNum];
        public Dictionary<int, Dictionary<int, double>> DicChlSplitFlowList { get; } = new Dictionary<int, Dictionary<int, double>>();

        // Special functions
        public bool HighPrecVer { get; set; }
        public bool MutiChlTool { get; set; }
        public bool ToolSupportSpecPower { get; set; }
        public bool HighPrecision_24 { get; set; }
        public bool HighPrecision_24_Compatibility { get; set; }
        public bool DVCopyCV { get; set; }
        public bool DCCopyCC { get; set; }
        public bool ReducedXwjDateContent { get; set; }
        public bool SupportReverseCalibration { get; set; }
        public byte ReverseCalibrationStatus { get; set; }
        public byte EEStatus { get; set; }
        public bool SupportEECheck { get; set; }
        public bool SupportZeroPointCali { get; set; }

        // Fixed information
        public byte[] UniqueGUID { get; set; }
        public byte[] GUIDDate { get; set; }
        public byte[] PSN { get; set; }
        public byte[] PSNDate { get; set; }
        public byte[] EfectiveDate { get; set; } = new byte[6];
        public byte Never { get; set; }
        public byte[] FuncSet { get; set; }
        public uint CPN { get; set; }
        public byte[] CPNDate { get; set; }
        public byte[] FirstCaliTime { get; set; }
        /// <summary>
        /// The bound multimeter's serial number (24 bytes).
        /// </summary>
        public byte[] BindMutiMeterSn { get; set; } = new byte[24];
        public byte[] BindTime { get; set; } = new byte[6];
        public string BorrowPerson { get; set; } = string.Empty;
        public byte[] BorrowTime { get; set; } = new byte[6];

        // Configuration
        public eSampRType SampleRate { get; set; }
        public byte ByteDVSupport { get; set; }
        public int LogicStart { get; set; }
        public byte DesignChlNum { get; set; }
        public ushort ToolLogicChlNum { get; set; }
        public ushort ToolDesignChlNum { get; set; }
        public ushort MeterVoltRange { get; set; }
        public byte MeterVoltPrecision { get; set; }
        public ushort MeterCurrRange { get; set; }
        public byte MeterCurrPrecision { get; set; }
        public byte MeterSampleType { get; set; }

        // Last calibration
        public byte[] CaliTime { get; set; }
        public uint CaliSoftVer { get; set; }
        public uint ToolSoftVer { get; set; }
        public string CaliPerson { get; set; } = string.Empty;
        public int KBChangeTime { get; set; }

        /// <summary>
        /// The K/B values of the channels (Calculate.BoxKBCalc), one table each for charge voltage,
        /// charge current, discharge voltage and discharge current, keyed by channel, range and
        /// segment.
        /// </summary>
        internal Dictionary<KBKey, KBValue> DicCVKB { get; } = new Dictionary<KBKey, KBValue>();
        internal Dictionary<KBKey, KBValue> DicCCKB { get; } = new Dictionary<KBKey, KBValue>();
        internal Dictionary<KBKey, KBValue> DicDVKB { get; } = new Dictionary<KBKey, KBValue>();
        internal Dictionary<KBKey, KBValue> DicDCKB { get; } = new Dictionary<KBKey, KBValue>();

        /// <summary>
        /// The number of calibration segments of the channels' ranges, keyed by channel and range
        /// (segment 0).
        /// </summary>
        internal Dictionary<KBKey, int> DicChlCurrSeg { get; } = new Dictionary<KBKey, int>();
        internal Dictionary<KBKey, int> DicChlVoltSeg { get; } = new Dictionary<KBKey, int>();

        internal struct KBKey
        {
            public KBKey(int nChl, int nRange, int nSeg)
            {
                Chl = nChl;
                Range = nRange;
                Seg = nSeg;
            }

            public int Chl { get; }
            public int Range { get; }
            public int Seg { get; }
        }
    }
}
