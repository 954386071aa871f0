using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The PLCs of a device's fixtures (针床, 压床, 化成柜), one status object per PLC model, filled
    /// from the PLC status reports. Which one a device has says PlcTypee.
    /// </summary>
    public partial class Device
    {
        /// <summary>
        /// PLC models, as the PLC status report numbers them.
        /// </summary>
        public enum PlcType
        {
            BAT_PLATFORM = 0,
            PlcAU = 1,
            PlcLY3PT = 2,
            MTW_MAIN = 3,
        }

        public PlcType PlcTypee { get; set; }

        public Plc112 PlcStatuss { get; private set; } = new Plc112();

        public PlcMiniCell PlcMiniCellStatus { get; private set; } = new PlcMiniCell();

        public Plc10PPM Plc10PPMStatus { get; private set; } = new Plc10PPM();

        public PlcM2AU PlcM2AUStatus { get; private set; } = new PlcM2AU();

        public PlcM2AU_Plus PlcM2AUStatus_Plus { get; private set; } = new PlcM2AU_Plus();

        public PlcLY3PT Plc3PT { get; private set; } = new PlcLY3PT();

        public PlcTFE PlcStatusTFE { get; private set; } = new PlcTFE();

        public PlcJNDcr PlcJN { get; private set; } = new PlcJNDcr();

        public PlcShortingM PlcStatus_shortingM { get; private set; } = new PlcShortingM();

        public PlcMTW PlcStatusMTWs { get; private set; } = new PlcMTW();

        public PlcN2 PlcStatusN2 { get; private set; } = new PlcN2();

        public Plc432 PlcTSC432 { get; private set; } = new Plc432();

        public Plc200Ah PlcStatus200Ah { get; private set; } = new Plc200Ah();

        /// <summary>
        /// Keeps the status of a 200Ah bed (BonStatus78): the status word, six pressures and the
        /// parameter word.
        /// </summary>
        public void SetPlcStatus200Ah(long nStatus, float fPressure1, float fPressure2, float fPressure3, float fPressure4, float fPressure5, float fPressure6, long nParam)
        {
            PlcStatus200Ah.Status = nStatus;
            PlcStatus200Ah.Pressure = new float[] { fPressure1, fPressure2, fPressure3, fPressure4, fPressure5, fPressure6 };
            PlcStatus200Ah.Param = nParam;
        }

        /// <summary>
        /// What every PLC status has: whether the device is connected to the PLC.
        /// </summary>
        public class PlcBase
        {
            public enum ConnectType
            {
            }

            public ConnectType ConnectStatus { get; set; }
        }

        /// <summary>
        /// The 112 PLC: 16 status words and barcode positions, then single flags.
        /// </summary>
        public class Plc112 : PlcBase
        {
            public ushort[] PlcStatuss { get; private set; } = new ushort[16];

            public ushort[] BarcodeIndex { get; private set; } = new ushort[16];

            public ushort FixtureShield { get; set; }
            public ushort FixtureTemp { get; set; }
            public ushort PressureChange { get; set; }
            public ushort StepFinish { get; set; }
            public ushort Material2 { get; set; }
            public ushort Move1_2 { get; set; }
            public ushort IcOrAg { get; set; }
            public ushort Move2_2 { get; set; }
            public ushort AllNg { get; set; }
            public ushort BarcodeInvalid { get; set; }
            public ushort PreFinish { get; set; }
            public ushort PreChl5VErr { get; set; }
            public ushort PrePressErr { get; set; }
            public ushort PreTempHeatingSwitch { get; set; }
            public ushort Polarity { get; set; }
            public ushort Auto { get; set; }
            public ushort CheckStart { get; set; }
            public ushort CheckResult { get; set; }
            public ushort CheckRuning { get; set; }
            public ushort BarcodeBind { get; set; }
            public ushort EmeStop { get; set; }
            public ushort ReqPause { get; set; }
            public ushort BindFinish { get; set; }
            public ushort PolarityErr { get; set; }
            public ushort PauseFinish { get; set; }
            public ushort OnOffTest { get; set; }
        }

        /// <summary>
        /// The MiniCell PLC: 16 pressures and six sets of 16 pressure settings, and 158 status
        /// words.
        /// </summary>
        public class PlcMiniCell : PlcBase
        {
            public short[] ListPressure { get; private set; } = new short[16];
            public short[] ListPressSetting1 { get; private set; } = new short[16];
            public short[] ListPressSetting2 { get; private set; } = new short[16];
            public short[] ListPressSetting3 { get; private set; } = new short[16];
            public short[] ListPressSetting4 { get; private set; } = new short[16];
            public short[] ListPressSetting5 { get; private set; } = new short[16];
            public short[] ListPressSetting6 { get; private set; } = new short[16];
            public short[] ListStatus { get; private set; } = new short[158];
        }

        /// <summary>
        /// One cooling fixture of the 10PPM PLC.
        /// </summary>
        public class Plc10PPMCool
        {
            public long Status { get; set; }
            public float TempIn { get; set; }
            public float TempOut1 { get; set; }
            public float TempOut2 { get; set; }
            public float Press { get; set; }
            public float PressSet { get; set; }
            public long ComeFrom { get; set; }
        }

        public class Plc10PPM : PlcBase
        {
            public List<long> ListHotStatus { get; private set; } = new List<long>();

            public List<Plc10PPMCool> ListCoolStatus { get; private set; } = new List<Plc10PPMCool>();
        }

        /// <summary>
        /// One cooling fixture of the M2 AU PLC: status bits (PlcM2AU.type), pressure and its
        /// setting in 0.1 kPa, where its battery came from, temperatures in 0.1 ℃.
        /// </summary>
        public class PlcM2AUCool
        {
            public int Status { get; set; }
            public int Press { get; set; }
            public int PressSet { get; set; }
            public int ComeFrom { get; set; }
            public List<int> ListTemp { get; private set; } = new List<int>();
        }

        /// <summary>
        /// The M2 AU PLC: heating fixtures' status, barcodes per fixture, battery locations,
        /// cooling fixtures.
        /// </summary>
        public class PlcM2AU : PlcBase
        {
            /// <summary>
            /// The bits of a fixture's status word.
            /// </summary>
            public enum type
            {
                RunStatus = 0,
                Request = 1,
                WorkFinish = 2,
                ReqStop = 3,
                Move2 = 4,
                SmokeAlarm1 = 5,
                Material = 6,
                FixTempRange = 7,
                PressAlarm = 8,
                AllNG = 9,
                PressChange = 10,
                AutoStatus = 11,
                PowerCali = 12,
                TestingAddr = 13,
                BarCodeBind = 14,
                FixShield = 15,
                SmokeAlarmOpp = 16,
                FixStatus = 17,
                FixTempRangeOpp = 18,
                Heart = 19,
                Form5Verr = 20,
                FireAlarm = 21,
                FixDoorClose = 22,
                FixOpen = 23,
                WholeError = 24,
                SmokeAlarm2 = 25,
                MESFireAlarm = 26,
                FixReqSpray = 27,
                TurnCap = 28,
                FanStatus = 29,
            }

            public List<int> ListHotStatus { get; private set; } = new List<int>();

            public List<List<string>> ListBarcode { get; private set; } = new List<List<string>>();

            public List<int> listBatteryLoc { get; private set; } = new List<int>();

            public List<PlcM2AUCool> ListCoolStatus { get; private set; } = new List<PlcM2AUCool>();
        }

        public class PlcM2AUHeat_Plus
        {
            public long Status { get; set; }
            public List<string> listBarcode { get; private set; } = new List<string>();
            public long BatterySerialNumber { get; set; }
            public List<long> listStatus { get; private set; } = new List<long>();
            public long LocationAddress { get; set; }
        }

        public class PlcM2AUCool_Plus
        {
            public long Status { get; set; }
            public float Press { get; set; }
            public float PressSet { get; set; }
            public long ComeFrom { get; set; }
            public long BatterySerialNumber { get; set; }
        }

        /// <summary>
        /// The M2 AU PLC of the Plus protocol: fixtures carry their battery serial numbers.
        /// </summary>
        public class PlcM2AU_Plus : PlcBase
        {
            public bool IsBatterySerialNumber { get; set; }

            public List<PlcM2AUHeat_Plus> ListHotStatus { get; private set; } = new List<PlcM2AUHeat_Plus>();

            public List<PlcM2AUCool_Plus> ListCoolStatus { get; private set; } = new List<PlcM2AUCool_Plus>();
        }

        /// <summary>
        /// One fixture of the LY 3PT PLC: status bits (type), pressure and temperatures in 0.1
        /// units, control type and error code.
        /// </summary>
        public class PlcLY3PTItem
        {
            /// <summary>
            /// The bits of a fixture's status word.
            /// </summary>
            public enum type
            {
                InTrayL1 = 0,
                InTrayL2 = 1,
                HasTrayL1 = 2,
                HasTrayL2 = 3,
                CylinderForeIn = 4,
                CylinderBackIn = 5,
                SmokeParticls = 6,
                SmokeScope = 7,
                DoorState = 8,
                CylinderPowerState = 9,
                WzyAirState = 10,
                LowAirState = 11,
                HighAirState = 12,
                IsTrayTop = 13,
                AutoState = 14,
                InTrayL3 = 15,
                InTrayL4 = 16,
                HasTrayL3 = 17,
                HasTrayL4 = 18,
                Light = 19,
                SprayRequest = 20,
            }

            public long Status { get; set; }
            public long AirPressure { get; set; }
            public long EvnTempLeft { get; set; }
            public long EvnTempRight { get; set; }
            public long EvnTemp3 { get; set; }
            public long EvnTemp4 { get; set; }
            public long EvnTemp5 { get; set; }
            public long EvnTemp6 { get; set; }
            public long EvnTemp7 { get; set; }
            public long EvnTemp8 { get; set; }
            public long CtrlType { get; set; }
            public long ErrCode { get; set; }
        }

        /// <summary>
        /// The LY 3PT PLC: the general and whole-machine status words and the fixtures.
        /// </summary>
        public class PlcLY3PT : PlcBase
        {
            /// <summary>
            /// The bits of GeneralStatus.
            /// </summary>
            public enum GeneralStatusType
            {
                NearFireAlarm = 0,
                FixAbnormal = 1,
                WholeDoorStatus = 2,
                WholeHeart = 3,
                WholeAutoState = 4,
            }

            /// <summary>
            /// The bits of WholeStatus.
            /// </summary>
            public enum WholeStatusType
            {
                WholeProtect = 0,
                SystemRun = 1,
                Mode = 2,
                AlarmReset = 3,
                OnlineDetection = 4,
            }

            public long GeneralStatus { get; set; }

            public long WholeStatus { get; set; }

            public List<PlcLY3PTItem> ListStatus { get; private set; } = new List<PlcLY3PTItem>();
        }

        /// <summary>
        /// The TFE PLC: three bed levels (upper, middle, lower) of four trays each.
        /// </summary>
        public class PlcTFE : PlcBase
        {
            public enum BedStatusType
            {
            }

            public enum AutoType
            {
            }

            public enum SafeDoorType
            {
            }

            public enum SmokeType
            {
            }

            public enum TrayStatusType
            {
            }

            public BedStatusType[] BedSttus { get; private set; } = new BedStatusType[3];

            public AutoType Auto { get; set; }

            public SafeDoorType SafeDoor { get; set; }

            public SmokeType SmokeAny { get; set; }

            public SmokeType[] Smoke { get; private set; } = new SmokeType[3];

            /// <summary>
            /// [level, tray].
            /// </summary>
            public TrayStatusType[,] TrayStatus { get; private set; } = new TrayStatusType[3, 4];

            public float[,] Pressure { get; private set; } = new float[3, 4];

            public long TempAlarm { get; set; }

            public float[] HighVacuum { get; private set; } = new float[3];

            public float[] LowVacuum { get; private set; } = new float[3];
        }

        /// <summary>
        /// One DCR tester of the JN PLC.
        /// </summary>
        public class JNDcrItem
        {
            public long Status { get; set; }
            public long CurrTestChlPosition { get; set; }
            public long nAutoType { get; set; }
            public long nTrayStatuType { get; set; }
            public long nRollerLineStatus { get; set; }
            public long nProcessStatus { get; set; }
        }

        public class PlcJNDcr : PlcBase
        {
            public List<JNDcrItem> ListStatus { get; private set; } = new List<JNDcrItem>();
        }

        /// <summary>
        /// The shorting machine's PLC: one 64-bit status word.
        /// </summary>
        public class PlcShortingM : PlcBase
        {
            public ulong Status { get; set; }
        }

        /// <summary>
        /// The MTW PLC: the status words of each level (0-based).
        /// </summary>
        public class PlcMTW : PlcBase
        {
            public Dictionary<int, List<int>> PlcStatuss { get; private set; } = new Dictionary<int, List<int>>();
        }

        /// <summary>
        /// The N2 press bed: status word and, per bed, control type, pressure and fire alarm
        /// temperature.
        /// </summary>
        public class PlcN2
        {
            public ulong Status { get; set; }

            public long[] CtrlType { get; private set; } = new long[4];

            public short[] Press { get; private set; } = new short[4];

            public float[] FireTemp { get; private set; } = new float[4];
        }

        public class Plc432 : PlcBase
        {
            public uint[] PlcStatuss { get; set; } = new uint[0];
        }

        public class Plc200Ah
        {
            public long Status { get; set; }

            public float[] Pressure { get; set; } = new float[6];

            public long Param { get; set; }
        }
    }
}
