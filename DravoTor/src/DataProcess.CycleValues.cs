/*
 * Turns stored test and cycle data into the field values the cycle-layer export writes, and sends
 * each cycle row to the configured database writer or to interface upload. GetStepParam reads
 * per-test text such as batch number, remark, creator and step file name from the server's tables,
 * choosing the query by server version. GetBatteryMassValue adds mass, mass unit and device remark
 * to a shared dictionary. GetDicValueCycleData reads that dictionary as dicSpecialValue while it
 * builds one value per configured cycle field. IsExportCycle and GetCycleSeq decide which cycles
 * are still due. ExportCycle and PushCycleTailData dispatch on _sysConfig.ExportSql to the writer
 * for each database type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Common;
using Network;
using Newtonsoft.Json;
using MongoDB.Bson;
using DBC.Net;

namespace DravoTor
{
    #region -------------数据处理-------------

    public partial class DataProcess
    {
        /// <summary>
        /// 工步工序数据，工步没有光整化工序，采用 类型-值 来查询
        /// </summary>
        public Dictionary<ExportEnum.DfType, string> GetStepParam(List<ExportEnum.DfType> listGetType, string strSvrIP, 
            byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            // Created before the try block so the catch can return whatever entries were filled
            // before an exception; callers get a dictionary back in every case, never null.
            Dictionary<ExportEnum.DfType, string> dicReturn = new Dictionary<ExportEnum.DfType, string>();

            try
            {
                // An empty request list returns an empty dictionary at once, with no server query
                // and no test-ID lookup.
                int nCount = listGetType.Count;
                if (nCount <= 0) { return dicReturn; }

                // A test ID of 0 stands for the channel's current test, which is looked up on the
                // server before any table is queried.
                if (nTestID == 0)
                { 
                    nTestID = MySql.GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
                } 

                // The server version picks one of two schemas. It is also passed to Utf8ToUnicode
                // so text columns are decoded to match that server.
                Common.Version.ServerVersion version = MySql.GetSvrVersion(strSvrIP);

                if (version >= Common.Version.ServerVersion.Server_800)
                {
                    string strTableName;
                    // A non-negative nModifyIndex reads from the fixed test_modify table and
                    // filters on modify_index. Otherwise the table suffix is looked up for this
                    // test and prefixed with h_test. An empty lookup means no table exists, and
                    // the empty dictionary is returned.
                    if (nModifyIndex >= 0)
                    {
                        strTableName = "test_modify";
                    }
                    else
                    {
                        strTableName = MySql.LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                        if (string.IsNullOrWhiteSpace(strTableName)) return dicReturn;
                        strTableName = "h_test" + strTableName;
                    }

                    // The device uid is built from device type and device ID by MakeDevUid, so one
                    // query matches a single channel of a single test.
                    string sql = $"select * from {strTableName} where  dev_uid = {ValueValidate.MakeDevUid(btDevType, sDevID)} and unit_id = {btUnitID} and chl_id = {nChlID} and test_id = {nTestID}";
                    if (nModifyIndex >= 0) 
                        sql += $" and modify_index = {nModifyIndex}";

                    DataView dv = MySqlHelper.Execute(strSvrIP, sql, false);

                    // When no rows match, nothing is filled, not even CCPercent.
                    if (dv.Count <= 0) return dicReturn; 
                     
                    // On this schema every field comes from the first returned row. Requested
                    // types other than these four are skipped here, and CCPercent is handled after
                    // the loop.
                    for (int i = 0; i < nCount; i++)
                    {
                        ExportEnum.DfType type = listGetType[i];

                        if (type == ExportEnum.DfType.batterySn)
                            dicReturn[type] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, 0, "batch_no"), version);
                        else if(type == ExportEnum.DfType.Remark)
                            dicReturn[type] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, 0, "info"), version);
                        else if (type == ExportEnum.DfType.Creator)
                            dicReturn[type] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, 0, "creator"), version);
                        else if (type == ExportEnum.DfType.StepFileName)
                            dicReturn[type] = Sql.ParseStr(dv, 0, "step_name");
                    }

                    // CCPercent is not a table column. It is computed by a separate server call
                    // for this test and stored as the text of that number.
                    if (listGetType.Contains(ExportEnum.DfType.CCPercent))
                        dicReturn[ExportEnum.DfType.CCPercent] = MySql.GetVoltRangeFormServer800(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID).ToString();
                }
                else
                {                    
                    // On older servers only the columns that were asked for are selected from
                    // test_note. Each requested type maps to one column name.
                    StringBuilder DataCmd = new StringBuilder("select ");
                    List<string> lisField = new List<string>();
                    for (int i = 0; i < nCount; i++)
                    {
                        ExportEnum.DfType type = listGetType[i];

                        if (type == ExportEnum.DfType.batterySn)
                            lisField.Add("batch_no");
                        else if(type == ExportEnum.DfType.Remark)
                            lisField.Add("info");
                        else if (type == ExportEnum.DfType.Creator)
                            lisField.Add("creator");
                        else if (type == ExportEnum.DfType.StepFileName)
                            lisField.Add("step_name");
                    }

                    // If no requested type maps to a column, the method returns before the
                    // CCPercent step. A request holding only CCPercent therefore comes back empty
                    // on this branch.
                    if (lisField.Count == 0) return dicReturn; 

                    DataCmd.Append(string.Join(" , ", lisField));
                    DataCmd.Append(" from test_note where dev_uid = ");
                    DataCmd.Append(ValueValidate.MakeDevUid(btDevType, sDevID));
                    DataCmd.Append(" and unit_id = " +  btUnitID);
                    DataCmd.Append(" and chl_id = " + nChlID);
                    DataCmd.Append(" and test_id = " + nTestID);
                    // Rows are ordered by pair_id so that a row position can serve as a
                    // modification number. Position 0 is the first pair.
                    DataCmd.Append(" order by pair_id asc");

                    DataView dv = MySqlHelper.Execute(strSvrIP, DataCmd.ToString(), false);
                    int dvCount = dv.Count;
                    // By default the last row is used. A modify index from 1 to dvCount-1 selects
                    // row nModifyIndex-1. For example, with 4 rows, nModifyIndex 2 reads row 1,
                    // while 0, -1 or 4 read row 3.
                    int nIndex = dvCount - 1;
                    if (nModifyIndex > 0 && nModifyIndex < dvCount)
                    {
                        nIndex = nModifyIndex - 1;
                    }
                    // With zero rows nIndex is -1 and the first test returns. nIndex is at most
                    // dvCount-1, so the second test cannot trigger after the adjustment above.
                    if (dvCount <= 0 || dvCount <= nIndex)
                        return dicReturn;

                    // Batch number and remark are read from the selected row nIndex, while creator
                    // and step name are read from row 0.
                    for (int i = 0; i < nCount; i++)
                    {
                        ExportEnum.DfType type = listGetType[i];

                        if (type == ExportEnum.DfType.batterySn)
                            dicReturn[type] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, nIndex, "batch_no"), version);
                        else if (type == ExportEnum.DfType.Remark)
                            dicReturn[type] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, nIndex, "info"), version);
                        else if (type == ExportEnum.DfType.Creator)
                            dicReturn[type] = MySql.Utf8ToUnicode(Sql.ParseStr(dv, 0, "creator"), version);
                        else if (type == ExportEnum.DfType.StepFileName)
                            dicReturn[type] = Sql.ParseStr(dv, 0, "step_name");
                    }

                    // This is the same CCPercent step as above, but through the helper for the
                    // older server generation.
                    if (listGetType.Contains(ExportEnum.DfType.CCPercent))
                        dicReturn[ExportEnum.DfType.CCPercent] = MySql.GetVoltRangeFormServer760(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID).ToString();
                }
                
                return dicReturn;
            }
            catch (Exception ex)
            {
                // Any failure, whether in the version lookup, the query or the parsing, is logged.
                // The partly filled dictionary is returned rather than an exception.
                LogFile.LogErr(ex.ToString());
                return dicReturn;
            }
        }

        /// <summary>
        /// 从通道获取特殊字段值
        /// </summary>
        void GetBatteryMassValue(Dictionary<ExportEnum.DfType, string> dicDfTypeValue, Step step,
                                DevType.type type,  ushort udevID)
        {
            //从step获取
            if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.BatteryMass) || 
                //因为有的情况，工步中没有质量密度值
                _sysConfig.ExportSql.Contains(ExportEnum.DfType.ChgSpecCap) ||
                _sysConfig.ExportSql.Contains(ExportEnum.DfType.DchgSpecCap) ||
                _sysConfig.ExportSql.Contains(ExportEnum.DfType.ChgSpecEng) ||
                _sysConfig.ExportSql.Contains(ExportEnum.DfType.DchgSpecEng))
            {
                 // The mass entry is written whenever any of the five mass-related fields is
                 // configured, so later lookups of BatteryMass in dicSpecialValue find a key. A
                 // null step stores an empty string.
                 dicDfTypeValue[ExportEnum.DfType.BatteryMass] = this.GetBatteryMass(step);
            }                    

            // The unit text comes from the step's rate type through GetBatteryMassUnit, and is
            // empty for a null step.
            if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.BatteryMassUnit))
                dicDfTypeValue[ExportEnum.DfType.BatteryMassUnit] = this.GetBatteryMassUnit(step);

            //从配置中获取
            if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.DevRemark))
            {
                // Remarks are keyed by server IP, device type and device ID joined with
                // underscores, so the same device ID on another server or type gets its own
                // remark.
                var strKey = $"{_client.SvrIP}_{type}_{udevID}";
                dicDfTypeValue[ExportEnum.DfType.DevRemark] = GetDevRemark(strKey, udevID);
            }
                

        }

        /// <summary>
        /// 获取备注
        /// </summary>       
        private string GetDevRemark(string strKey, ushort devID)
        {         
            // When no remark is configured for the key, the device ID itself is returned as text.
            // For device 12 that gives "12".
            if (_sysConfigParm.DicDevRemark.ContainsKey(strKey))
                return _sysConfigParm.DicDevRemark[strKey];                
            else
                return devID.ToString();
        }

        #endregion

        #region ------------数据导入具体函数--------------

        /// <summary>
        /// 导出循环层数据
        /// </summary>
        public void ExportCycle(ChlTestData item, Common.Ndc.NdcFile ndc, Common.Nda.Curve.CycleParam cycledata, uint nSeqId, uint nLastSeq, double dCycleBase,
            List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Common.Step step,
            Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData,
            Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData,
            Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData,
            Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengine,
            Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult,
            Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
            Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId,
            Dictionary<ExportEnum.ExportDataType, string> dicTableName,
            Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo,
            Common.Nda.Curve.CycleParam firstCycle, Common.Nda.Curve.CycleParam lastCycle)
        {
            try
            {
                var exportSql = _sysConfig.ExportSql;
                // Only ExportSql and InterfaceUpload are handled. Any other cycle export type
                // leaves every buffer untouched.
                if (exportSql.CycleExportType == ExportEnum.ExportType.ExportSql)
                {
                    // Each case passes only the buffer dictionary for its own database. A SqlType
                    // not listed here exports nothing and raises no error.
                    switch (exportSql.SqlType)
                    {
                        case ExportEnum.DataBaseType.MySql:
                            ExportCycleMysSql(item, ndc, cycledata, nSeqId, nLastSeq, dCycleBase, ListAuxData, dicSpecialValue, dicExportMysqlData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo, firstCycle, lastCycle, step);
                            break;
                        case ExportEnum.DataBaseType.MongoDB:
                            ExportCycleMongoDB(item, ndc, cycledata, nSeqId, nLastSeq, dCycleBase, ListAuxData, dicSpecialValue, dicExportMongoDbData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo, step, firstCycle, lastCycle);
                            break;
                        case ExportEnum.DataBaseType.SqlServer:
                            ExportCycleSqlServer(item, ndc, cycledata, nSeqId, nLastSeq, dCycleBase, ListAuxData, dicSpecialValue, dicExportSqlServerData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo, firstCycle, lastCycle, step);
                            break;
                        case ExportEnum.DataBaseType.TDengine:
                            ExportCycleTDengine(item, ndc, cycledata, nSeqId, nLastSeq, dCycleBase, ListAuxData, dicSpecialValue, dicExportTDengine, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo, firstCycle, lastCycle, step);
                            break;
                    }
                }
                else if (exportSql.CycleExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    // Interface upload fills exportResult and takes no SQL header or table-name
                    // dictionaries.
                    ExportCycleInterfaceUpload(item, ndc, cycledata, nSeqId, nLastSeq, dCycleBase, ListAuxData, dicSpecialValue, exportResult, dicEndSeqId, dicExportInfo, step, firstCycle, lastCycle);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from a writer are logged and swallowed, so one failing cycle does not
                // stop the caller's loop over cycles.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 提交循环层剩余数据
        /// </summary>
        private void PushCycleTailData(Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData,
            Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData,
            Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData,
            Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData,
            Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult,
            Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
            Dictionary<ExportEnum.ExportDataType, string> dicTableName,
            Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo,
            ChlTestData item)
        {
            try
            {
                var exportSql = _sysConfig.ExportSql;
                // This checks CycleExportType. Cycle tail data is pushed
                // only when cycles go to a database.
                if (exportSql.CycleExportType != ExportEnum.ExportType.ExportSql) return;

                // Each tail push receives the same buffer dictionary that ExportCycle filled for
                // that database type. Only TDengine also needs the channel item.
                switch (exportSql.SqlType)
                {
                    case ExportEnum.DataBaseType.MySql:
                        PushCycleTailDataMysql(dicExportMysqlData, dicSqlHead, dicTableName, dicExportInfo);
                        break;
                    case ExportEnum.DataBaseType.MongoDB:
                        PushCycleTailDataMongoDB(dicExportMongoDbData, dicTableName, dicExportInfo);
                        break;
                    case ExportEnum.DataBaseType.SqlServer:
                        PushCycleTailDataSqlServer(dicExportSqlServerData, dicSqlHead, dicTableName, dicExportInfo);
                        break;
                    case ExportEnum.DataBaseType.TDengine:
                        PushCycleTailDataTDengine(dicExportTDengineData, dicSqlHead, dicTableName, dicExportInfo, item);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures while flushing are logged only. The caller gets no signal that rows may
                // be left unwritten.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 判断该循环是否需要导出
        /// </summary>
        public bool IsExportCycle(uint nLastSeq, Common.Nda.Curve.CycleParam cycledata, int nCycle, int nCycleCount, bool bFinsh)
        {
            try
            {
                var exportSql = _sysConfig.ExportSql;
                // With cycle export turned off, every cycle is rejected before any other test is
                // made.
                if (!exportSql.HasCycle) return false;

                //已导出过的循环不再导出
                if (nLastSeq > 0 && cycledata.CycleID <= nLastSeq) return false;

                // When AllCycle is off, both bounds are inclusive. With CycleFrom 3 and CycleTo 5,
                // cycles 3, 4 and 5 pass and cycle 6 is rejected.
                if (!exportSql.AllCycle &&
                    (cycledata.CycleID < exportSql.CycleFrom || cycledata.CycleID > exportSql.CycleTo))
                    return false;

                //未完成的测试，最后一个循环不导出
                if (nCycle == nCycleCount - 1 && !bFinsh) return false;

                // Reached only when the cycle is newer than nLastSeq, lies in range, and is either
                // not the last listed cycle or belongs to a finished test. For example, with
                // nCycleCount 10 and bFinsh false, index 9 is refused.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the discharge capacity of the first cycle whose DCap is not zero. For DCap
        /// values 0, 0, 1.5, 1.4 the result is 1.5. It returns 0 when cycle export is off or every
        /// DCap is zero.
        /// </summary>
        public double GetCycleBaseDCap(List<Common.Nda.Curve.CycleParam> listCycle)
        {
            if (!_sysConfig.ExportSql.HasCycle) return 0;

            // IsZero is used rather than == 0 so that tiny floating-point residues count as zero
            // and such a cycle is skipped.
            int icycle = listCycle.FindIndex(p => !Common.BTS.IsZero(p.DCap));
            double dCapFirst = 0;
            if (icycle != -1)
                dCapFirst = listCycle[icycle].DCap;

            return dCapFirst;
        }

        /// <summary>
        /// 强制切断点的地方，获取CycleSeq
        /// </summary>
        public uint GetCycleSeq(ChlTestData item, string strChl, bool bHisTask = false)
        {
            // Computed from the item for the GetLastReqID lookup. The in-memory cache below is
            // keyed by strChl instead.
            string key = item.devUnitChl_ID_ToString();
            uint nLastSeq = 0;
            // A result of 0 means no earlier export. IsExportCycle treats nLastSeq 0 as "export
            // everything".
            if (!_sysConfig.ExportSql.HasCycle) return nLastSeq;

            //历史任务，不记录续存
            if (_sysConfig.IsExportHisData) return nLastSeq;

            // The cached sequence is used only when it belongs to the same test and is non-zero. A
            // new test ID on the channel, or a zero cache value, falls through to the stored last
            // ID.
            if (_dicExportChlReqId.ContainsKey(strChl) &&
               _dicExportChlReqId[strChl].TestID == item.TestID &&
               _dicExportChlReqId[strChl].CycleSeq != 0)
            {
                nLastSeq = _dicExportChlReqId[strChl].CycleSeq;
            }
            else
            {
                // This looks up the last exported cycle-layer ID for the device, unit, channel and
                // test. bHisTask is passed through unchanged.
                nLastSeq = this.GetLastReqID(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.CycleLayer, key, bHisTask);
            }

            return nLastSeq;
        }

        /// <summary>
        /// 获取循环层各字段的导出值
        /// </summary>
        public Dictionary<ExportEnum.DfType, string> GetDicValueCycleData(ChlTestData chlTestInfo,
         Common.Ndc.NdcFile ndc, Common.Nda.Curve.CycleParam cycleData, List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue,
         double dCycleBase, Common.Nda.Curve.CycleParam firstCycle, Common.Nda.Curve.CycleParam lastCycle, Common.Step step, out long timeStamp)
        {
            Dictionary<ExportEnum.DfType, string> dicExportInfo = new Dictionary<ExportEnum.DfType, string>();
            // The out value is set before the try so it is defined even when an exception ends the
            // method early. Inside, the cycle ID is added to the converted start time, so two
            // cycles with the same start time still get different stamps.
            timeStamp = 0;
            try
            {
                //intagg建表以后时间需要用毫秒，确保数据的唯一性
                timeStamp = Common.TaosHelper.GetDateTimeToLong(cycleData.StartATime) + cycleData.CycleID;

                //导出设置
                var dciRadio = _sysConfig.ExportSql.DicCycleRadio;
                // Radio and unit maps come from the cycle-layer export settings. GetValue uses
                // them to scale and format each numeric field.
                var dicUnit = _sysConfig.ExportSql.DicCycleUnit;

                var strChl = chlTestInfo.devUnitChl_ID_ToString();
                var strChlCode = chlTestInfo.BarCode;

                // One entry is produced for each key in m_DicCycleExport. Keys matched by neither
                // a case nor the auxiliary range below get no entry.
                foreach (var item in m_DicCycleExport)
                {
                    ExportEnum.DfType type = item.Key;
                    switch (type)
                    {
                        case ExportEnum.DfType.Chl:
                            dicExportInfo[type] = strChl;
                            break;
                        case ExportEnum.DfType.seqID:
                            dicExportInfo[type] = cycleData.CycleID.ToString();
                            break;
                        case ExportEnum.DfType.PC_Name:
                            dicExportInfo[type] = strHostName;
                            break;
                        case ExportEnum.DfType.Barcode:                           
                            dicExportInfo[type] = strChlCode;
                            break;
                        case ExportEnum.DfType.CycleID:
                            dicExportInfo[type] = cycleData.CycleID.ToString();
                            break;
                        case ExportEnum.DfType.ccap:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.CCap);
                            break;
                        case ExportEnum.DfType.dcap:
                            dicExportInfo[type] = (GetValue(type, dciRadio, dicUnit, cycleData.DCap));
                            break;
                        case ExportEnum.DfType.ceng:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.CEng);
                            break;
                        case ExportEnum.DfType.deng:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.DEng);
                            break;
                        // Net values are discharge minus charge. For example, DCap 2.0 and CCap
                        // 2.1 give -0.1 before scaling.
                        case ExportEnum.DfType.NetDChgCap:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.DCap - cycleData.CCap);
                            break;
                        case ExportEnum.DfType.NetDChgEng:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.DEng - cycleData.CEng);
                            break;
                        case ExportEnum.DfType.MiddleVoltChg:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.GetMidVoltCC(ndc));
                            break;
                        case ExportEnum.DfType.MiddleVoltDChg:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.GetMidVolt(ndc));
                            break;
                        case ExportEnum.DfType.ProcessName:
                            dicExportInfo[type] = step.StepFileName;
                            break;
                        //从配置中取
                        case ExportEnum.DfType.batterySn:
                            // Special values are read by direct indexing. A key missing from
                            // dicSpecialValue throws, and the catch then returns only the fields
                            // built before it.
                            dicExportInfo[type] = dicSpecialValue[type];
                            break;
                        case ExportEnum.DfType.Remark:
                            dicExportInfo[type] = dicSpecialValue[type];
                            break;
                        case ExportEnum.DfType.Creator:
                            dicExportInfo[type] = dicSpecialValue[type];
                            break;
                        //按配置中的单位转换时间
                        case ExportEnum.DfType.StartTime:
                            dicExportInfo[type] = this.GetAbsTimeStr(type, dicUnit, cycleData.StartATime);
                            break;
                        case ExportEnum.DfType.EndTime:
                            dicExportInfo[type] = (this.GetAbsTimeStr(type, dicUnit, cycleData.EndATime));
                            break;
                        //从工序中获取
                        case ExportEnum.DfType.BatteryMass:
                            dicExportInfo[type] = dicSpecialValue[type];
                            break;
                        case ExportEnum.DfType.BatteryMassUnit:
                            dicExportInfo[type] = dicSpecialValue[type];
                            break;
                        case ExportEnum.DfType.dc_cap_decay_rate:
                            // The current DCap is divided by the base capacity passed in by the
                            // caller, scaled by 10000 in GetDChgCapDecayRate.
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetDChgCapDecayRate(cycleData, dCycleBase));
                            break;

                        case ExportEnum.DfType.UploadTime:
                            dicExportInfo[type] = this.GetAbsTimeStr(type, dicUnit, DateTime.Now);
                            break;
                        case ExportEnum.DfType.DataUploadTag:
                            // The result is "1" when this cycle ID equals the cycle-layer part of
                            // the stored tag string, and "0" otherwise.
                            dicExportInfo[type] = this.GetDataUploadTag(type, ExportEnum.ExportDataType.CycleLayer, dicSpecialValue, cycleData.CycleID);
                            break;
                        case ExportEnum.DfType.CchgCapFadingRate:
                            // Each fading rate is current over first, times 10000. A first-cycle
                            // CCap of 2.0 and a current CCap of 1.8 give 9000. A zero first value
                            // gives 0.
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetFadingRate(firstCycle.CCap, cycleData.CCap));//测试（第n次循环的充电容量/第一次循环的充电容量）
                            break;
                        case ExportEnum.DfType.DchgCapFadingRate:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetFadingRate(firstCycle.DCap, cycleData.DCap));//测试（第n次循环的放电容量/第一次循环的放电容量）
                            break;
                        case ExportEnum.DfType.CchgEngFadingRate:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetFadingRate(firstCycle.CEng, cycleData.CEng));//测试（第n次循环的充电能量/第一次循环的充电能量）
                            break;
                        case ExportEnum.DfType.DchgEngFadingRate:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetFadingRate(firstCycle.DEng, cycleData.DEng));//测试（第n次循环的放电能量/第一次循环的放电能量）
                            break;
                        case ExportEnum.DfType.CchgMultCapFadingRate:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetFadingRate(step.MultCap, cycleData.CCap));//（第n次循环的充电容量/多重工步给定容量）
                            break;
                        case ExportEnum.DfType.DchgMultCapFadingRate:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetFadingRate(step.MultCap, cycleData.DCap));//（第n次循环的放电容量/多重工步给定容量） 
                            break;
                        case ExportEnum.DfType.ChgDchgEff:
                            // The arguments are swapped compared with the fading cases, so this is
                            // DCap divided by CCap of the same cycle, times 10000.
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetFadingRate(cycleData.CCap, cycleData.DCap));//（第n次循环的放电容量/第n次循环的充电容量）
                            break;
                        case ExportEnum.DfType.MutatRate://突变率 (第n次循环的放电容量-第n-1次循环的放电容量)/第n次循环的放电容量
                            // lastCycle supplies the previous discharge capacity. The result is
                            // the change divided by the current DCap, scaled by 10000.
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, GetMutatRate(lastCycle.DCap, cycleData.DCap));
                            break;
                        case ExportEnum.DfType.CVPercent:
                            // This is the CV capacity over the cycle's charge capacity, times
                            // 10000. The channel's voltage range is passed in so the CV portion
                            // can be found.
                            double CVCap = GetFadingRate(cycleData.CCap, cycleData.GetCVCap(step, ndc, VoltRange: (double)chlTestInfo.VoltRange));
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, CVCap);
                            break;
                        case ExportEnum.DfType.ChgSpecCap:
                            dicExportInfo[type] = (GetValue(type, dciRadio, dicUnit, GetSpecCapEng(step, cycleData.CCap, Common.Unit.UnitIndex.比容量_毫安时每克)));//比容量
                            break;
                        case ExportEnum.DfType.DchgSpecCap:
                            dicExportInfo[type] = (GetValue(type, dciRadio, dicUnit, GetSpecCapEng(step, cycleData.DCap, Common.Unit.UnitIndex.比容量_毫安时每克)));//比容量
                            break;
                        case ExportEnum.DfType.ChgSpecEng:
                            dicExportInfo[type] = (GetValue(type, dciRadio, dicUnit, GetSpecCapEng(step, cycleData.CEng, Common.Unit.UnitIndex.比能量_瓦时每千克)));//比能量（Wh/kg）
                            break;
                        case ExportEnum.DfType.DchgSpecEng:
                            dicExportInfo[type] = (GetValue(type, dciRadio, dicUnit, GetSpecCapEng(step, cycleData.DEng, Common.Unit.UnitIndex.比能量_瓦时每千克)));//比能量（Wh/kg）
                            break;

                        case ExportEnum.DfType.Supplier:
                            dicExportInfo[type] = Common.Resource.Resource.dalbenor;
                            break;
                        case ExportEnum.DfType.DevId:
                            dicExportInfo[type] = chlTestInfo.DevID.ToString();
                            break;

                        case ExportEnum.DfType.UnitID:
                            dicExportInfo[type] = chlTestInfo.UnitIDDisplay.ToString();
                            break;
                        case ExportEnum.DfType.Channel_Code:
                            dicExportInfo[type] = chlTestInfo.ChlIDDisplay.ToString();
                            break;
                        case ExportEnum.DfType.Test_ID:
                            dicExportInfo[type] = chlTestInfo.TestID.ToString();
                            break;
                        case ExportEnum.DfType.CC_proportion:
                            // This is the constant-current total capacity over CCap, times 10000,
                            // while CC_capacity below writes the raw total.
                            double CC_proportion = GetFadingRate(cycleData.CCap, cycleData.CC_TotalCap);
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, CC_proportion);
                            break;
                        case ExportEnum.DfType.CC_capacity:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.CC_TotalCap);
                            break;
                        case ExportEnum.DfType.Total_charge_time:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.ChgTime);
                            break;
                        case ExportEnum.DfType.Total_discharge_time:
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, cycleData.DChgTime);
                            break;
                        case ExportEnum.DfType.energy_efficiency:
                            double energy_efficiency = GetFadingRate(cycleData.CEng, cycleData.DEng);
                            dicExportInfo[type] = GetValue(type, dciRadio, dicUnit, energy_efficiency);
                            break;
                        case ExportEnum.DfType.Aux_tem_of_cycle_start:
                            // The start-temperature case uses the first record of the cycle and
                            // the end case uses the last. The voltage cases below read the same
                            // sequence IDs through the same helpers.
                            dicExportInfo[type] = GetAuxTemp(type, GetSingleAuxData(ndc, cycleData.StartSeqID, type), dciRadio, dicUnit);
                            break;
                        case ExportEnum.DfType.Aux_tem_of_cycle_end:
                            dicExportInfo[type] = GetAuxTemp(type, GetSingleAuxData(ndc, cycleData.EndSeqID, type), dciRadio, dicUnit);
                            break;
                        case ExportEnum.DfType.Aux_vol_of_cycle_start:
                            dicExportInfo[type] = GetAuxTemp(type, GetSingleAuxData(ndc, cycleData.StartSeqID, type), dciRadio, dicUnit);
                            break;
                        case ExportEnum.DfType.Aux_vol_of_cycle_end:
                            dicExportInfo[type] = GetAuxTemp(type, GetSingleAuxData(ndc, cycleData.EndSeqID, type), dciRadio, dicUnit);
                            break;

                        default:
                            // Type numbers from 10000 to 19998 are auxiliary statistics.
                            // GetAuxData derives the aux channel kind and statistic from the
                            // number itself.
                            if ((int)type >= 10000 && (int)type < 19999)
                            {
                                dicExportInfo[type] = GetAuxData(type, ListAuxData, dciRadio, dicUnit);
                            }
                            break;
                    }
                }

                return dicExportInfo;
            }
            catch (Exception ex)
            {
                // Logged, and the fields collected so far are returned. timeStamp keeps whatever
                // value it held when the exception occurred.
                LogFile.LogErr(ex.ToString());
                return dicExportInfo;
            }
        }
       
        string GetCycleDateTimeStr(ExportEnum.DfType t, Dictionary<ExportEnum.DfType, string> dciRadio,
            Dictionary<ExportEnum.DfType, Common.Unit.UnitIndex> dicUnit, double dValue)
        {
            // Seconds is the fallback unit, and String the fallback data type, when a field has no
            // configured entry.
            Common.Unit.UnitIndex u = Common.Unit.UnitIndex.基本_秒基本量纲;
            if(dicUnit.ContainsKey(t))
            {
                u = dicUnit[t];
            }


            ExportEnum.DataTypes tt = ExportEnum.DataTypes.String;
            if(m_DicCycleDataType.ContainsKey(t))
            {
                tt = m_DicCycleDataType[t];
            }

            // Only fields configured as DateTime treat dValue as milliseconds and format it as a
            // time. All others go through the ordinary numeric formatting.
            if(tt == ExportEnum.DataTypes.DateTime)
            {
                return MillisecondsToTimeStr(dValue, u);
            }
            else
            {
                return GetValue(t, dciRadio, dicUnit, dValue);
            }
        }

        /// <summary>
        /// 质量密度
        /// </summary>
        public string GetBatteryMass(Common.Step step)
        {
            // A null step yields an empty string, not "0".
            if (step == null) return "";

            double dResult = 0;
            // A mass that does not parse leaves dResult at 0, which is then formatted like a real
            // zero.
            Double.TryParse(step.BatteryMass, out dResult);

            //暂时只在工步中读取
            Common.Unit.UnitIndex u = Common.Step.GetBatteryMassUnit(step.RateTypee);
            // The display unit follows the step's rate type, so the same stored mass can render
            // differently for different rate types.
            return ToDisplayValueStr(dResult, u, "3", 1);
        }

        /// <summary>
        /// 质量密度单位
        /// </summary>
        string GetBatteryMassUnit(Common.Step step)
        {
            // A null step yields an empty unit string, matching GetBatteryMass.
            if (step == null) return "";

            Common.Unit.UnitIndex u = Common.Step.GetBatteryMassUnit(step.RateTypee);
            return Common.Unit.GetUnit(u);
        }

        /// <summary>
        /// 获取比能量、比容量
        /// </summary>
        public double GetSpecCapEng(string strCapEng, string strBatteryMass)
        {
            double dMass = 0d;
            double dCapEng = 0d;
            // Both strings are parsed leniently. Text that fails to parse becomes 0.
            Double.TryParse(strBatteryMass, out dMass);
            Double.TryParse(strCapEng, out dCapEng);
            // A zero or unparsable mass returns 0 instead of dividing by zero. For example, "1.2"
            // over "0.01" gives 120.
            if (Common.BTS.IsZero(dMass)) return 0;
            return dCapEng / (double)dMass;
        }

        /// <summary>
        /// 获取衰减率
        /// </summary>
        public double GetFadingRate(double dFirstData, double dCCap)
        { 
            // A base that IsZero treats as zero returns 0, so the first cycle of a test with no
            // capacity does not produce infinity.
            if (Common.BTS.IsZero(dFirstData)) return 0;
            // The ratio is scaled by 10000. A base of 4 and a value of 3 give 7500.
            return dCCap * 10000 / dFirstData;
        }

        /// <summary>
        /// 获取突变率
        /// (第n次循环的放电容量-第n-1次循环的放电容量)/第n次循环的放电容量
        /// </summary>        
        public double GetMutatRate(double dFirstData, double dCCap)
        {
            // Previous 2.0 and current 1.9 give -0.1 × 10000 / 1.9 ≈ -526.3. No change, or a zero
            // current value, returns 0.
            double dValue = dCCap - dFirstData;
            if (Common.BTS.IsZero(dValue) || Common.BTS.IsZero(dCCap)) return 0;
            return dValue * 10000 / dCCap;
        }

        /// <summary>
        /// 获取衰减率
        /// </summary>
        public double GetFadingRate(string strFirstData, double dCCap)
        {
            double dFirstData = 0;
            // This is the same calculation as the double overload. A base string that does not
            // parse is treated as 0, so the result is 0.
            Double.TryParse(strFirstData, out dFirstData);
            if (Common.BTS.IsZero(dFirstData)) return 0;
            return dCCap * 10000 / dFirstData;
        }

        /// <summary>
        /// 获取时间
        /// </summary>
        public string GetAbsTimeStr(ExportEnum.DfType t, Dictionary<ExportEnum.DfType, Common.Unit.UnitIndex> dicUnit, DateTime dt)
        {
            // Absolute times default to the seconds unit when the field has no configured unit.
            Common.Unit.UnitIndex u = Common.Unit.UnitIndex.基本_秒基本量纲;
            if(dicUnit.ContainsKey(t))
            {
                u = dicUnit[t];
            }
            return ToAbsTimeStr(dt, u);
        }

        /// <summary>
        /// 获取数据上传标志
        /// </summary>
        public string GetDataUploadTag(ExportEnum.DfType t, ExportEnum.ExportDataType dataType, Dictionary<ExportEnum.DfType, string> dicSpecialValue, uint nSeqID)
        {
            int nResult = 0;
            try
            {
                // Without a stored tag for this field, the flag is "0".
                if (dicSpecialValue == null || !dicSpecialValue.ContainsKey(t))
                {
                    return nResult.ToString();
                }
                // The tag is expected as three '-'-separated sequence IDs. Empty pieces are
                // dropped, so "120--5600" yields two items and returns "0".
                var listItem = dicSpecialValue[t].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (listItem == null || listItem.Count < 3)
                {
                    return nResult.ToString();
                }

                string strValue = string.Empty;
                //上一次的导出集合：0：循环层最后一个SeqID ； 1：工步层最后一个SeqID ；2：记录层SeqID
                //---------不能改变DataUploadTagStr格式
                switch (dataType)
                {
                    // Index 0 serves the cycle layer, 1 the step layer and 2 the record layer. For
                    // "120-340-5600", cycle layer and nSeqID 120 give "1".
                    case ExportEnum.ExportDataType.CycleLayer:

                        strValue = listItem[0]; break;
                    case ExportEnum.ExportDataType.StepLayer:
                        strValue = listItem[1]; break;
                    case ExportEnum.ExportDataType.RecordLayer:
                        strValue = listItem[2]; break;
                }

                uint nTemp;
                // Text that does not parse, and a data type matched by no case, both leave nTemp
                // at 0. In that case only nSeqID 0 would produce "1".
                UInt32.TryParse(strValue, out nTemp);

                if (nTemp == nSeqID)//判断是否最后一个seq
                {
                    nResult = 1;
                }

                return nResult.ToString();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return nResult.ToString();
            }
        }

        /// <summary>
        /// 获得辅助通道数据
        /// </summary>
        public string GetAuxData(ExportEnum.DfType t, List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dciRadio, Dictionary<ExportEnum.DfType, Common.Unit.UnitIndex> dicUnit)
        {
            string strValue = string.Empty;
            try
            {
                // With no auxiliary data, every aux field is exported as an empty string.
                if (ListAuxData.Count <= 0)
                {
                    return strValue;
                }

                // Each block of 50 type numbers maps to one aux kind, starting at 1. For example,
                // type 10053 gives (53 / 50) + 1 = 2.
                ExportEnum.AuxDataType auxDataType = (ExportEnum.AuxDataType)(((int)t - 10000) / 50 + 1);
                int nIndex = ListAuxData.FindIndex(p => p.AuxDataT == auxDataType);
                if (nIndex == -1)
                {
                    return strValue;
                }

                // The statistic comes from the offset within the block, reduced modulo 4. For type
                // 10053 that is 53 % 50 % 4 = 3.
                ExportEnum.AuxDataCalcType auxDataCalcType = (ExportEnum.AuxDataCalcType)(((int)t - 10000) % 50 % 4);
                switch (auxDataCalcType)
                {
                    case ExportEnum.AuxDataCalcType.Max:
                        // Max and Min read the first stored element for that statistic. Avg
                        // averages every stored element of its list.
                        strValue = GetValue(t, dciRadio, dicUnit, ListAuxData[nIndex].DicCalcAuxData[auxDataCalcType][0]);
                        break;
                    case ExportEnum.AuxDataCalcType.Min:
                        strValue = GetValue(t, dciRadio, dicUnit, ListAuxData[nIndex].DicCalcAuxData[auxDataCalcType][0]);
                        break;
                    case ExportEnum.AuxDataCalcType.Avg:
                        strValue = GetValue(t, dciRadio, dicUnit, ListAuxData[nIndex].DicCalcAuxData[auxDataCalcType].Average());
                        break;
                    case ExportEnum.AuxDataCalcType.Diff:
                        // The spread is the first Max entry minus the first Min entry, so it needs
                        // both lists to be present and non-empty.
                        double dMaxminDiff = ListAuxData[nIndex].DicCalcAuxData[ExportEnum.AuxDataCalcType.Max][0] - ListAuxData[nIndex].DicCalcAuxData[ExportEnum.AuxDataCalcType.Min][0];

                        strValue = GetValue(t, dciRadio, dicUnit, dMaxminDiff);
                        break;
                }

                return strValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strValue;
            }
        }

        /// <summary>
        /// 获取DC容量衰减率
        /// </summary>
        public double GetDChgCapDecayRate(Common.Nda.Curve.CycleParam cycleData, double dCycleBase)
        {
            // A zero base capacity returns 0 instead of dividing by zero.
            if (Common.BTS.IsZero(dCycleBase)) return 0;

            // The cycle's discharge capacity over the base, times 10000. A DCap of 1.35 against a
            // base of 1.5 gives 9000.
            return (cycleData.DCap * 10000) / dCycleBase;
        }
        #endregion
    }
}
