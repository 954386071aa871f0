using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A step program (工步) and what the test that runs it records about it.
    /// </summary>
    public class Step
    {
        /// <summary>
        /// 起始工步号
        /// </summary>
        public int StartStepID { get; set; }

        /// <summary>
        /// 制作人
        /// </summary>
        public string Creator { get; set; } = string.Empty;

        /// <summary>
        /// 电池编号 (batch_no)
        /// </summary>
        public string SN { get; set; } = string.Empty;

        /// <summary>
        /// 电池质量, as stored (battery_mass)
        /// </summary>
        public string BatteryMass { get; set; } = string.Empty;

        /// <summary>
        /// 测试说明 (info)
        /// </summary>
        public string Remark { get; set; } = string.Empty;

        /// <summary>
        /// 工步文件名
        /// </summary>
        public string StepFileName { get; set; } = string.Empty;

        /// <summary>
        /// What the rate (倍率) of the program's steps is taken on: 0 the nominal capacity, PerGram the
        /// capacity per gram of the battery mass, and others after it.
        /// </summary>
        public enum RateType
        {
            PerGram = 1,
        }

        /// <summary>
        /// The steps, in order.
        /// </summary>
        public List<StepItem> ListStep { get; set; } = new List<StepItem>();

        /// <summary>
        /// Protections and recording of the whole program.
        /// </summary>
        public StepPrtItem WholePrt { get; set; } = new StepPrtItem();

        public StepGlobalPrt StepGlobalPrt { get; set; }

        public RateType RateTypee { get; set; }

        /// <summary>
        /// 多重工步给定容量 (capacity the rates of a multiple program refer to), as text in Ah
        /// </summary>
        public string MultCap { get; set; } = string.Empty;

        /// <summary>
        /// 比容量 (specific capacity), as text
        /// </summary>
        public string SpecificCap { get; set; } = string.Empty;

        /// <summary>
        /// 标准容量 (standard capacity) the capacity multiples of the steps refer to; 0 when none.
        /// </summary>
        public int StandardCap { get; set; }

        /// <summary>
        /// The first and last step of the cycle of an inner (cycle-start) program, as text.
        /// </summary>
        public string StepNoCycle { get; set; } = string.Empty;

        public string StepNoCycleEnd { get; set; } = string.Empty;

        /// <summary>
        /// Reads the steps of a device that is not a Plus device (bts613_step records). The set values
        /// of these records are in a binary layout no file of the project gives, so a step gets only
        /// its number and type; control steps are left out when bHideCtrl (是否隐藏辅助控制).
        /// fCurrRange is the channel's current range the records' currents refer to.
        /// </summary>
        public void Decode(List<SqlStep> listSqlStep, float fCurrRange, DevType.type devType, bool bHideCtrl)
        {
            foreach (SqlStep sqlStep in listSqlStep)
            {
                StepType.type t = (StepType.type)sqlStep.StepType;
                if (bHideCtrl && (t == StepType.type.Ctrl || t == StepType.type.Control))
                {
                    continue;
                }
                ListStep.Add(new StepItem { StepID = sqlStep.StepID, StepTypee = t });
            }
        }

        /// <summary>
        /// Marks the BMS signals the decoded conditions send with the condition list they are in, as
        /// the Plus step decoder does: SrcType1 the conditions, SrcType0 the DBC conditions, SrcType2
        /// the SMBus conditions. Inner (cycle-start) programs too.
        /// </summary>
        public void SetDecodeCndSignal()
        {
            foreach (StepItem stepItem in ListStep)
            {
                foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
                {
                    if (cnd.BmsSendSignal != null)
                    {
                        cnd.BmsSendSignal.EditSrc = BmsTriggerSendSignal.SrcType.SrcType1;
                    }
                }
                foreach (DBCcndStep cnd in stepItem.Limit.ListDBC)
                {
                    if (cnd.BmsSendSignal != null)
                    {
                        cnd.BmsSendSignal.EditSrc = BmsTriggerSendSignal.SrcType.SrcType0;
                    }
                }
                foreach (SmbusCnd cnd in stepItem.Limit.ListSmbusCnd)
                {
                    if (cnd.BmsSendSignal != null)
                    {
                        cnd.BmsSendSignal.EditSrc = BmsTriggerSendSignal.SrcType.SrcType2;
                    }
                }
                if (stepItem.SubStep != null)
                {
                    stepItem.SubStep.SetDecodeCndSignal();
                }
            }
        }

        /// <summary>
        /// Marks the converter settings of the decoded conditions with the condition list they are in,
        /// as the Plus step decoder does: SrcType1 the conditions and the DBC conditions, SrcType2 the
        /// SMBus conditions. Inner (cycle-start) programs too.
        /// </summary>
        public void SetDecodeAdapterParam()
        {
            foreach (StepItem stepItem in ListStep)
            {
                foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
                {
                    if (cnd.AdapterParamSetCnd != null)
                    {
                        cnd.AdapterParamSetCnd.EditSrc = BmsTriggerSendSignal.SrcType.SrcType1;
                    }
                }
                foreach (DBCcndStep cnd in stepItem.Limit.ListDBC)
                {
                    if (cnd.AdapterParamSet != null)
                    {
                        cnd.AdapterParamSet.EditSrc = BmsTriggerSendSignal.SrcType.SrcType1;
                    }
                }
                foreach (SmbusCnd cnd in stepItem.Limit.ListSmbusCnd)
                {
                    if (cnd.AdapterParamSet != null)
                    {
                        cnd.AdapterParamSet.EditSrc = BmsTriggerSendSignal.SrcType.SrcType2;
                    }
                }
                if (stepItem.SubStep != null)
                {
                    stepItem.SubStep.SetDecodeAdapterParam();
                }
            }
        }
    }
}
