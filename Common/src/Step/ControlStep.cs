namespace Common
{
    /// <summary>
    /// A control step (辅助控制): what it controls (ControlType) and the settings of that control.
    /// The control types have one name on the encoding side of the step protocol and another on the
    /// decoding side (Delay = STAND_BY, ValveVac = VACUUM, ...); both name one value.
    /// </summary>
    public class ControlStep
    {
        /// <summary>
        /// The kind of control.
        /// </summary>
        public enum CtrlType
        {
            Delay = 0,
            STAND_BY = Delay,
            ValveVac = 1,
            VACUUM = ValveVac,
            ValveVacEn = 2,
            HUVACUUM = ValveVacEn,
            VacVerify = 3,
            VACCUUM_Leakage = VacVerify,
            VacVerifyEn = 4,
            VACCUUM_Leakage_Limit = VacVerifyEn,
            VacBalance = 5,
            PRESSURE = VacBalance,
            HUPRESSURE = 6,
            TempCtrl = 7,
            TEMP = TempCtrl,
            TempCtrlEn = 8,
            HUTEMP = TempCtrlEn,
            VacBalanceTemp = 9,
            PRESSURE_TEMP = VacBalanceTemp,
            TempPressCtrl = 10,
            HUPRESSURE_TEMP = TempPressCtrl,
            ValveN2 = 11,
            SAMPLE_VALVE = ValveN2,
            OpenCircuit = 12,
            SAMPLE_VALVE_UI = OpenCircuit,
            PolarOper = 13,
            BMSPolarSWITCH = PolarOper,
            HumidityCtrl = 14,
            DryAir = HumidityCtrl,
            TempHumidityCtrl = 15,
            DryAir_UI = TempHumidityCtrl,
            Thickness = 16,
            ThicknessMeasure = Thickness,
            WaterCooler = 17,
            FLOW = WaterCooler,
            CheckSoc = 18,
            MEASURE_VOC = CheckSoc,
            OCV = 19,
            Monitor_V = OCV,
            PressureSensorCtrl = 20,
            PressureLaunchFirst = PressureSensorCtrl,
            N2VacuumCtrl = 21,
            VacuumN2 = N2VacuumCtrl,
            Environment = 22,
            CrossUnitCtrl = 23,
            ChamberDevice = CrossUnitCtrl,
            Action = 24,
            AdapterCustom = Action,
            call_fun = 25,
            AdapterFun = call_fun,
        }

        /// <summary>
        /// How vacuum is drawn.
        /// </summary>
        public enum VacuumStyle
        {
        }

        /// <summary>
        /// The kind of vacuum.
        /// </summary>
        public enum VacuumType
        {
        }

        /// <summary>
        /// Open or close.
        /// </summary>
        public enum ModeOpenCloseType
        {
        }

        /// <summary>
        /// The polarity switch state.
        /// </summary>
        public enum PolarStatusType
        {
        }

        /// <summary>
        /// The thickness measurement action.
        /// </summary>
        public enum ThicknessAction
        {
        }

        /// <summary>
        /// The pressure sensor control.
        /// </summary>
        public enum PressureSensorCtrlType
        {
        }

        public CtrlType ControlType { get; set; }

        /// <summary>
        /// 等待时间 (s)
        /// </summary>
        public uint WaitTime { get; set; }

        public float VacuumValueF { get; set; }

        public VacuumStyle VacuumStylee { get; set; }

        public VacuumType VacuumTypee { get; set; }

        public uint OpenTime { get; set; }

        public uint CloseTime { get; set; }

        public float PressChangeF { get; set; }

        public float TempCtrlF { get; set; }

        public ModeOpenCloseType ModeOpenClose { get; set; }

        public PolarStatusType PolarStatusTypee { get; set; }

        /// <summary>
        /// 湿度 (humidity), in 0.01 %
        /// </summary>
        public double HumidityValueF { get; set; }

        public ThicknessAction ThickAction { get; set; }

        public float Flow { get; set; }

        public float Voc { get; set; }

        public ushort OcvTestMode { get; set; }

        public ushort OcvMaxTestCount { get; set; }

        public PressureSensorCtrlType PressureSensorCtrlTypee { get; set; }

        public ushort VacuumN2TriggerValue { get; set; }

        public EnvironmentParam Environment { get; set; }

        public AdapterCtrlCustomParam AdapterCtrlParam { get; set; }

        public AdapterCtrlWriteFunParam AdapterCtrlFun { get; set; }
    }
}
