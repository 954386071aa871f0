/*
 * Selects which step records of a channel test go to a SQL step table, builds each step's column
 * values, and queues them in batches for upload. IsExportStep filters each step using the config,
 * the resume sequence that GetStepSeq returns, the range and type rules in EnableStepLayer, and
 * whether the test has finished. ExportStepExportSql resolves the target table name and appends
 * the row built by GetStepSqlStr. It flushes the buffer when the table name changes, when the step
 * index equals nLastSeq, or when 1000 rows have built up, and PushStepTailDataMysql flushes
 * whatever is left. Batch state lives in caller-owned dictionaries keyed by ExportDataType
 * (buffered rows, SQL head, table name, start and end indexes, last sequence), so the same
 * dictionaries must be passed on every call for one export run.
 */
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using static Common.Unit;
using System;
using System.Collections.Generic;
using System.Text;
using static System.FormattableString;

namespace DravoTor {
    using static ExportEnum;

    public partial class DataProcess {

        /// <summary>
        /// 自动上传可编辑步次表模块
        /// </summary>
        public bool IsExportStep(uint nLastSeq, CycleParam cycledata, int nCycle, StepParam stepData, int nStep, int nCycleCount,bool bFinsh) {
            // Returns true only when step export is enabled, the step lies past the resume point,
            // it passes EnableStepLayer, and, if it is the final step of the final cycle, bFinsh
            // is set. Any exception is logged and treated as "do not export".
            try {
                if (!this._sysConfig.ExportSql.HasStep) {
                    return false;
                }
                // An nLastSeq of 0 means nothing has been exported yet, so every step passes this
                // check. Otherwise steps at or below it were already sent: with nLastSeq 12,
                // StepIndex 12 is skipped and 13 passes.
                if (nLastSeq > 0 && stepData.StepIndex <= nLastSeq) {
                    return false;
                }
                if (!EnableStepLayer(stepData)) {
                    return false;
                }
                //过程文件的最后一条信息
                if (nCycle == (nCycleCount - 1) && nStep == (cycledata.ListStep.Count - 1)) {
                    // The last step of the last cycle is held back until bFinsh is true. For
                    // example, with nCycleCount 3 and a cycle of 5 steps, only nCycle 2 with nStep
                    // 4 is affected; every earlier step passes regardless of bFinsh.
                    if (!bFinsh) {
                        return false;
                    }
                }
                return true;
            } catch (System.Exception ex) {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Returns the step sequence to resume after, or 0 to start from the first step. It returns
        /// 0 when step export is off or when historical data export is configured.
        /// </summary>
        public uint GetStepSeq(ChlTestData item, string strChl, bool bHisTask = false) {
            string strChlId = item.devUnitChl_ID_ToString();
            uint nLastSeq = 0;
            //可编辑表
            //断点功能
            if (!this._sysConfig.ExportSql.HasStep)
                return nLastSeq;
            if (this._sysConfig.IsExportHisData)
                return nLastSeq;

            //考虑同模式下，任务下不同TestID 记录。
                if (_dicExportChlReqId.ContainsKey(strChl) && _dicExportChlReqId[strChl].TestID == item.TestID && _dicExportChlReqId[strChl].StepSeq != 0) {
                    // The cached entry for strChl is reused only if it belongs to the same TestID
                    // and holds a non-zero StepSeq. A different test under the same channel key
                    // therefore does not inherit the other test's position.
                    nLastSeq = _dicExportChlReqId[strChl].StepSeq;
                } else {
                    // No usable cache entry (unknown channel, another TestID, or a zero StepSeq),
                    // so the last exported sequence of the StepLayer type is looked up through
                    // GetLastReqID, passing bHisTask along.
                    nLastSeq = GetLastReqID(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportDataType.StepLayer, strChlId, bHisTask);
                }

            return nLastSeq;
        }
        /// <summary>
        ///步次判断是否导出 
        /// </summary>
        protected bool EnableStepLayer(StepParam stepData) {
            // The range filter applies only when AllStep is off, and both bounds are inclusive:
            // StepFrom 3 and StepTo 5 admit indexes 3, 4 and 5. The type filter then applies only
            // when AllStepType is off.
            try {
                //判断是否在起止步范围内
                if (!this._sysConfig.ExportSql.AllStep) {
                    if (stepData.StepIndex < this._sysConfig.ExportSql.StepFrom || stepData.StepIndex > this._sysConfig.ExportSql.StepTo) {
                        return false;
                    }
                }
                //判断是否全部步类型
                if (!this._sysConfig.ExportSql.AllStepType) {
                    // With the type filter active, only charge or discharge steps can pass, each
                    // gated by its own flag. Every other type, including rest and cycle steps, is
                    // rejected by the final else.
                    if (StepType.IsCharge(stepData.StepTypee)) {
                        if (!this._sysConfig.ExportSql.ChgStepType) {
                            return false;
                        }
                    } else if (StepType.IsDisCharge(stepData.StepTypee)) {
                        if (!this._sysConfig.ExportSql.DChgStepType) {
                            return false;
                        }
                    } else {
                        return false;
                    }
                }
                return true;
            } catch (System.Exception ex) {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds one step row as column-to-text pairs. Only keys present in m_DicStepExport are
        /// produced, and each key is filled from stepData, the channel info, the process step,
        /// dicSpecialValue or the ndc file. timeStamp is returned alongside as the row's time key.
        /// </summary>
        public Dictionary<DfType, string> GetDicValueStepData(ChlTestData chlTestInfo, NdcFile ndc, StepParam stepData, List<CalcAuxData> ListAuxData, Dictionary<DfType, string> dicSpecialValue, Common.Step step, out long timeStamp) {
            Dictionary<ExportEnum.DfType, string> dicValue = new Dictionary<DfType, string>();
            // Assigned before the try, so the out parameter has a value even when the conversion
            // below throws.
            timeStamp = 0;
            try {
                // Adding StepIndex keeps the time key distinct for steps that share the same start
                // time. For example, indexes 7 and 8 with an equal StartATime get keys one unit
                // apart.
                timeStamp = TaosHelper.GetDateTimeToLong(stepData.StartATime) + stepData.StepIndex;
                // p holds per-column radio settings and dciUnit holds per-column units. Both are
                // handed unchanged to the GetValue-style formatters for every numeric column.
                Dictionary<DfType, string> p = this._sysConfig.ExportSql.DicStepRadio;
                Dictionary<DfType, UnitIndex> dciUnit = this._sysConfig.ExportSql.DicStepUnit;
                string strChlId = chlTestInfo.devUnitChl_ID_ToString();
                string strBarCode = chlTestInfo.BarCode;
                DevType.type type = chlTestInfo.DevType;
                foreach (var item in m_DicStepExport) {

                    switch (item.Key) {
                        case DfType.Chl:
                            dicValue[item.Key] = strChlId;
                            break;
                        case DfType.seqID:
                            dicValue[item.Key] = stepData.StepIndex.ToString();
                            break;
                        case DfType.PC_Name:
                            dicValue[item.Key] = strHostName;
                            break;
                        case DfType.Barcode:
                            dicValue[item.Key] = strBarCode;
                            break;
                        case DfType.CycleID:
                            dicValue[item.Key] = stepData.CycleID.ToString();
                            break;
                        case DfType.StepIndex:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.StepIndex);
                            break;
                        case DfType.RealStepNo:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.StepID);
                            break;
                        case DfType.StepType:
                            // The display name comes from GetStepType, with StepStepName choosing
                            // between the simple and the full name tables.
                            dicValue[item.Key] = GetStepType(stepData.StepTypee, this._sysConfig.ExportSql.StepStepName);
                            break;
                        case DfType.StepTime:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.TestTime);
                            break;
                        case DfType.ceng:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.CEng);
                            break;
                        case DfType.deng:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.DEng);
                            break;
                        case DfType.MiddleVoltChg:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.GetChgMidVolt(ndc));
                            break;
                        case DfType.ccap:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.CCap);
                            break;
                        case DfType.dcap:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.DCap);
                            break;
                        case DfType.MiddleVoltDChg:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.GetDChgMidVolt(ndc));
                            break;
                        case DfType.NetDChgCap:
                            // Net discharge capacity is DCap minus CCap before formatting. For
                            // example, DCap 2.0 and CCap 0.5 give 1.5; the result is negative when
                            // more was charged than discharged.
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, (stepData.DCap - stepData.CCap));
                            break;
                        case DfType.NetDChgEng:
                            var NetDChgEng = stepData.DEng - stepData.CEng;
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, NetDChgEng);
                            break;
                        case DfType.chgTime:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.ChgTime);
                            break;
                        case DfType.dchgTime:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.DChgTime);
                            break;
                        case DfType.startVolt:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.StartVolt);
                            break;
                        case DfType.endVolt:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.EndVolt);
                            break;
                        case DfType.EndTemp:
                            // Produces a comma-joined list of every end temperature the step
                            // recorded, not a single value.
                            dicValue[item.Key] = GetStepAuxEndTemp(item.Key, stepData, p, dciUnit,ndc);
                            break;
                        case DfType.ProcessName:
                            dicValue[item.Key] = step.StepFileName;
                            break;
                        case DfType.batterySn:
                            // Read with the indexer, so a key missing from dicSpecialValue throws.
                            // The catch then returns only the columns filled before that key; the
                            // same holds for the other dicSpecialValue columns.
                            dicValue[item.Key] = dicSpecialValue[item.Key];
                            break;
                        case DfType.StartTime:
                            dicValue[item.Key] = GetAbsTimeStr(item.Key, dciUnit, stepData.StartATime);
                            break;
                        case DfType.EndTime:
                            dicValue[item.Key] = GetAbsTimeStr(item.Key, dciUnit, stepData.EndATime);
                            break;
                        case DfType.Remark:
                            dicValue[item.Key] = dicSpecialValue[item.Key];
                            break;
                        case DfType.Creator:
                            dicValue[item.Key] = dicSpecialValue[item.Key];
                            break;
                        case DfType.BatteryMass:
                            dicValue[item.Key] = dicSpecialValue[item.Key];
                            break;
                        case DfType.BatteryMassUnit:
                            dicValue[item.Key] = dicSpecialValue[item.Key];
                            break;
                        case DfType.start_current:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.StartCurr);
                            break;
                        case DfType.end_current:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.EndCurr);
                            break;
                        case DfType.cap:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.Cap);
                            break;
                        case DfType.eng:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.Eng);
                            break;
                        case DfType.UploadTime:
                            // Uses the current clock, so exporting the same step twice yields
                            // different upload times.
                            dicValue[item.Key] = GetAbsTimeStr(item.Key, dciUnit, DateTime.Now);
                            break;
                        case DfType.CCPercent:
                            // GetCCPercent returns a ratio scaled by 10000, which is then
                            // formatted like any other numeric column.
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, GetCCPercent(ndc,stepData,step, dicSpecialValue));
                            break;                       
                        case DfType.DataUploadTag:
                            // The tag is derived for the StepLayer type from dicSpecialValue and
                            // this step's index.
                            dicValue[item.Key] = GetDataUploadTag(item.Key, ExportDataType.StepLayer, dicSpecialValue, (uint)stepData.StepIndex);
                            break;
                        case DfType.MultCap:
                            // The device type decides whether a value is produced at all; see
                            // GetMultCap.
                            dicValue[item.Key] = GetMultCap(item.Key, type, step,p, dciUnit);
                            break;
                        case DfType.FirstVolt:
                            dicValue[item.Key] = GetVoltNo_Zero(item.Key, stepData, p, dciUnit, ndc);
                            break;
                        case DfType.FirstCurr:
                            dicValue[item.Key] = GetCurrNo_Zero(item.Key, stepData, p, dciUnit, ndc);
                            break;
                        case DfType.StepFileName:
                            dicValue[item.Key] = dicSpecialValue[item.Key];
                            break;
                        case DfType.ChgSpecCap:
                            // The four specific capacity and energy columns pass the raw step
                            // quantity to GetSpecCapEng with a per-gram unit, mAH_g for capacity
                            // and mWH_g for energy.
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, GetSpecCapEng(step, stepData.CCap, UnitIndex.mAH_g));
                            break;
                        case DfType.DchgSpecCap:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, GetSpecCapEng(step, stepData.DCap, UnitIndex.mAH_g));
                            break;
                        case DfType.ChgSpecEng:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, GetSpecCapEng(step, stepData.CEng, UnitIndex.mWH_g));
                            break;
                        case DfType.DchgSpecEng:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, GetSpecCapEng(step, stepData.DEng, UnitIndex.mWH_g));
                            break;
                        case DfType.Supplier:
                            dicValue[item.Key] = Common.Resource.Resource.xinwei;
                            break;
                        case DfType.DevId:
                            dicValue[item.Key] = chlTestInfo.DevID.ToString();
                            break;
                        case DfType.UnitID:
                            dicValue[item.Key] = chlTestInfo.UnitIDDisplay.ToString();
                            break;
                        case DfType.Channel_Code:
                            dicValue[item.Key] = chlTestInfo.ChlIDDisplay.ToString();
                            break;
                         case DfType.Test_ID:
                            dicValue[item.Key] = chlTestInfo.TestID.ToString();
                            break;
                        case DfType.Total_chg_capacity_of_test:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.TotalCCap);
                            break;
                        case DfType.Total_Dchg_capacity_of_test:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.TotalDCap);
                            break;
                        case DfType.Total_chg_energy_of_test:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.TotalCEng);
                            break;
                        case DfType.Total_Dchg_energy_of_test:
                            dicValue[item.Key] = GetValue(item.Key, p, dciUnit, stepData.TotalDEng);
                            break;
                        case DfType.Aux_tem_of_cycle_start:
                            // The aux start and end columns read the single aux record at the
                            // step's StartSeqID or EndSeqID in ndc. The voltage variants go
                            // through the same GetAuxTemp formatter as the temperature ones.
                            dicValue[item.Key] = GetAuxTemp(item.Key, GetSingleAuxData(ndc, stepData.StartSeqID, item.Key), p, dciUnit);
                            break;
                        case DfType.Aux_tem_of_cycle_end:
                            dicValue[item.Key] = GetAuxTemp(item.Key, GetSingleAuxData(ndc, stepData.EndSeqID, item.Key), p, dciUnit);
                            break;
                        case DfType.Aux_vol_of_cycle_start:
                            dicValue[item.Key] = GetAuxTemp(item.Key, GetSingleAuxData(ndc, stepData.StartSeqID, item.Key), p, dciUnit);
                            break;
                        case DfType.Aux_vol_of_cycle_end:
                            dicValue[item.Key] = GetAuxTemp(item.Key, GetSingleAuxData(ndc, stepData.EndSeqID, item.Key), p, dciUnit);
                            break;
                        default:
                            // Keys 10000 through 19998 (19999 itself is excluded) are auxiliary
                            // columns taken from ListAuxData. Any other key without a case gets no
                            // entry in the result.
                            if ((int)(item.Key) >= 10000 && (int)(item.Key) < 19999) {
                                dicValue[item.Key] = GetAuxData(item.Key, ListAuxData, p, dciUnit);
                            }
                            break;
                    }
                }

                return dicValue;
            } catch (System.Exception ex) {
                // On failure the partly filled dictionary is still returned, so callers may
                // receive fewer columns than configured.
                LogFile.LogErr(ex.ToString());
                return dicValue;
            }
        }

        /// <summary>
        /// Columns whose configured data type is DateTime are rendered as time text from a
        /// millisecond value. Columns with no type entry default to String and, like every other
        /// non-DateTime type, go through GetValue. The unit falls back to UnitIndex.Null when none
        /// is configured.
        /// </summary>
        private string GetStepDateTimeStr(DfType t, Dictionary<DfType, string> dciRadio, Dictionary<DfType, UnitIndex> dicUnit, double dValue) {
            UnitIndex uIndex = UnitIndex.Null;
            if (dicUnit.ContainsKey(t)) {
                uIndex = dicUnit[t];
            }
            DataTypes dataType = DataTypes.String;
            if (this.m_DicStepDataType.ContainsKey(t)) {
                dataType = this.m_DicStepDataType[t];
            }
            if (dataType == DataTypes.DateTime) {
                return MillisecondsToTimeStr(dValue, uIndex);
            }
            return GetValue(t, dciRadio, dicUnit, dValue);
        }

        /// <summary>
        /// The step type is matched by its text from StepTypeToText against each StepNameTypeAll
        /// member's simple text. The first match's integer value then indexes the configured simple
        /// or full name table. No match gives an empty string, and a missing table entry throws, is
        /// logged, and also yields an empty string.
        /// </summary>
        public string GetStepType(StepType.type t, ExportEnum.StepNameType type = ExportEnum.StepNameType.StepName) {
            string sValue = string.Empty;
            try {
                foreach (StepNameType.StepNameTypeAll s in Enum.GetValues(typeof(StepNameType.StepNameTypeAll))) {
                    if (StepNameType.StepNameTypeSimpleText(s).Equals(StepTypeToText(t))) {
                        if (type == ExportEnum.StepNameType.StepName) {
                            sValue = _sysConfig.ExportSql.DicStepTypeSimpleName[(int)s];
                        } else {
                            sValue = _sysConfig.ExportSql.DicStepTypeFullName[(int)s];
                        }
                        break;
                    }
                }
                return sValue;
            } catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
                return sValue;
            }
        }

        /// <summary>
        /// Maps step types to the lowercase tokens GetStepType compares against. An unlisted type
        /// yields an empty string, so GetStepType finds a name for it only if some StepNameTypeAll
        /// member's simple text is also empty.
        /// </summary>
        public static string StepTypeToText(StepType.type t) {
            string s = string.Empty;
            switch (t) {
                case StepType.type.CC_Chg:
                    s = "cc_chg";
                    break;
                case StepType.type.CC_DChg:
                    s = "cc_dchg";
                    break;
                case StepType.type.CV_Chg:
                    s = "cv_chg";
                    break;
                case StepType.type.Rest:
                    s = "rest";
                    break;
                case StepType.type.Cycle:
                    s = "cycle";
                    break;
                case StepType.type.End:
                    s = "end";
                    break;
                case StepType.type.CCCV_Chg:
                    s = "cccv_chg";
                    break;
                case StepType.type.CP_DChg:
                    s = "cp_dchg";
                    break;
                case StepType.type.CP_Chg:
                    s = "cp_chg";
                    break;
                case StepType.type.CR_DChg:
                    s = "cr_dchg";
                    break;
                case StepType.type.CR_Chg:
                    s = "cr_chg";
                    break;
                case StepType.type.Pause:
                    s = "pause";
                    break;
                case StepType.type.Pulse:
                    s = "pulse";
                    break;
                case StepType.type.Sim:
                    s = "sim";
                    break;
                case StepType.type.PCCCV_Chg:
                    s = "pcccv_chg";
                    break;
                case StepType.type.CV_DChg:
                    s = "cv_dchg";
                    break;
                case StepType.type.CCCV_DChg:
                    s = "cccv_dchg";
                    break;
                case StepType.type.Ctrl:
                    s = "ctrl";
                    break;
                case StepType.type.Follow:
                    s = "follow";
                    break;
            }
            return s;
        }

        private string GetMultCap(DfType t,DevType.type Type, Common.Step step, Dictionary<DfType, string> dciRadio, Dictionary<DfType, UnitIndex> dicUnit) {
            string v = string.Empty;
            double dValue = 0;
            try {
                // Devices for which DevType.Is9S is true get an empty column. For all others,
                // step.MultCap is parsed, and a failed parse leaves dValue at 0, which is still
                // formatted and exported.
                if (!DevType.Is9S(Type)) {
                    double.TryParse(step.MultCap, out dValue);
                    v = GetValue(t, dciRadio, dicUnit, dValue);
                }
                return v;
            } catch(Exception ex) {
                LogFile.LogErr("GetMultCap()" + ex.ToString());
                return v;
            }
        }

        /// <summary>
        /// 如果电压第一个值为0就取台阶电压值
        /// </summary>
        private string GetVoltNo_Zero(DfType t, StepParam stepData, Dictionary<DfType, string> dciRadio, Dictionary<DfType, UnitIndex> dicUnit,NdcFile ndc) {
            // First reads TestTime at whatever record ndc currently points to. If it is non-zero,
            // stepData.StartVolt is used. Otherwise records StartSeqID+1 up to EndSeqID-1 are
            // scanned for the first one with non-zero TestTime, and its voltage is used. For
            // example, StartSeqID 100 and EndSeqID 104 check records 101, 102 and 103. If none
            // qualifies, the result is empty.
            string v = string.Empty;
            try {
                if (ndc.TestTime() != 0) {
                    v = GetValue(t, dciRadio, dicUnit, (double)stepData.StartVolt);
                } else {
                    for (uint i = stepData.StartSeqID + 1; i < stepData.EndSeqID; ++i) {
                        ndc.Seek(0, i);
                        if (ndc.TestTime() != 0) {
                            v = GetValue(t, dciRadio, dicUnit, (double)ndc.Volt());
                            break;
                        }
                    }
                    // Returns the reader to the step's first record after scanning, so later reads
                    // from ndc in the same row start from that step's start.
                    ndc.Seek(0, stepData.StartSeqID);
                }
                return v;
            } catch(Exception ex) {
                LogFile.LogErr("GetVoltNo_Zero()" + ex.ToString());
                return v;
            }
        }

        /// <summary>
        /// 如果电电流第一个值为0就取台阶电流值
        /// </summary>
        private string GetCurrNo_Zero(DfType t, StepParam stepData, Dictionary<DfType, string> dciRadio, Dictionary<DfType, UnitIndex> dicUnit,NdcFile ndc) {
            // Same procedure as GetVoltNo_Zero, but yields StartCurr or the first non-zero-time
            // record's current. It also leaves ndc at StartSeqID whenever the scan branch runs.
            string v = string.Empty;
            try {
                if (ndc.TestTime() != 0) {
                    v = GetValue(t, dciRadio, dicUnit, (double)stepData.StartCurr);
                } else {
                    for (uint i = stepData.StartSeqID + 1; i < stepData.EndSeqID; ++i) {
                        ndc.Seek(0, i);
                        if (ndc.TestTime() != 0) {
                            v = GetValue(t, dciRadio, dicUnit, (double)ndc.Curr());
                            break;
                        }
                    }
                    ndc.Seek(0, stepData.StartSeqID);
                }
                return v;
            } catch (Exception ex) {
                LogFile.LogErr("GetVoltNo_Zero()" + ex.ToString());
                return v;
            }
        }

        /// <summary>
        /// Each end temperature is formatted through GetValue and joined with commas in the
        /// dictionary's enumeration order; two entries give "a,b". A null or empty DicEndTemp gives
        /// an empty string.
        /// </summary>
        public string GetStepAuxEndTemp(DfType t, StepParam stepData, Dictionary<DfType, string> dciRadio, Dictionary<DfType, UnitIndex> dicUnit, NdcFile ndc) {
            string v = string.Empty;
            try {
                if (stepData.DicEndTemp == null) {
                    return v;
                }
                List<string> listTemp = new List<string>();
                foreach (var item in stepData.DicEndTemp) {
                    listTemp.Add(GetValue(t, dciRadio, dicUnit, item.Value));
                }
                if(listTemp.Count > 0) {
                    v = String.Join(",", listTemp);
                }
                return v;
            } catch(Exception ex) {
                LogFile.LogErr(ex.ToString());
                return v;
            }
        }

        /// <summary>
        /// Result is the constant-current share scaled by 10000. Pure CC charge or discharge steps
        /// count as 10000, types other than CC and the three CCCV-style ones give 0, and CCCV-style
        /// steps compute GetCCCap over Cap. For example, a CC capacity of 1.5 over Cap 2.0 gives
        /// 7500.
        /// </summary>
        public double GetCCPercent(NdcFile ndc, StepParam stepData,Common.Step step, Dictionary<DfType, string> dicSpecialValue) {
            double v = 0;
            try {
                if (stepData.StepTypee == StepType.type.CCCV_Chg
                    || stepData.StepTypee == StepType.type.CCCV_DChg
                    || stepData.StepTypee == StepType.type.PCCCV_Chg) {
                    // The CCPercent entry of dicSpecialValue is parsed as a uint and passed to
                    // GetCCCap. A missing or unparsable entry leaves it at 0.
                    uint nTestID = 0;
                    if (dicSpecialValue.ContainsKey(DfType.CCPercent)) {
                        uint.TryParse(dicSpecialValue[DfType.CCPercent], out nTestID);
                    }
                    double c = stepData.GetCCCap(step, ndc, (double)nTestID);
                    double cap = stepData.Cap;
                    // When BTS.IsZero reports Cap as zero, the division is skipped and the result
                    // stays 0.
                    if (!BTS.IsZero(cap)) {
                        v = (double)(c * 10000.0 / cap);
                    }
                } else if (stepData.StepTypee == StepType.type.CC_Chg
                    || stepData.StepTypee == StepType.type.CC_DChg) {
                    v = (double)10000.0;
                }
                return v;
            } catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
                return v;
            }
        }

        /// <summary>
        /// 向MYSQL发送剩余数据
        /// </summary>
        private void PushStepTailDataMysql(Dictionary<ExportDataType, List<string>> dicExportMysqlData,Dictionary<ExportDataType, string> dicSqlHead
            , Dictionary<ExportDataType, string> dicTableName, Dictionary<ExportDataType, ExportDataInfo> dicExportInfo) {
            // Sends any step rows still buffered. If the cached head is blank or no longer matches
            // a head generated for the current table, the table is first checked through
            // CheckSqlTable and the head rebuilt. A missing StepLayer key in any of the
            // dictionaries throws and is only logged.
            try {
                if (dicExportMysqlData[ExportDataType.StepLayer].Count > 0) {
                    if (string.IsNullOrWhiteSpace(dicSqlHead[ExportDataType.StepLayer]) || !dicSqlHead[ExportDataType.StepLayer].Equals(GetSqlStrHead(this.m_DicStepExport, dicTableName[ExportDataType.StepLayer], true))) {
                        CheckSqlTable(this.m_DicStepExport, m_DicStepDataType, dicTableName[ExportDataType.StepLayer]
                            , this._sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportDataType.StepLayer, this._sysConfig.ExportSql.AutoCreateTable);
                        dicSqlHead[ExportDataType.StepLayer] = GetSqlStrHead(this.m_DicStepExport, dicTableName[ExportDataType.StepLayer], true);
                    }
                    List<string> sqlStr = new List<string>();
                    // Rows are moved into a new list before the buffer is cleared, so the queued
                    // batch keeps its rows while the buffer is refilled.
                    sqlStr.AddRange(dicExportMysqlData[ExportDataType.StepLayer]);
                    dicExportMysqlData[ExportDataType.StepLayer].Clear();
                    List<Tuple<ExportDataInfo, string, List<string>>> tupleList = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tupleList.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportDataType.StepLayer].Clone(), dicSqlHead[ExportDataType.StepLayer], sqlStr));

                    AddUploadSql(tupleList);
                }
            } catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
        }
        public void ExportStepExportSql(ChlTestData item, NdcFile ndc, CycleParam cycleItem,StepParam stepData, uint nSeqId, uint nLastSeq, List<CalcAuxData> ListAuxData,
            Dictionary<ExportEnum.DfType, string> dicSpecialValue, Common.Step step
            , Dictionary<ExportDataType, List<string>> dicExportMysqlData, Dictionary<ExportDataType, string> dicSqlHead
            , Dictionary<ExportDataType, uint> dicEndSeqId, Dictionary<ExportDataType, string> dicTableName, Dictionary<ExportDataType, ExportDataInfo> dicExportInfo) {
            // Runs once per exported step and keeps the batch state current in the passed
            // dictionaries.
            try {
                string strTableName = string.Empty;
                //构造表名
                if (this._sysConfig.ExportSql.AutoCreateTable) {
                    if (this._sysConfig.ExportSql.StepTableType != ExportEnum.TableType.Undefine) {
                        strTableName = string.Format("{0}{1}", this._sysConfig.ExportSql.StepTableName, ExportEnum.DateTimeToStr(stepData.StartATime, this._sysConfig.ExportSql.StepTableType));
                    } else {
                        strTableName = this._sysConfig.ExportSql.StepTableName;
                    }
                } else {
                    strTableName = this._sysConfig.ExportSql.StepTableName;
                }
                
                //更新要回写可编辑历史表名
                if (!dicTableName[ExportDataType.StepLayer].Equals(strTableName)) {
                    // Any change from the cached name, including the first call while the cache is
                    // still empty, records the new table name for this channel and test at nSeqId.
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportDataType.StepLayer, nSeqId, strTableName
                        , dicExportInfo[ExportDataType.StepLayer].IsHistoryTask);
                }

                // Rows buffered for a previous, non-blank table are flushed to that old table
                // before switching. The head is built and CheckSqlTable is run for the old name,
                // then the cache takes the new name and StartIndex is reset so the next batch
                // starts fresh.
                if (dicExportMysqlData[ExportDataType.StepLayer].Count > 0 && (!dicTableName[ExportDataType.StepLayer].Equals(strTableName))
                    && !string.IsNullOrWhiteSpace(dicTableName[ExportDataType.StepLayer])) {
                    List<string> tmpListSql = new List<string>();
                    tmpListSql.AddRange(dicExportMysqlData[ExportDataType.StepLayer]);
                    dicExportMysqlData[ExportDataType.StepLayer].Clear();
                    dicSqlHead[ExportDataType.StepLayer] = GetSqlStrHead(this.m_DicStepExport, dicTableName[ExportDataType.StepLayer], true);
                    CheckSqlTable(this.m_DicStepExport, m_DicStepDataType, dicTableName[ExportDataType.StepLayer]
                        , this._sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportDataType.StepLayer, this._sysConfig.ExportSql.AutoCreateTable);
                    List<Tuple<ExportDataInfo, string, List<string>>> tmpTupleList = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tmpTupleList.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportDataType.StepLayer].Clone(), dicSqlHead[ExportDataType.StepLayer], tmpListSql));
                    AddUploadSql(tmpTupleList);
                    dicTableName[ExportDataType.StepLayer] = strTableName;
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = 0;
                }

                //构造插入语句
                string mysqlStr = GetStepSqlStr(item,ndc, stepData, (uint)stepData.StepIndex, ListAuxData, dicSpecialValue,step);
                if (!string.IsNullOrWhiteSpace(mysqlStr)) {
                    dicExportMysqlData[ExportDataType.StepLayer].Add(mysqlStr);
                }

                //设置数据id起始值
                if (dicExportInfo[ExportDataType.StepLayer].StartIndex == 0) {
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = nSeqId;
                }

                dicExportInfo[ExportDataType.StepLayer].EndIndex = nSeqId;

                // Reaching the step whose index equals nLastSeq sends everything buffered at once.
                // This branch builds the head with false as the third argument, whereas the other
                // flush paths pass true.
                if (stepData.StepIndex == nLastSeq) {//发送数据即可
                    List<string> tmpListSql = new List<string>();
                    tmpListSql.AddRange(dicExportMysqlData[ExportDataType.StepLayer]);
                    dicExportMysqlData[ExportDataType.StepLayer].Clear();
                    
                    dicSqlHead[ExportDataType.StepLayer] = GetSqlStrHead(this.m_DicStepExport, strTableName, false);
                    CheckSqlTable(this.m_DicStepExport, m_DicStepDataType, strTableName
                        , this._sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportDataType.StepLayer, this._sysConfig.ExportSql.AutoCreateTable);
                    List<Tuple<ExportDataInfo, string, List<string>>> tmpTupleList = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tmpTupleList.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportDataType.StepLayer].Clone(), dicSqlHead[ExportDataType.StepLayer], tmpListSql));
                    AddUploadSql(tmpTupleList);
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = 0;
                } else if (dicExportMysqlData[ExportDataType.StepLayer].Count >= 1000) {
                    List<string> tmpListSql = new List<string>();
                    tmpListSql.AddRange(dicExportMysqlData[ExportDataType.StepLayer]);
                    dicExportMysqlData[ExportDataType.StepLayer].Clear();
                    dicSqlHead[ExportDataType.StepLayer] = GetSqlStrHead(this.m_DicStepExport, strTableName, true);
                    CheckSqlTable(this.m_DicStepExport, m_DicStepDataType, strTableName
                        , this._sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportDataType.StepLayer, this._sysConfig.ExportSql.AutoCreateTable);
                    List<Tuple<ExportDataInfo, string, List<string>>> tmpTupleList = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tmpTupleList.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportDataType.StepLayer].Clone(), dicSqlHead[ExportDataType.StepLayer], tmpListSql));
                    AddUploadSql(tmpTupleList);

                    dicExportInfo[ExportDataType.StepLayer].StartIndex = 0;
                }
                // Updated on every call, so a later call can detect a table switch. dicEndSeqId
                // keeps the last processed nSeqId even when its row was blank.
                dicTableName[ExportDataType.StepLayer] = strTableName;
                dicEndSeqId[ExportDataType.StepLayer] = nSeqId;
            } catch (System.Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Wraps the text from GetStepData as "(" + data + ") ", so data X becomes "(X) ". Blank
        /// data returns an empty string, which ExportStepExportSql does not buffer, and an
        /// exception is logged and also yields an empty string.
        /// </summary>
        public string GetStepSqlStr(ChlTestData chlTestInfo, NdcFile ndc, StepParam stepData, uint nSeq, List<CalcAuxData> ListAuxData
            , Dictionary<ExportEnum.DfType, string> dicSpecialValue,Common.Step step) {
            string sValue = string.Empty;
            try {
                StringBuilder strAppendSql = new StringBuilder("(");
                string strData = GetStepData(chlTestInfo, ndc, stepData, ListAuxData, dicSpecialValue, step);
                if (string.IsNullOrWhiteSpace(strData)) {
                    return sValue;
                }
                strAppendSql.Append(strData);
                strAppendSql.Append(") ");
                sValue=strAppendSql.ToString();
                return sValue;
            } catch (System.Exception ex) {
                LogFile.LogErr(ex.ToString());
                return sValue;
            }
        }
    }
}
