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

        /// <summary>
        /// Length of one condition record of a condition (Cmd) file the server keeps for a step.
        /// </summary>
        public const int CndLength = 33;

        /// <summary>
        /// The file (expression or condition file) the condition takes its text from.
        /// </summary>
        public System.Guid GUID { get; set; }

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
        /// Reads one condition record at nPos (CndLength bytes; nPos moves past it). The record:
        /// type, compare operator (a byte each), the value (int32 counts, Value = counts *
        /// dValueScale, and a capacity condition's further / dCurrScale, as the device counts its
        /// current finer), jump line (uint16), set type (byte), GUID (16 bytes), aux id (uint16),
        /// function and limit type (a byte each), then reserved bytes; little-endian.
        /// </summary>
        public void DecodeCondition(IList<byte> data, double dCurrScale, double dValueScale, ref int nPos)
        {
            int nStart = nPos;
            DecodeHead(data, ref nPos);
            int nRaw = System.BitConverter.ToInt32(EncodeDecodeBase.DecodeBuf(data, ref nPos, 4), 0);
            Value = nRaw * dValueScale;
            if (ConditionType == type.CapacityAhCnd || ConditionType == type.CapacityCnd)
            {
                Value /= dCurrScale;
            }
            DecodeTail(data, ref nPos);
            nPos = nStart + CndLength;
        }

        /// <summary>
        /// Reads one condition record of the newer devices: as DecodeCondition, but the value is a
        /// float already in the unit Value is kept in.
        /// </summary>
        public void DecodeConditionF(IList<byte> data, ref int nPos)
        {
            int nStart = nPos;
            DecodeHead(data, ref nPos);
            Value = EncodeDecodeBase.DecodeFloat(data, ref nPos);
            DecodeTail(data, ref nPos);
            nPos = nStart + CndLength;
        }

        private void DecodeHead(IList<byte> data, ref int nPos)
        {
            ConditionType = (type)EncodeDecodeBase.DecodeByte(data, ref nPos);
            CompareType = (BTSPLUS.TCndOperator)EncodeDecodeBase.DecodeByte(data, ref nPos);
        }

        private void DecodeTail(IList<byte> data, ref int nPos)
        {
            JumpLine = (jumpType)System.BitConverter.ToUInt16(EncodeDecodeBase.DecodeBuf(data, ref nPos, 2), 0);
            GlobleType = (SetType)EncodeDecodeBase.DecodeByte(data, ref nPos);
            GUID = new System.Guid(EncodeDecodeBase.DecodeBuf(data, ref nPos, 16));
            AuxID = System.BitConverter.ToUInt16(EncodeDecodeBase.DecodeBuf(data, ref nPos, 2), 0);
            Function = (FuncType)EncodeDecodeBase.DecodeByte(data, ref nPos);
            LimitExpressionType = (LimitConditionType)EncodeDecodeBase.DecodeByte(data, ref nPos);
        }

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
