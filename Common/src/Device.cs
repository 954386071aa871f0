using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// A device (middle machine) of a BTS server.
    /// </summary>
    public partial class Device : Channel
    {
        /// <summary>
        /// The device's own IP (SvrIP, from Channel, is the BTS server it is on).
        /// </summary>
        public string IP { get; set; } = string.Empty;

        public ushort Version { get; set; }

        public BTSPLUS.TRespGetDeviceInfo DevInfoPlus { get; set; }

        /// <summary>
        /// The state the server reports: 1 online, 2 offline; it sets IsOnline (from Channel).
        /// </summary>
        public byte DevStatus
        {
            get { return _devStatus; }
            set
            {
                _devStatus = value;
                IsOnline = value == 1;
            }
        }

        private byte _devStatus;

        /// <summary>
        /// GUID and software version of the middle machine (中位机).
        /// </summary>
        public string ZwjGuid { get; set; } = string.Empty;

        public string ZwjVer { get; set; } = string.Empty;

        /// <summary>
        /// The middle machine's function words, as bytes, least significant byte of each first.
        /// </summary>
        public List<byte> ListZwjFunc { get; set; } = new List<byte>();

        /// <summary>
        /// The middle machine can be told whether a history continuation (历史数据接续) resumes
        /// the test or leaves it stopped: bit 0 of its second function byte.
        /// </summary>
        public bool EnableHisContinueCustom
        {
            get { return ListZwjFunc.Count > 1 && (ListZwjFunc[1] & 0x01) != 0; }
        }

        /// <summary>
        /// The time of a reserved pause counts (free time, 空闲时间): bit 1 of the second function
        /// byte.
        /// </summary>
        public bool EnableFreeTime
        {
            get { return ListZwjFunc.Count > 1 && (ListZwjFunc[1] & 0x02) != 0; }
        }

        /// <summary>
        /// The font language of each board (小车机), by board number - 1 (a board number is one byte,
        /// and Client.SnVersion.cs indexes it by the raw id).
        /// </summary>
        public SysConfigParam.Language_Tpye[] XwjLanguage { get; private set; } = new SysConfigParam.Language_Tpye[MaxXwjCount];

        private const int MaxXwjCount = 256;

        private readonly Dictionary<int, XwjInfo> _dicXwjInfo = new Dictionary<int, XwjInfo>();

        /// <summary>
        /// The information of board nXwjNo: the one kept, or a new one.
        /// </summary>
        public XwjInfo AddXwjInfo(int nXwjNo)
        {
            lock (_dicXwjInfo)
            {
                XwjInfo info;
                if (!_dicXwjInfo.TryGetValue(nXwjNo, out info))
                {
                    info = new XwjInfo { XwjNo = nXwjNo };
                    _dicXwjInfo[nXwjNo] = info;
                }
                return info;
            }
        }

        /// <summary>
        /// The global protection values last read from the device; null until read.
        /// </summary>
        public SysGlobalPrt GlobPrt { get; set; }

        /// <summary>
        /// The lower machines of a 9-series device.
        /// </summary>
        public List<ZwjItem> ListZwj { get; set; } = new List<ZwjItem>();

        /// <summary>
        /// The temperature chamber map, and the maps of the other external devices by kind.
        /// </summary>
        public TempBoxMap TempMap { get; set; } = new TempBoxMap();

        public Dictionary<OtherDev.type, List<TempBoxMapItem>> DicOtherDevMap { get; set; } = new Dictionary<OtherDev.type, List<TempBoxMapItem>>();

        /// <summary>
        /// IDs of the external water, pressure, height-gauge and temperature-mode devices.
        /// </summary>
        public List<int> ListWater { get; set; } = new List<int>();

        public List<int> ListPressure { get; set; } = new List<int>();

        public List<int> ListHeightGuage { get; set; } = new List<int>();

        public List<int> ListTempMode { get; set; } = new List<int>();

        /// <summary>
        /// The external device converter: how it is reached, the middle machine's IP it is reached
        /// through, and the GUID of its configuration (empty when none).
        /// </summary>
        public DevType.AdapterTypes AdapterType { get; set; }

        public string AdapterZwjIp { get; set; } = string.Empty;

        public List<byte> AdapterGuid { get; set; } = new List<byte>();

        /// <summary>
        /// CPU, memory and disks of the middle machine.
        /// </summary>
        public ZwjStatus ZwjStatuss { get; set; } = new ZwjStatus();

        /// <summary>
        /// The fans (1 on, 2 fault) and blowers of the whole machine.
        /// </summary>
        public PlcWhole PlcWholeStatus { get; set; } = new PlcWhole();

        /// <summary>
        /// The information of one board (小车机).
        /// </summary>
        public class XwjInfo
        {
            public int XwjNo { get; set; }

            public string Guid { get; set; } = string.Empty;

            public string GuidTime { get; set; } = string.Empty;

            public string Ver { get; set; } = string.Empty;

            public uint XwjFunction { get; set; }
        }

        public class PlcWhole
        {
            public int[] PanStatuss { get; set; }

            public int[] PlcBlowerStatus { get; set; }
        }
    }
}
