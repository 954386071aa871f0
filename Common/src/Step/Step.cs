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
        /// The program's GUID, which the start command sends with it.
        /// </summary>
        public System.Guid GUID { get; set; }

        /// <summary>
        /// 测试名称 (test name) the program runs under.
        /// </summary>
        public string TestName { get; set; } = string.Empty;

        public SysGlobalPrt GlobalPrt { get; set; }

        /// <summary>
        /// The XML texts the program came with (step, advanced protections, converter), kept with the
        /// test when it starts; null when there are none.
        /// </summary>
        public StepStartXmlInfo XmlInfo { get; set; }

        /// <summary>
        /// The external device converter configuration the program uses; null when none.
        /// </summary>
        public AdapterInfo Adapter { get; set; }

        /// <summary>
        /// The DBC definitions of the program's buses.
        /// </summary>
        public List<DBC> ListDbc { get; set; } = new List<DBC>();

        /// <summary>
        /// The SMBus definition of the program.
        /// </summary>
        public SMBUS Smbus { get; set; } = new SMBUS();

        /// <summary>
        /// The grouping of the program's custom variables.
        /// </summary>
        public Grouping CusVarGroup { get; set; } = new Grouping();

        /// <summary>
        /// The unit the battery mass is given in: gram for every rate type.
        /// </summary>
        public static Unit.UnitIndex GetBatteryMassUnit(RateType rateType)
        {
            return Unit.UnitIndex.g;
        }

        /// <summary>
        /// The rate (倍率, C) of a current (text, in A): the current over the capacity the rates refer to,
        /// MultCap in Ah, or for PerGram the specific capacity (Ah/g) times the battery mass (g);
        /// as text, empty when that capacity is not known.
        /// </summary>
        public string GetRate(string strCurr)
        {
            double.TryParse(strCurr, out double dCurr);
            double dCap;
            if (RateTypee == RateType.PerGram)
            {
                double.TryParse(SpecificCap, out double dSpec);
                double.TryParse(BatteryMass, out double dMass);
                dCap = dSpec * dMass;
            }
            else
            {
                double.TryParse(MultCap, out dCap);
            }
            return dCap > 0 ? (dCurr / dCap).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
        }

        public bool HasXmlInfo()
        {
            return XmlInfo != null;
        }

        public void ClearXmlInfo()
        {
            XmlInfo = null;
        }

        public bool HaveAdapterConfig()
        {
            return Adapter != null;
        }

        /// <summary>
        /// Whether a DBC definition of the program is read on an auxiliary channel's CAN.
        /// </summary>
        public bool HasAuxChlDBC()
        {
            return ListDbc.Exists(p => p.IsAuxChl);
        }

        /// <summary>
        /// A copy whose DBC definitions, XML texts and inner programs are its own, so that mapping
        /// buses on it leaves this program as it is. Steps are shared.
        /// </summary>
        public Step Clone()
        {
            Step step = (Step)MemberwiseClone();
            step.ListDbc = new List<DBC>();
            foreach (DBC dbc in ListDbc)
            {
                DBC copy = dbc.MemberwiseCloneDbc();
                step.ListDbc.Add(copy);
            }
            step.XmlInfo = XmlInfo == null ? null : XmlInfo.Clone();
            return step;
        }

        /// <summary>
        /// The buses the main channel's DBC definitions use, by send type, each bus once and in
        /// rising order.
        /// </summary>
        public Dictionary<DBC.Type, List<uint>> GetStepBusIndex()
        {
            Dictionary<DBC.Type, List<uint>> dic = new Dictionary<DBC.Type, List<uint>>();
            foreach (DBC dbc in ListDbc)
            {
                if (dbc.IsAuxChl)
                {
                    continue;
                }
                if (!dic.ContainsKey(dbc.sendType))
                {
                    dic[dbc.sendType] = new List<uint>();
                }
                if (!dic[dbc.sendType].Contains(dbc.BusIndex))
                {
                    dic[dbc.sendType].Add(dbc.BusIndex);
                }
            }
            foreach (List<uint> list in dic.Values)
            {
                list.Sort();
            }
            return dic;
        }

        /// <summary>
        /// How many CAN buses (BIN and VAL definitions) GetStepBusIndex lists.
        /// </summary>
        public int GetCanBusIndexCount(Dictionary<DBC.Type, List<uint>> dicBusIndex)
        {
            return GetCanBusIndex(dicBusIndex).Count;
        }

        /// <summary>
        /// How many RS485 buses (RS485BIN definitions) GetStepBusIndex lists.
        /// </summary>
        public int GetRs485BusIndexCount(Dictionary<DBC.Type, List<uint>> dicBusIndex)
        {
            List<uint> list;
            return dicBusIndex.TryGetValue(DBC.Type.RS485BIN, out list) ? list.Count : 0;
        }

        private static List<uint> GetCanBusIndex(Dictionary<DBC.Type, List<uint>> dicBusIndex)
        {
            List<uint> listCan = new List<uint>();
            foreach (DBC.Type t in new[] { DBC.Type.BIN, DBC.Type.VAL })
            {
                List<uint> list;
                if (dicBusIndex.TryGetValue(t, out list))
                {
                    listCan.AddRange(list.FindAll(n => !listCan.Contains(n)));
                }
            }
            listCan.Sort();
            return listCan;
        }

        /// <summary>
        /// Puts the main channel's DBC definitions on the channel's buses: the program's n-th CAN bus
        /// (in the order of dicBusIndex, from GetStepBusIndex) on listCan[n] with the message channel
        /// listMsgChl[n] when there is one, the n-th RS485 bus on listRs485[n].
        /// </summary>
        public void SetBusIndexMap(Dictionary<DBC.Type, List<uint>> dicBusIndex, List<byte> listCan, List<byte> listRs485, List<byte> listMsgChl)
        {
            List<uint> listStepCan = GetCanBusIndex(dicBusIndex);
            List<uint> listStepRs485;
            if (!dicBusIndex.TryGetValue(DBC.Type.RS485BIN, out listStepRs485))
            {
                listStepRs485 = new List<uint>();
            }
            foreach (DBC dbc in ListDbc)
            {
                if (dbc.IsAuxChl)
                {
                    continue;
                }
                if (dbc.sendType == DBC.Type.RS485BIN)
                {
                    int n = listStepRs485.IndexOf(dbc.BusIndex);
                    if (n >= 0 && n < listRs485.Count)
                    {
                        dbc.BusIndex = listRs485[n];
                    }
                }
                else if (dbc.sendType == DBC.Type.BIN || dbc.sendType == DBC.Type.VAL)
                {
                    int n = listStepCan.IndexOf(dbc.BusIndex);
                    if (n >= 0 && n < listCan.Count)
                    {
                        dbc.BusIndex = listCan[n];
                        if (listMsgChl != null && n < listMsgChl.Count)
                        {
                            dbc.MsgChl = listMsgChl[n];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts the auxiliary channels' DBC definitions, in their order, on the CAN buses of the
        /// channel's auxiliary map, in its order.
        /// </summary>
        public void SetAuxChlBusIndexMap(AuxCanIndexMap map)
        {
            int n = 0;
            foreach (DBC dbc in ListDbc.FindAll(p => p.IsAuxChl))
            {
                if (n < map.ListCanBusIndex.Count)
                {
                    dbc.BusIndex = (uint)map.ListCanBusIndex[n];
                }
                n++;
            }
        }

        /// <summary>
        /// Gives the auxiliary channels' DBC definitions that read signals, in their order, the
        /// sampling points of the channel's auxiliary map, one CAN bus each in its order.
        /// </summary>
        public void SetSamplingSignal(AuxCanIndexMap map)
        {
            int n = 0;
            foreach (DBC dbc in ListDbc.FindAll(p => p.IsAuxChl && p.GetReadCount() > 0))
            {
                dbc.ListSamplingIndex = n < map.ListCanSamplingIndex.Count ? new List<int>(map.ListCanSamplingIndex[n].Item2) : new List<int>();
                n++;
            }
        }

        /// <summary>
        /// Numbers the values the program reads with its DBC definitions as custom variables: the
        /// main channel's definitions (with bAuxChl the auxiliary channels'), in bus order, their
        /// signals one number each from 1, leaving out the numbers in listUsed. Each definition's
        /// CustomVarStart is the number of its first signal.
        /// </summary>
        public void CalcDbcSmbusCustomVar(List<int> listUsed, bool bAuxChl)
        {
            int nVar = 1;
            List<DBC> listDbc = ListDbc.FindAll(p => p.IsAuxChl == bAuxChl);
            listDbc.Sort((a, b) => a.BusIndex.CompareTo(b.BusIndex));
            foreach (DBC dbc in listDbc)
            {
                dbc.CustomVarStart = 0;
                for (int i = 0; i < dbc.GetReadCount(); i++)
                {
                    while (listUsed != null && listUsed.Contains(nVar))
                    {
                        nVar++;
                    }
                    if (i == 0)
                    {
                        dbc.CustomVarStart = nVar;
                    }
                    nVar++;
                }
            }
        }

        /// <summary>
        /// The last auxiliary channel id the program uses: the highest AuxID of its conditions, inner
        /// programs too; 0 when none.
        /// </summary>
        public uint GetUseEndAuxID()
        {
            uint nMax = 0;
            foreach (StepItem stepItem in ListStep)
            {
                foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
                {
                    if (cnd.AuxID > nMax)
                    {
                        nMax = (uint)cnd.AuxID;
                    }
                }
                if (stepItem.SubStep != null)
                {
                    nMax = System.Math.Max(nMax, stepItem.SubStep.GetUseEndAuxID());
                }
            }
            return nMax;
        }

        /// <summary>
        /// Reads one step record (its step_data a step packet of the step protocol) into the given
        /// program. Proto's ProtoStep sets it, as Common does not reference Proto.
        /// </summary>
        public static System.Action<SqlStep, Step> ReadStepRecord;

        /// <summary>
        /// Reads the steps of a device that is not a Plus device (bts613_step records). Each record
        /// is the step packet the client sent, read through ReadStepRecord as a Plus device's are;
        /// control steps are left out when bHideCtrl (是否隐藏辅助控制).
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
                ReadStepRecord(sqlStep, this);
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
