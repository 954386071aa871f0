/*
 * Runs the export of PELVITO channel test data on two worker threads, one for live data and one
 * for historical data. Both threads first call InitExportParam, which loads the per-layer column
 * and data-type maps from _sysConfig.ExportSql and merges auxiliary calculation types into
 * m_DicAllAuxDataType. The live thread polls channels from _client and picks those whose test is
 * new or not yet finished by checking _dicTestDataChlInfo. It then works out which test IDs to
 * fetch from the last exported ID in _dicExportChlTestId and hands each ChlTestData to
 * RunSingleTask. The history thread builds or resumes _listHisExportTask and feeds each queued
 * test to the same RunSingleTask, which runs the step-setting export, then the cycle/step/record
 * export, then the log export, and records the exported test ID. Errors are logged and swallowed,
 * and each thread clears its own thread field when it exits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using static Common.Step;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// 导出实时数据线程
        /// </summary>
        private void RunExportDataThread()
        {
            RefreshLanguage();
            try
            {
                // There is nothing to export when all five display lists are empty. The return
                // still passes through finally, so _threadExportData is cleared. Unlike the
                // history thread, the log list counts here.
                if (_sysConfig.ExportSql.ListStepSetDisplay.Count == 0
                    && _sysConfig.ExportSql.ListCycleDisplay.Count == 0
                    && _sysConfig.ExportSql.ListRecordDisplay.Count == 0
                    && _sysConfig.ExportSql.ListStepDisplay.Count == 0
                    && _sysConfig.ExportSql.ListLogDisplay.Count == 0
                    )
                {
                    return;
                }
               
                SendTip(Common.Resource.Resource.Startdatathread);

                // The m_Dic fields are filled once per thread run and are not reloaded inside the
                // loop, so configuration changes only take effect on the next thread start.
                InitExportParam();

                // The loop ends only through the break below when timed export is off, or through
                // an exception or a thread abort.
                while (true)
                {
                    List<Common.Channel> listChl = GetExpotTestChl();
                    if (listChl.Count == 0)
                    {
                        // No channel needs export, so the thread waits 2 s and polls again.
                        Thread.Sleep(2000);
                    }
                    else
                    {
                        ExportTestData(listChl);

                        // With the timer off, the thread makes one export pass and then leaves the
                        // loop, which sets the finish flag below.
                        if (_sysConfig.IsTestDataTimer == false){
                            break;
                        }
                        else
                        {
                            // After a timed pass the upload flag is dropped under _lockObj, so the
                            // next GetExpotTestChl call goes back to the Dc-only selection.
                            lock (_lockObj)
                            {
                                if (_bUploadTestData)
                                {
                                    _bUploadTestData = false;
                                }
                            }
                        }

                        // In timed mode a new pass starts 10 s after the previous one ends,
                        // however long that pass took.
                        Thread.Sleep(10000);
                    }
                }

                // This line is reached only through the break above, that is after the single pass
                // when IsTestDataTimer is false.
                _bUploadTestDataFinish = true;

            }
            catch (ThreadAbortException )
            {
                // A thread abort is reported to the user as a fatal tip instead of being written
                // to the error log.
                SendTip(Common.Log.Leaver.FAT, string.Format(Common.Resource.Resource.enddatathread));
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("RunExportDataThread  {0}", ex.ToString()));
            }
            finally
            {
                // The field is cleared on every exit path, including the early return, so it is
                // null whenever this method is not running.
                _threadExportData = null;
            }
        }

        /// <summary>
        /// Loads the column map and the data-type map for each export layer (step setting, cycle,
        /// step, record, log, device info), plus the aux calc types for cycle, step and record.
        /// Each aux map must be built after its layer's export map, because it is decoded from that
        /// map's keys. If a call here throws, the fields after it keep their previous values and
        /// the error is only logged.
        /// </summary>
        private void InitExportParam()
        {
            try
            {
                // Step
                m_DicStepSetExport = GetStepSetExport();
                m_DicStepSetDataType = GetStepSetDataType();

                // Cyc
                m_DicCycleExport = GetCycleExport();
                m_DicCycleDataType = GetCycleDataType();                
                m_DicCycleAuxDataType = GetAuxDataTypeAndCalcType(m_DicCycleExport);
                m_HasCycleAux = HasCycleAuxData(m_DicCycleExport);
                // This merges into the shared union for cycle, step and record. The union is never
                // cleared here, so a second InitExportParam call only adds to it.
                GetAllAuxDataType(m_DicCycleAuxDataType);

                // Step
                m_DicStepExport = GetStepExport();
                m_DicStepDataType = GetStepDataType();
                m_DicStepAuxDataType = GetAuxDataTypeAndCalcType(m_DicStepExport);
                m_HasStepAux = HasStepAuxData(m_DicStepExport);
                GetAllAuxDataType(m_DicStepAuxDataType);

                // Record
                m_DicRecordExport = GetRecordExport();
                m_DicRecordDataType = GetRecordDataType();
                m_DicRecordAuxDataType = GetAuxDataTypeAndCalcType(m_DicRecordExport);
                GetAllAuxDataType(m_DicRecordAuxDataType);

                // Log
                m_DicLogExport = GetLogExport();
                m_DicLogDataType = GetLogDataType();

                // DevInfo
                m_DicDevInfoExport = GetDevInfoExport();
                m_DicDevInfoDataType = GetDevInfoDataType();

                _ndcEnableTmpBuf = _sysConfig.ExportSql.EnableTmpBuf();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取辅助数据的类型及需要计算的数据类型
        /// </summary>
        public void GetAllAuxDataType(Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> dicAuxDataType)
        {
            // Unions dicAuxDataType into m_DicAllAuxDataType. A missing aux type gets a new list,
            // and each calc type is appended only if it is absent, so entries keep first-seen
            // order. Nothing is removed, so the field only grows across calls. Example: existing
            // {A:[Max]} merged with {A:[Max, Min, Diff]} gives {A:[Max, Min, Diff]}.
            try
            {
                foreach (KeyValuePair<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> item in dicAuxDataType)
                {
                    if (!m_DicAllAuxDataType.ContainsKey(item.Key))
                    {
                        m_DicAllAuxDataType[item.Key] = new List<ExportEnum.AuxDataCalcType>();
                    }
                    foreach (ExportEnum.AuxDataCalcType iType in item.Value)
                    {
                        if (!m_DicAllAuxDataType[item.Key].Contains(iType))
                        {
                            m_DicAllAuxDataType[item.Key].Add(iType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取辅助数据的类型及需要计算的数据类型
        /// </summary>
        public Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> GetAuxDataTypeAndCalcType(Dictionary<ExportEnum.DfType, string> dicExport)
        {
            // Decodes aux columns from DfType keys at or above 10000. Each aux type owns a block
            // of 50 codes, and the calc type is the offset within that block modulo 4. Keys below
            // 10000 are ignored, so a map without aux keys gives an empty result.
            Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> dicAuxDataType = new Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>>();
            try
            {
                 // 添加辅助需要计算的数据
                foreach (var item in dicExport)
                {
                    if ((int)item.Key >= 10000)
                    {
                        // Example: key 10053 has offset 53, so the aux type is 53 / 50 + 1 = 2 and
                        // the calc type is 53 % 50 % 4 = 3. Key 10006 gives aux type 1 and calc
                        // type 2.
                        ExportEnum.AuxDataType auxType = (ExportEnum.AuxDataType)(((int)item.Key - 10000) / 50 + 1);
                        if (!dicAuxDataType.ContainsKey(auxType))
                        {
                            dicAuxDataType[auxType] = new List<ExportEnum.AuxDataCalcType>();
                        }
                        ExportEnum.AuxDataCalcType calcType = (ExportEnum.AuxDataCalcType)(((int)item.Key - 10000) % 50 % 4);
                        // Several offsets in one block map to the same calc type, for example
                        // offsets 1 and 5 both give 1, so each calc type is kept only once.
                        if (!dicAuxDataType[auxType].Contains(calcType))
                        {
                            dicAuxDataType[auxType].Add(calcType);
                        }
                    }
                }
                // 数据需要最大、最小值再计算差值才有意义
               foreach (KeyValuePair<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> item in dicAuxDataType)
                {
                    // A Diff needs both extremes. A missing Min and then a missing Max are each
                    // inserted at the front, so a list holding only Diff becomes [Max, Min, Diff].
                    if (item.Value.Contains(ExportEnum.AuxDataCalcType.Diff))
                    {
                        if (!item.Value.Contains(ExportEnum.AuxDataCalcType.Min))
                        {
                            item.Value.Insert(0, ExportEnum.AuxDataCalcType.Min);
                        }
                        if (!item.Value.Contains(ExportEnum.AuxDataCalcType.Max))
                        {
                            item.Value.Insert(0, ExportEnum.AuxDataCalcType.Max);
                        }
                    }
                }

                return dicAuxDataType;
            }
            catch (Exception ex)
            {
                // On failure the partly built dictionary is returned, so callers get whatever aux
                // types were decoded before the error.
                Common.LogFile.LogErr(ex.ToString());
                return dicAuxDataType;
            }
        }

        /// <summary>
        /// Returns the channel-status column map from configuration. It returns an empty map when
        /// channel-status export is off or reading the map throws. The Get...Export and
        /// Get...DataType methods below follow the same pattern for their own layer.
        /// </summary>
        public Dictionary<ExportEnum.ChlStatus, string> GetChlStatusExport()
        {
            Dictionary<ExportEnum.ChlStatus, string> dicChlStatusExport = new Dictionary<ExportEnum.ChlStatus, string>();
            try
            {
                if (!_sysConfig.ExportSql.HasChlStatus)
                {
                    return dicChlStatusExport;
                }
               return  _sysConfig.ExportSql.GetChlStatusExport();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicChlStatusExport;
            }
        }

        /// <summary>
        /// Data-type counterpart of GetChlStatusExport, gated by the same HasChlStatus flag, so
        /// both maps are empty together when the flag is off.
        /// </summary>
        public Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes> GetChlStatusDataType()
        {
            Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes> dicChlStatusDataType = new Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes>();
            try
            {
                if (!_sysConfig.ExportSql.HasChlStatus)
                {
                    return dicChlStatusDataType;
                }
                return _sysConfig.ExportSql.GetChlStatusDataType();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicChlStatusDataType;
            }
        }

        /// <summary>
        /// Fills m_DicStepSetExport in InitExportParam and is empty when HasStepSet is off.
        /// </summary>
        public Dictionary<ExportEnum.StepSet, string> GetStepSetExport()
        {
            Dictionary<ExportEnum.StepSet, string> dicStepSet = new Dictionary<ExportEnum.StepSet, string>();
            try
            {
                if (!_sysConfig.ExportSql.HasStepSet)
                {
                    return dicStepSet;
                }
                return _sysConfig.ExportSql.GetStepSetExport();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicStepSet;
            }
        }

        /// <summary>
        /// Fills m_DicStepSetDataType and is gated by the same HasStepSet flag as GetStepSetExport.
        /// </summary>
        public Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes> GetStepSetDataType()
        {
            Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes> dicStepSetType = new Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes>();
            try
            {
                if (!_sysConfig.ExportSql.HasStepSet)
                {
                    return dicStepSetType;
                }
                return _sysConfig.ExportSql.GetStepSetDataType();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicStepSetType;
            }
        }

        /// <summary>
        /// GetCycleExport
        /// </summary>
        /// <returns></returns>
        public Dictionary<ExportEnum.DfType, string> GetCycleExport()
        {
            // Its keys also drive the cycle aux decoding and m_HasCycleAux in InitExportParam, so
            // an empty result also means there are no cycle aux types.
            Dictionary<ExportEnum.DfType, string> dicCycle = new Dictionary<ExportEnum.DfType, string>();
            try
            {
                if (!_sysConfig.ExportSql.HasCycle)
                {
                    return dicCycle;
                }
                return _sysConfig.ExportSql.GetCycleExport();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicCycle;
            }
        }

        /// <summary>
        /// Fills m_DicCycleDataType and is gated by HasCycle, like GetCycleExport.
        /// </summary>
        public Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> GetCycleDataType()
        {
            Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicCycle = new Dictionary<ExportEnum.DfType, ExportEnum.DataTypes>();
            try
            {
                if (!_sysConfig.ExportSql.HasCycle)
                {
                    return dicCycle;
                }
                return _sysConfig.ExportSql.GetCycleDataType();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicCycle;
            }
        }

        /// <summary>
        /// Cycle里有无辅助数据    
        /// </summary>
        public bool HasCycleAuxData(Dictionary<ExportEnum.DfType, string> dicCycle)
        {
            // Returns true when any key falls in 10000 to 19998, the aux code range, and false for
            // an empty dictionary. A null dictionary passes the first test, throws at Keys and is
            // logged, which also gives false.
            try
            {
                if(dicCycle!=null && dicCycle.Count==0)
                {
                    return false;
                }
                List<ExportEnum.DfType> listKey = dicCycle.Keys.ToList();
                if (listKey.FindIndex(p => (int)p >= 10000 && (int)p < 19999) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The step column map feeds both m_DicStepExport and the step aux decoding in
        /// InitExportParam.
        /// </summary>
        public Dictionary<ExportEnum.DfType, string> GetStepExport()
        {
            Dictionary<ExportEnum.DfType, string> dicStep = new Dictionary<ExportEnum.DfType, string>();
            try
            {
                if (!_sysConfig.ExportSql.HasStep)
                {
                    return dicStep;
                }
                return _sysConfig.ExportSql.GetStepExport();
            }
            catch (Exception ex) 
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicStep;
            }
        }

        /// <summary>
        /// Fills m_DicStepDataType and is gated by HasStep, like GetStepExport.
        /// </summary>
        public Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> GetStepDataType()
        {
            Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicStep = new Dictionary<ExportEnum.DfType, ExportEnum.DataTypes>();
            try
            {
                if (!_sysConfig.ExportSql.HasStep)
                {
                    return dicStep;
                }
                return _sysConfig.ExportSql.GetStepDataType();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicStep;
            }
        }

        /// <summary>
        /// 判断Step的DfType是否包含有辅助数据
        /// </summary>
        public bool HasStepAuxData(Dictionary<ExportEnum.DfType, string> dicStep)
        {
            // Applies the same aux-range test as HasCycleAuxData, here to the step column map.
            try
            {
                if (dicStep != null && dicStep.Count == 0)
                {
                    return false;
                }
                List<ExportEnum.DfType> listKey = dicStep.Keys.ToList();
                if (listKey.FindIndex(p => (int)p >= 10000 && (int)p < 19999) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

                return false;
            }

        }

        /// <summary>
        /// GetRecordExport
        /// </summary>
        /// <returns></returns>
        public Dictionary<ExportEnum.DfType, string> GetRecordExport()
        {
            // The record map gets aux calc types in InitExportParam, but no has-aux flag is set
            // from it.
            Dictionary<ExportEnum.DfType, string> dicRecord = new Dictionary<ExportEnum.DfType, string>();
            try
            {
                if (!_sysConfig.ExportSql.HasRecord)
                {
                    return dicRecord;
                }
                return _sysConfig.ExportSql.GetRecordExport();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicRecord;
            }
        }

        /// <summary>
        /// Fills m_DicRecordDataType and is gated by HasRecord, like GetRecordExport.
        /// </summary>
        public Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> GetRecordDataType()
        {
            Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicRecord = new Dictionary<ExportEnum.DfType, ExportEnum.DataTypes>();
            try
            {
                if (!_sysConfig.ExportSql.HasRecord)
                {
                    return dicRecord;
                }
                return _sysConfig.ExportSql.GetRecordDataType();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicRecord;
            }
        }

        /// <summary>
        /// Fills m_DicLogExport and is empty when HasLog is off.
        /// </summary>
        public Dictionary<ExportEnum.Log, string> GetLogExport() 
        {
            Dictionary<ExportEnum.Log, string> dicLog = new Dictionary<ExportEnum.Log, string>();
            try
            {
                if (!_sysConfig.ExportSql.HasLog)
                {
                    return dicLog;
                }
                return _sysConfig.ExportSql.GetLogExport();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicLog;
            }
        }

        /// <summary>
        /// Fills m_DicLogDataType and is gated by the same HasLog flag.
        /// </summary>
        public Dictionary<ExportEnum.Log, ExportEnum.DataTypes> GetLogDataType()
        {
            Dictionary<ExportEnum.Log, ExportEnum.DataTypes> dicLog = new Dictionary<ExportEnum.Log, ExportEnum.DataTypes>();
            try
            {
                if (!_sysConfig.ExportSql.HasLog)
                {
                    return dicLog;
                }
                return _sysConfig.ExportSql.GetLogDataType();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicLog;
            }
        }

        /// <summary>
        /// Fills m_DicDevInfoExport and is empty when HasDevInfo is off.
        /// </summary>
        public Dictionary<ExportEnum.DevInfo, string> GetDevInfoExport()
        {
            Dictionary<ExportEnum.DevInfo, string> dicDevInfo = new Dictionary<ExportEnum.DevInfo, string>();
            try
            {
                if (!_sysConfig.ExportSql.HasDevInfo)
                {
                    return dicDevInfo;
                }
                return _sysConfig.ExportSql.GetDevInfoExport();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicDevInfo;
            }
        }

        /// <summary>
        /// Fills m_DicDevInfoDataType and is gated by HasDevInfo.
        /// </summary>
        public Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes> GetDevInfoDataType()
        {
            Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes> dicDevInfo = new Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes>();
            try
            {
                if (!_sysConfig.ExportSql.HasDevInfo)
                {
                    return dicDevInfo;
                }
                return _sysConfig.ExportSql.GetDevInfoDataType();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicDevInfo;
            }
        }

        /// <summary>
        /// 获取需要导出数据的通道
        /// </summary>
        private List<Common.Channel> GetExpotTestChl()
        {
            // Chooses which PELVITO channels to export in a live pass by comparing each one with
            // its _dicTestDataChlInfo entry, keyed by devUidUnitChl_ID_ToString. A channel with no
            // entry is always chosen. The method returns an empty list when _client has no
            // channels or on error.
            List<Common.Channel> listChl = new List<Common.Channel>();
            try
            {
                List<Common.Channel> listChls = _client.LookForAllChls(Common.DevType.type.PELVITO);

                if (listChls == null || listChls.Count == 0)
                {
                    return listChl;
                }

                // In normal mode only Dc channels are considered. A known channel is chosen again
                // when its running test ID differs from the recorded one, or when the same test is
                // not yet recorded as a finished Dc test.
                if (_bUploadTestData == false)
                {
                    listChls = listChls.Where(table => table.WorkTypee == Common.WorkType.type.Dc).ToList();
                    if(listChls.Count==0)
                    {
                        return listChl;
                    }
                    foreach (Common.Channel item in listChls)
                    {
                        string strChl_ID = item.devUidUnitChl_ID_ToString();
                        if (_dicTestDataChlInfo.ContainsKey(strChl_ID))
                        {
                            ExportInfo info = _dicTestDataChlInfo[strChl_ID];
                            if (info.TestID != item.RtTestID)
                            {
                                listChl.Add(item);
                            }else
                            {
                                // The list was filtered to Dc above, so item.WorkTypee == Dc
                                // always holds here, and the channel is skipped only when the
                                // record says Dc and finished for this same test. Example: a
                                // record of (Dc, test 12, finished) with RtTestID 12 is skipped.
                                // With RtTestID 13 the channel is chosen by the branch above.
                                if(item.WorkTypee == Common.WorkType.type.Dc && (info.WorkType !=(uint)Common.WorkType.type.Dc ||(info.WorkType == (uint)Common.WorkType.type.Dc &&!info.IsFinsh)))
                                {
                                    listChl.Add(item);
                                }
                            }
                        }
                        else
                        {
                            listChl.Add(item);
                        }
                    }

                    return listChl;
                }
                else
                {
                    // In upload mode (_bUploadTestData set), every work type is considered. A
                    // known channel is left out only when the record and the channel are both Dc,
                    // the test ID matches, and the record is finished.
                    foreach (Common.Channel item in listChls)
                    {
                        string strChl_ID = item.devUidUnitChl_ID_ToString();
                        if (_dicTestDataChlInfo.ContainsKey(strChl_ID))
                        {
                            ExportInfo info = _dicTestDataChlInfo[strChl_ID];
                            if (info.WorkType != (uint)Common.WorkType.type.Dc || item.WorkTypee != Common.WorkType.type.Dc || info.TestID != item.RtTestID || !info.IsFinsh)
                            {
                                listChl.Add(item);
                            }
                        }
                        else
                        {
                            listChl.Add(item);
                        }
                    }
                }

                return listChl;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return listChl;
            }
        }

        /// <summary>
        /// 导出实时测试数据
        /// </summary>
        private void ExportTestData(List<Common.Channel> listChl)  
        {
            // Runs one live pass. For each channel it resolves the current test ID and builds the
            // list of test IDs to fetch since the last exported one. It fetches each test as
            // ChlTestData and passes it to RunSingleTask. Before each hand-off it updates
            // _dicTestDataChlInfo, so the next GetExpotTestChl call sees the new state.
            try
            {
                // TestID，新测试的TestID用系统Server的
                foreach (Common.Channel chl in listChl)
                {
                    string strChl_ID = chl.devUidUnitChl_ID_ToString();

                    string strChlLog = string.Format("{0}-{1}-{2}", chl.DevUid, chl.UnitIDDisplay, chl.ChlIDDisplay);

                    uint nCurrTestID = chl.TestID;
                    // A channel test ID of 0 is replaced by the current ID read from the server
                    // database.
                    if (nCurrTestID == 0)
                    {
                        nCurrTestID = Common.MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    }

                    Common.WorkType.type workType = chl.WorkTypee;
                    // Non-Dc tests keep bIsFinish false, so they stay eligible for export on later
                    // passes.
                    bool bIsFinish = false;
                    if (chl.WorkTypee == Common.WorkType.type.Dc)        //工步为容量测试是才判断测试是否完成。其他测试测试一直未完成
                    {
                        // 暂时判断测试周次
                        bIsFinish = Common.MySql.IsFinish(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nCurrTestID);
                    }

                    List<uint> listTestID = new  List<uint>();
                    // Gap handling applies only when a smaller test ID was exported for this
                    // channel before. Example: last exported 41 and current 42 gives [41, 42].
                    // Last exported 41 and current 45 asks GetListTestID for the IDs starting from
                    // 41. No earlier export, or an equal or higher one, gives just [current].
                    if (_dicExportChlTestId.ContainsKey(strChl_ID) && _dicExportChlTestId[strChl_ID] < nCurrTestID)
                    {
                        //跳过的通道：单子通道掉电，此时只需要提取上次测试最后一周次之后的数据就可以了 .单通道为什么重启，中间2个TestID之间的数据都需要提取
                        //通道切换
                        if (nCurrTestID - _dicExportChlTestId[strChl_ID] == 1 )
                        {
                            listTestID.Add(_dicExportChlTestId[strChl_ID]);
                            listTestID.Add(nCurrTestID);
                        }
                        else
                        {
                            List<uint> listId = GetListTestID(chl, _dicExportChlTestId[strChl_ID], chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                            // If GetListTestID returns no IDs, nothing is exported for this
                            // channel in this pass.
                            if (listId.Count>0)
                            {
                                listTestID.AddRange(listId);
                            }
                        }
                    }
                    else
                    {
                        listTestID.Add(nCurrTestID);
                    }

                    foreach (var itemTestId in listTestID)
                    {
                        ChlTestData item = GetTestData(chl, nCurrTestID, itemTestId,  Common.MySql.GetSvrVersion("127.0.0.1"));

                        if (item != null)
                        {
                            if (_dicTestDataChlInfo != null)
                            {
                                if (_dicTestDataChlInfo.ContainsKey(strChl_ID))
                                {
                                    ExportInfo info = _dicTestDataChlInfo[strChl_ID];
                                    if (info.TestID == item.TestID)
                                    {
                                        if (info.IsFinsh) //通道已经上传完最后的数据了。以后都不上传了。如果发现测试ID不同了又是新测试，那么更新通道状态
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }

                            // A fetched test other than the current one is a past test, so it is
                            // recorded with work type 0 and marked finished. The current test
                            // keeps its real work type and finish state.
                            if (item.TestID != nCurrTestID)
                            {
                                _dicTestDataChlInfo[strChl_ID] = new ExportInfo(0, item.TestID, true);
                            }
                            else
                            {
                                _dicTestDataChlInfo[strChl_ID] = new ExportInfo((uint)workType, item.TestID, bIsFinish);
                            }
                          
                           // The channel ID key is passed as the log label. RunSingleTask then
                           // stores item.TestID in _dicExportChlTestId, which sets the baseline
                           // for the gap check above on the next pass.
                           RunSingleTask(item, chl, strChl_ID);
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Picks one export type from the cycle, step and record settings, with ExportSql taking
        /// priority over InterfaceUpload. Example: cycle set to InterfaceUpload and record set to
        /// ExportSql gives ExportSql. If none of the three uses either type, the result is
        /// Undefine.
        /// </summary>
        private ExportEnum.ExportType GetExportType()
        {
            if (_sysConfig.ExportSql.CycleExportType == ExportEnum.ExportType.ExportSql
                || _sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.ExportSql
                || _sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.ExportSql
                )
            {
                return ExportEnum.ExportType.ExportSql;
            }
            else if (_sysConfig.ExportSql.CycleExportType == ExportEnum.ExportType.InterfaceUpload
                || _sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.InterfaceUpload
                || _sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.InterfaceUpload
                )
            {
                return ExportEnum.ExportType.InterfaceUpload;
            }
            else
            {
                return ExportEnum.ExportType.Undefine;
            }
        }

        /// <summary>
        /// 单独运行任务
        /// </summary>
        private void RunSingleTask(ChlTestData item, Common.Channel chl, string strChlLog, bool bHisTask = false, bool exportFilter = false)
        {
            // Exports one test for one channel. It optionally filters the test, then runs the
            // step-setting, cycle/step/record and log exports, and finally records the test ID as
            // exported. A null item does nothing and leaves _dicExportChlTestId unchanged.
            try
            {
                if (item == null)
                {
                    return;
                }

                Common.Step step = GetChlTestStep(item, chl);

                if (exportFilter)
                {
                    // Live passes use the default false, and the history thread turns the filter
                    // on. Each non-blank filter must exactly equal the step's or the channel's
                    // value, and any mismatch excludes the test.
                    bool isFilter = false;
                    // 1. 根据通道条件过滤通道
                    // 工步编号过滤
                    if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterBatBatch) && step.SN != _sysConfig.ExportHisFilterBatBatch)
                        isFilter = true;
                    //创建者信息(Creator)过滤
                    if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterCreator) && step.Creator != _sysConfig.ExportHisFilterCreator)
                        isFilter = true;
                    //备注(Remark)过滤
                    if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterRemark) && step.Remark != _sysConfig.ExportHisFilterRemark)
                        isFilter = true;
                    //条码(Barcode)过滤
                    if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterBarcode) && chl.Barcode != _sysConfig.ExportHisFilterBarcode)
                        isFilter = true;

                    if (isFilter)
                    {
                        Common.LogFile.LogHit($"剔除{chl.DevID}-{chl.UnitID}-{chl.ChlID}-{chl.Barcode}");
                        // A filtered-out test returns before _dicExportChlTestId is updated.
                        return;
                    }
                }

                // Builds the list of enabled layer labels for the tips. For example, with cycle
                // and record enabled, the two labels end up joined by one comma once the trailing
                // comma is trimmed.
                StringBuilder sb = new StringBuilder();
                if (_sysConfig.ExportSql.HasCycle)
                {
                    sb.Append(Common.Resource.Resource.cycleLayer + ",");
                }
                if (_sysConfig.ExportSql.HasStep)
                {
                    sb.Append(Common.Resource.Resource.stepLayer + ",");
                }
                if (_sysConfig.ExportSql.HasRecord)
                {
                    sb.Append(Common.Resource.Resource.recordLayer + ",");
                }
                if (_sysConfig.ExportSql.HasStepSet)
                {
                    sb.Append(Common.Resource.Resource.stepsetting + ",");
                }
                if (_sysConfig.ExportSql.HasLog)
                {
                    sb.Append(Common.Resource.Resource.log + ",");
                }

                string strCalumbo = sb.ToString().TrimEnd(',');
                string devUnitChl_ID = item.DevUidUnitChl_ID_ToString();

                // With no layer enabled the export calls are skipped, but the test ID below is
                // still recorded.
                if (!string.IsNullOrWhiteSpace(strCalumbo))
                {
                    SendTip(string.Format(Common.Resource.Resource2.channelstartdata, strChlLog, strCalumbo));
                    // 1.StepSet数据
                    GetStepSetData(item, chl, step, strChlLog, bHisTask);

                    // 2.获取Cyc工步数据
                    Common.Ndc.NdcFile ndc;
                    // The ndc returned here is passed to GetLogData, so the log export must come
                    // after this call.
                    GetCycleStepRecordData(item, chl, step, strChlLog, out ndc, bHisTask);       // 工步CycStepRecNdc为同一个文件

                    // Log数据
                    GetLogData(item, chl, step, strChlLog, ndc, bHisTask);

                    SendTip(string.Format(Common.Resource.Resource2.channeldatacomplete, strChlLog, strCalumbo));
                }
                // The exported test ID becomes the baseline for ExportTestData's gap check on the
                // next pass.
                _dicExportChlTestId[devUnitChl_ID] = item.TestID;

                Common.ClearMemory.Clear();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 线程运行函数
        /// </summary>
        private void RunExportHisDataThread()
        {
            // Exports historical tests once per thread run instead of looping like the live
            // thread.
            RefreshLanguage();

            try
            {
                // Unlike the live thread, the log display list does not count toward the
                // nothing-to-export check.
                if (_sysConfig.ExportSql.ListStepSetDisplay.Count == 0
                    && _sysConfig.ExportSql.ListCycleDisplay.Count == 0
                    && _sysConfig.ExportSql.ListRecordDisplay.Count == 0
                    && _sysConfig.ExportSql.ListStepDisplay.Count == 0
                    )
                {
                    return;
                }
              
                SendTip(Common.Resource.Resource.StartExportHisData);

                InitExportParam();

                // 筛选条件是否生效
                bool isFilerEffective = !string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterDevId)
                    || !string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterUnitId)
                    || !string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterChlId);
                

                List<Common.Channel> channels = null;
                DateTime datetime = DateTime.Now;
                // Waits for channels, polling every 2 s. The loop stops once any channel is found,
                // or after more than 60 s, which is about 30 empty rounds.
                while (true)
                {
                    // 是否按条件导出
                    if (_sysConfig.IsExportHisFilter && isFilerEffective)
                    {
                        string strDevUnitChl;
                        channels = GetHistoryExportTaskByFilter(out strDevUnitChl);
                        if(channels.Count >0)
                            SendTip(string.Format(Common.Resource.Resource2.PELVITOHisDataFilterResultTip, strDevUnitChl, channels.Count));
                        Common.LogFile.LogHit("执行按条件查询历史数据结果数量:" + channels.Count.ToString());
                    }
                    else
                    {
                        // 查询待查询历史数据的通道
                        channels = _client.LookForAllChls(Common.DevType.type.PELVITO);
                    }

                    if (channels.Count == 0)
                    {
                      Thread.Sleep(2000);
                    }
                    else
                    {
                        break;
                    }

                    if (channels != null && channels.Count > 0)
                    {
                        break;
                    }

                    TimeSpan ts = DateTime.Now - datetime;
                    if (ts.TotalSeconds > 60)
                    {
                        break;
                    }
                }

                // If no channel was found after waiting, a fatal tip naming the server IP is sent
                // and the thread ends.
                if (channels == null || channels.Count <= 0)
                {
                   SendTip(Common.Log.Leaver.FAT, string.Format(Common.Resource.Resource2.MiniShow4, _client.SvrIP,Common.Resource.Resource.noChl));
                    return;
                }

                // An empty task list is built fresh from the channels, but not in effective filter
                // mode. A non-empty list is left over from an earlier run and is trimmed so export
                // resumes from the latest history record.
                if (_listHisExportTask.Count <= 0)
                {
                    // 如果按照条件导出的 已经查询到了对应的数据就是_client会连接对应的服务器
                    if(!_sysConfig.IsExportHisFilter || !isFilerEffective) // 不是条件查询  或者是条件查询但是条件设置为无效
                        GetHistoryExportTask(channels);
                }
                else
                {
                    UpdateHistoryExportTask();
                }

                foreach (var item in _listHisExportTask)
                {
                    // Item1 is the "dev-unit-chl" channel string and Item2 holds that channel's
                    // tests in order. Entries without tests are skipped.
                    if (item.Item2 == null || item.Item2.Count <= 0)
                    { continue; }

                    int nCount = item.Item2.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        ChlTestData data = item.Item2[i];
                        // The channel is matched by DevUid, UnitID and ChlID among the channels
                        // found above. A task for a channel missing from that list is logged and
                        // skipped.
                        Common.Channel chl = channels.Find(p => p.DevUid == data.DevUid && p.UnitID == data.UnitID && p.ChlID == data.ChlID);
                        if (chl == null)
                        {
                            Common.LogFile.LogErr(string.Format("导出历史数据任务中存在通道{0}的数据,但服务器{1}未查找到该通道", data.devUnitChl_ID_Test_ToString(), _client.SvrIP));
                            continue;
                        }

                        string session = data.devUnitChl_ID_Test_ToString();
                        bool bWrite = true;
                        // Only the first test of each channel can be held back. With history
                        // export by start time, that test is marked finished only if the database
                        // reports the test as finished.
                        if (i == 0)
                        {
                            if (_sysConfig.IsExportHisData && _sysConfig.HisDataTimeType == ExportEnum.HistoryTimeTypes.StartTime)
                            {
                                bWrite = Common.MySql.IsFinish(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, data.TestID);
                            }
                        }

                        // The test is recorded in _dicTestDataChlInfo with bWrite as its finished
                        // flag before it is exported.
                        _dicTestDataChlInfo[data.DevUidUnitChl_ID_ToString()] = new ExportInfo(0, data.TestID, bWrite);
                        // Per-test filtering runs only when filter mode is on but no device, unit
                        // or channel filter is set.
                        RunSingleTask(data, chl, session, true, _sysConfig.IsExportHisFilter && !isFilerEffective);

                        // 当前测试周次导出完成之后励磁上一个测试记录的导出数据
                        _dicChlLastCycle.Clear();
                    }
                    SendTip(string.Format(Common.Resource.Resource1.GetChlHisDataFinish, item.Item1));
                }

                // The flag is set only after every task has run without an exception escaping.
                _isGetHisDataFinish = true; // 历史数据完成
                SendTip(Common.Resource.Resource.ExportHisDataFinish);
            }
            catch (ThreadAbortException)
            {
                SendTip(Common.Log.Leaver.FAT, Common.Resource.Resource.StopExportHisDataThread);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("RunExportHisDataThread  {0}", ex.ToString()));
            }
            finally
            {
                // As in the live thread, the field is cleared on every exit path, including the
                // early returns.
                _threadExportHisData = null;
            }
        }

        /// <summary>
        /// 更改待导出任务
        /// 设置为最后运行任务
        /// _listHisExportTask保存有一个列表[channel,列表[历史信息]] --》[0]channel标示有数据第一个通道 第二个Item信息是设备通道所有信息
        /// </summary>
        public void UpdateHistoryExportTask()
        {
            // Resumes the history task list from the most recently updated row of pelvito_h_info
            // in the local database. The query is tried up to three times, and if no row comes
            // back the list is left unchanged.
            try
            {
                DataView dv = null;
                string sql = "SELECT dev_uid, unit_id, chl_id, data_type, test_id " +
                    "from pelvito_h_info ORDER BY updateTime desc limit 1";
                for (int i = 0; i < 3; i++)
                {
                    dv = Common.MySqlHelper.Execute("127.0.0.1", sql);
                    if (dv != null && dv.Count > 0)
                        break;
                }

                if (dv == null || dv.Count == 0)
                    return;

                UInt32 dev_uid = Common.Sql.ParseUInt32(dv, 0, "dev_uid");
                int unit_id = Common.Sql.ParseInt32(dv, 0, "unit_id");
                int chl_id = Common.Sql.ParseInt32(dv, 0, "chl_id");
                UInt32 nTestID = Common.Sql.ParseUInt32(dv, 0, "test_id");

                string strChl = string.Format("{0}-{1}-{2}", dev_uid, unit_id, chl_id);
                // Tasks before the matching channel are dropped so that it becomes first. If the
                // channel is not in the list, nothing changes.
                int nIndex = _listHisExportTask.FindIndex(p => p.Item1.Equals(strChl));
                if (nIndex == -1)
                {
                    return;
                }
                else if (nIndex > 0)
                {
                    _listHisExportTask.RemoveRange(0, nIndex);
                }

                // Within that channel, tests before the matching test ID are dropped so export
                // restarts at that test. Example: tasks [A, B, C] with the latest row for B test
                // 7, and B holding [5, 6, 7, 8], gives [B, C] with B holding [7, 8]. If the test
                // is not found, the channel's list stays whole.
                int n = _listHisExportTask[0].Item2.FindIndex(p => p.TestID == nTestID);
                if (n == -1)
                {
                    return;
                }
                else if (n > 0)
                {
                    _listHisExportTask[0].Item2.RemoveRange(0, n);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("GetHistoryExportTask  {0}", ex.ToString()));
            }
        }

    }
}
