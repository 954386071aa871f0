using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A condition of a step (如果条件), an expression limit or an N2 group condition: what is
    /// compared (ConditionType, with its parameters), how (CompareType, Value) and where it jumps
    /// (JumpLine). The condition types have one name on the encoding side of the step protocol and
    /// another on the decoding side (WaterCnd = Water, VoltRateCnd = DVDt, ...); both name one value.
    /// </summary>
    public class ConditionStep
    {
        /// <summary>
        /// The kind of condition.
        /// </summary>
        public enum type
        {
            ExpNomarl = 0,
            Jump = 1,
            Time = 2,
            RunTime = 3,
            CycleCnd = 4,
            Auxtimes = 5,
            WaitTempCnd = 6,
            OvenStabilizationCnd = 7,
            AdapterStepTimeCnd = 8,
            Mismatch = 9,
            Report = 10,
            TempDiff = 11,
            CapTemDiff = 12,
            CapVoltDiff = 13,
            CatalogCondition = 14,
            RatioAdjust = 15,
            WaterCnd = 16,
            Water = WaterCnd,
            VoltRateCnd = 17,
            DVDt = VoltRateCnd,
            TempRateCnd = 18,
            DTdt = TempRateCnd,
            PressRateCnd = 19,
            DPdt = PressRateCnd,
            EnvironmentCnd = 20,
            Envirenment = EnvironmentCnd,
            BmsAutoTriggerSendCnd = 21,
            TriggerSendBMS = BmsAutoTriggerSendCnd,
            AdapterCondition = 22,
            AdapterParaDetect = AdapterCondition,
            AdapterConditionFun = 23,
            AdapterConvFunction = AdapterConditionFun,
            AdapterCtrlCond = 24,
            AdapterWriteFunParam = AdapterCtrlCond,
            PlcCnd = 25,
            PlcStatusCond = PlcCnd,
            CapacityCnd = 26,
            DeltaCap921 = CapacityCnd,
            SocCnd = 27,
            DeltaCap920 = SocCnd,
            CapacityAhCnd = 28,
            DbcCondition = 29,
            BMSCatalogCond = DbcCondition,
            SmbusCondition = 30,
            SMBUSCatalogCond = SmbusCondition,
            PowerExperssion = 31,
            Trim = 32,
            WriteVar = 33,
            SimWrite = 34,
            DBCReadSignal = 35,
            SendSignalToBms = 36,
            SmbusCurrentState = 37,
            SmbusVoltageState = 38,
            StepValidateWait = 39,
            EnvironmentCtrl = 40,
            AdapterPowerSetting = 41,
        }

        /// <summary>
        /// How a value of the condition is set.
        /// </summary>
        public enum SetType
        {
            表达式,
            VarExpress,
        }

        /// <summary>
        /// Where a condition jumps: a step number, or one of these codes.
        /// </summary>
        public enum jumpType
        {
            N2AmTheEnd = 0xFFF4,
            IsN2AmGoto = 0xFFF5,
        }

        /// <summary>
        /// The limit an expression limit sets (0 voltage, 1 current, 2 power).
        /// </summary>
        public enum LimitConditionType
        {
            VOLTAGE = 0,
            CURRENT = 1,
            POWER = 2,
        }

        /// <summary>
        /// The function a condition applies; 0 is none.
        /// </summary>
        public enum FuncType
        {
            Random = 1,
        }

        public type ConditionType { get; set; }

        public BTSPLUS.TCndOperator CompareType { get; set; }

        public double Value { get; set; }

        public string Expression { get; set; } = string.Empty;

        public string ExpressionName { get; set; } = string.Empty;

        public FuncType Function { get; set; }

        public IfFuncationParam FuncParam { get; set; }

        public ushort ArrayType { get; set; }

        public byte ArrayCount { get; set; }

        public jumpType JumpLine { get; set; }

        public SetType GlobleType { get; set; }

        public Expression.ValueType GlobleVarUserID { get; set; }

        public Expression.ValueType ISGlobleVarID { get; set; }

        public int AuxID { get; set; }

        public LimitConditionType LimitExpressionType { get; set; }

        public WaterParam WaterParamm { get; set; }

        public RateParam VoltRate { get; set; }

        public RateParam TempRate { get; set; }

        public RateParam PressRate { get; set; }

        public EnvironmentParam Environment { get; set; }

        public BmsTriggerSendSignal BmsSendSignal { get; set; }

        public AdapterCondition AdapterCnd { get; set; }

        public ConvertFunCondition ConvertFunCnd { get; set; }

        public AdapterParamSetCondition AdapterParamSetCnd { get; set; }

        public PlcStatusCond PlcCnd { get; set; }

        public List<ExpressionN2Group.GotoType> ListN2Goto { get; set; } = new List<ExpressionN2Group.GotoType>();

        /// <summary>
        /// The unit a condition's Value travels in, for the types whose value is a quantity (time in
        /// ms, capacity in Ah); None (as it is) for the others.
        /// </summary>
        public static Unit.UnitIndex UnitIndex(type t)
        {
            switch (t)
            {
                case type.Time:
                    return Unit.UnitIndex.ms;
                case type.CapacityAhCnd:
                    return Unit.UnitIndex.Ah;
                default:
                    return Unit.UnitIndex.None;
            }
        }
    }
}
