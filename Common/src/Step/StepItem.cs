using System;
using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// One step of a step program: its type, set values and cutoffs (Limit), protections and
    /// recording (Prt) and the step-type protections (Telletia).
    /// </summary>
    public class StepItem
    {
        public int StepID { get; set; }

        public StepType.type StepTypee { get; set; }

        /// <summary>
        /// 标称容量 (nominal capacity), as text
        /// </summary>
        public string NominalCapacity { get; set; } = string.Empty;

        public StepLimitItem Limit { get; set; } = new StepLimitItem();

        public StepPrtItem Prt { get; set; } = new StepPrtItem();

        public StepOtherItem Other { get; set; } = new StepOtherItem();

        public TelletiaPrt Telletia { get; set; } = new TelletiaPrt();

        /// <summary>
        /// The inner program of a cycle-start step; null for other steps.
        /// </summary>
        public Step SubStep { get; set; }

        /// <summary>
        /// The step's conditions as the start command encodes them, and how many of each group
        /// (StepCndGroup) they hold; filled and cleared by the command for each send.
        /// </summary>
        public List<byte> ListEncodeCndBuf { get; set; } = new List<byte>();

        public int[] AllEncodeCndMap { get; set; } = new int[(int)StepCndGroup.cndGroupMax];

        /// <summary>
        /// The converter write functions of the step's converter power settings, by the setting's
        /// place among the records of the step's condition file; null when there are none.
        /// </summary>
        public Dictionary<int, AdapterCtrlWriteFunParam> DicAdapterParamSetCnd { get; set; }

        /// <summary>
        /// Reads a condition record of the step's condition file (ConditionStep.DecodeCondition, the
        /// value in thousandths of its unit); dCurrScale is Unit.GetCurrScale of the channel.
        /// </summary>
        public ConditionStep DecodeCondition(IList<byte> data, double dCurrScale, ref int nPos)
        {
            ConditionStep cnd = new ConditionStep();
            cnd.DecodeCondition(data, dCurrScale, 0.001, ref nPos);
            return cnd;
        }

        /// <summary>
        /// Reads a condition record of a newer device (ConditionStep.DecodeConditionF).
        /// </summary>
        public ConditionStep DecodeConditionF(IList<byte> data, ref int nPos)
        {
            ConditionStep cnd = new ConditionStep();
            cnd.DecodeConditionF(data, ref nPos);
            return cnd;
        }

        /// <summary>
        /// Reads a DBC signal condition record: type, operator, value (int32, thousandths), jump line
        /// (uint16), set type, then the signal name (24 bytes, UTF-8, NUL padded).
        /// </summary>
        public DBCcndStep DecodeDBCCondition(IList<byte> data, double dCurrScale, ref int nPos)
        {
            int nStart = nPos;
            DBCcndStep cnd = new DBCcndStep();
            cnd.ConditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(data, ref nPos);
            cnd.CompareType = (BTSPLUS.TCndOperator)EncodeDecodeBase.DecodeByte(data, ref nPos);
            cnd.Value = BitConverter.ToInt32(EncodeDecodeBase.DecodeBuf(data, ref nPos, 4), 0) * 0.001;
            cnd.JumpLine = (ConditionStep.jumpType)BitConverter.ToUInt16(EncodeDecodeBase.DecodeBuf(data, ref nPos, 2), 0);
            cnd.GlobleType = (ConditionStep.SetType)EncodeDecodeBase.DecodeByte(data, ref nPos);
            cnd.DBCsignal = DecodeName(data, ref nPos, nStart + ConditionStep.CndLength - nPos);
            nPos = nStart + ConditionStep.CndLength;
            return cnd;
        }

        /// <summary>
        /// Reads an SMBus state condition record, laid out as a DBC one with the command name; a
        /// current state's value is a current, counted like the channel's (/ dCurrScale).
        /// </summary>
        public SmbusCnd DecodeSmbusCnd(IList<byte> data, double dCurrScale, ref int nPos)
        {
            int nStart = nPos;
            SmbusCnd cnd = new SmbusCnd();
            cnd.ConditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(data, ref nPos);
            cnd.CompareType = (BTSPLUS.TCndOperator)EncodeDecodeBase.DecodeByte(data, ref nPos);
            cnd.Value = BitConverter.ToInt32(EncodeDecodeBase.DecodeBuf(data, ref nPos, 4), 0) * 0.001;
            if (cnd.ConditionType == ConditionStep.type.SmbusCurrentState)
            {
                cnd.Value /= dCurrScale;
            }
            cnd.JumpLine = (ConditionStep.jumpType)BitConverter.ToUInt16(EncodeDecodeBase.DecodeBuf(data, ref nPos, 2), 0);
            cnd.GlobleType = (ConditionStep.SetType)EncodeDecodeBase.DecodeByte(data, ref nPos);
            cnd.Name = DecodeName(data, ref nPos, nStart + ConditionStep.CndLength - nPos);
            nPos = nStart + ConditionStep.CndLength;
            return cnd;
        }

        /// <summary>
        /// Reads a send-signal-to-BMS record (type, BMS bus, send index as uint16, signal name in the
        /// rest, UTF-8) and adds it to the step's conditions.
        /// </summary>
        public void DecodeBmsTriggerSendSignal(IList<byte> data, ref int nPos)
        {
            int nStart = nPos;
            ConditionStep cnd = new ConditionStep();
            cnd.ConditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(data, ref nPos);
            BmsTriggerSendSignal signal = new BmsTriggerSendSignal();
            signal.BmsBusID = EncodeDecodeBase.DecodeByte(data, ref nPos);
            signal.SendIndex = BitConverter.ToUInt16(EncodeDecodeBase.DecodeBuf(data, ref nPos, 2), 0);
            signal.SignalName = DecodeName(data, ref nPos, nStart + ConditionStep.CndLength - nPos);
            cnd.BmsSendSignal = signal;
            Limit.ListCondition.Add(cnd);
            nPos = nStart + ConditionStep.CndLength;
        }

        /// <summary>
        /// Reads an environment control record (type, then temperature, flow, pressure, air pressure
        /// and bar as floats) and adds it to the step's conditions.
        /// </summary>
        public void DecodeEnvironment(IList<byte> data, ref int nPos)
        {
            int nStart = nPos;
            ConditionStep cnd = new ConditionStep();
            cnd.ConditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(data, ref nPos);
            EnvironmentParam env = new EnvironmentParam();
            env.Temp = EncodeDecodeBase.DecodeFloat(data, ref nPos).ToString();
            env.Flow = EncodeDecodeBase.DecodeFloat(data, ref nPos).ToString();
            env.Press = EncodeDecodeBase.DecodeFloat(data, ref nPos).ToString();
            env.AirPress = EncodeDecodeBase.DecodeFloat(data, ref nPos).ToString();
            env.Bar = EncodeDecodeBase.DecodeFloat(data, ref nPos).ToString();
            cnd.Environment = env;
            Limit.ListCondition.Add(cnd);
            nPos = nStart + ConditionStep.CndLength;
        }

        /// <summary>
        /// Reads a converter power setting record (type, then whether it jumps on) and adds it to the
        /// step's conditions with the write function the step keeps for it (funParam, may be null).
        /// </summary>
        public void DecodeAdapterParamSet(IList<byte> data, ref int nPos, AdapterCtrlWriteFunParam funParam)
        {
            int nStart = nPos;
            ConditionStep cnd = new ConditionStep();
            cnd.ConditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(data, ref nPos);
            AdapterParamSetCondition param = new AdapterParamSetCondition();
            param.HaveGoto = EncodeDecodeBase.DecodeByte(data, ref nPos) != 0;
            param.AdapterCtrlFun = funParam;
            cnd.AdapterParamSetCnd = param;
            Limit.ListCondition.Add(cnd);
            nPos = nStart + ConditionStep.CndLength;
        }

        private static string DecodeName(IList<byte> data, ref int nPos, int nLen)
        {
            return Encoding.UTF8.GetString(StrChg.TrimByte(EncodeDecodeBase.DecodeBuf(data, ref nPos, nLen)));
        }

        /// <summary>
        /// Telletia under its other name: the protections read and written as Atl are the same.
        /// </summary>
        public TelletiaPrt Atl
        {
            get { return Telletia; }
            set { Telletia = value; }
        }
    }
}
