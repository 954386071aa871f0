/*
 * Builds one Log row from a channel record in three output shapes: a typed value list, a TDengine
 * value text, or a string-keyed dictionary for the web interface upload. Each builder starts from
 * the column-to-text dictionary that GetDicValueLogData or GetDicLogData returns, and converts
 * values by m_DicLogDataType; a column with no entry in that map is treated as String.
 * GetLogItemDataTDengine wraps each row text in parentheses and adds it to a caller's list.
 * ExportLogDataTDengine later pairs that list with an insert header, runs the table check and
 * queues it through AddUploadSqlTDengine. GetObjectDicData merges two dictionaries into an
 * ExpandoObject. Every method catches and logs its own exceptions instead of throwing.
 */
using Common;
using Common.Ndc;
using MongoDB.Bson;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Text;

namespace DravoTor
{
    public partial class DataProcess
    {
        #region 重载方法
        /// <summary>
        /// 获得Log数据表需要的数据内容
        /// </summary>
        /// <param name="chlTestData">通道测试数据</param>
        /// <param name="step">工步数据</param>
        /// <param name="file">定义文件</param>
        /// <param name="logItem">记录数据</param>
        /// <param name="strBarcode">电芯码</param>
        /// <param name="strStartTime">开始时间</param>
        /// <param name="strEndTime">结束时间</param>
        /// <param name="dicSpecialValue">特殊值</param>
        /// <returns>Log数据值的List</returns>
        public List<object> GetLogDataArray(
            ChlTestData chlTestData,
            Step step,
            Common.Nda.IBTSFile file,
            Common.Ndc.LogData logItem,
            string strBarcode,
            string strStartTime,
            string strEndTime,
            Dictionary<ExportEnum.Log, string> dicSpecialValue
            )
        {
            // The same list is returned on every path, so an empty list means either no data for
            // the record or a failure while converting it.
            List<object> listMysqlData = new List<object>();
            try
            {
                long lIndex;
                // lIndex is not used by this builder; only the TDengine text puts it in front of
                // the values.
                Dictionary<ExportEnum.Log, string> dicLog = GetDicValueLogData(
                    chlTestData,
                    step,
                    file,
                    logItem,
                    strBarcode,
                    strStartTime,
                    strEndTime,
                    dicSpecialValue,
                    out lIndex);

                // A record that yields no columns gives an empty list, the same result as a
                // failure.
                if (dicLog == null || dicLog.Count <= 0)
                {
                    return listMysqlData;
                }

                // With no type map, every value stays a string and keeps the dictionary's order.
                if (m_DicLogDataType == null || m_DicLogDataType.Count <= 0)
                {
                    listMysqlData.AddRange(dicLog.Values);
                }
                else
                {
                    foreach (var kvp in dicLog)
                    {
                        // A column missing from the type map falls back to String and passes
                        // through unchanged.
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (m_DicLogDataType.ContainsKey(kvp.Key))
                        {
                            dataType = m_DicLogDataType[kvp.Key];
                        }

                        if (dataType == ExportEnum.DataTypes.String)
                        {
                            listMysqlData.Add(kvp.Value);
                        }
                        else if (dataType == ExportEnum.DataTypes.DateTime)
                        {
                            // Parsed with the current culture; a value that does not parse throws,
                            // the whole row is dropped and an empty list is returned from the
                            // catch.
                            DateTime dtLog = DateTime.Parse(kvp.Value);
                            listMysqlData.Add(dtLog);
                        }
                        else
                        {
                            // A blank value in a non-text, non-date column becomes the boxed int
                            // 0, not a value of the column's mapped type.
                            if (string.IsNullOrWhiteSpace(kvp.Value))
                            {
                                listMysqlData.Add(0);
                                continue;
                            }

                            // The converter is looked up for whatever CLR type
                            // ExportEnum.ToSqlServerDTType returns for the column's data type, and
                            // ConvertFrom turns the text into that type.
                            Type logType = ExportEnum.ToSqlServerDTType(dataType);
                            System.ComponentModel.TypeConverter capTC = System.ComponentModel.TypeDescriptor.GetConverter(logType);
                            // The value is added only when that converter accepts string input.
                            if (capTC.CanConvertFrom(kvp.Value.GetType()))
                            {
                                listMysqlData.Add(capTC.ConvertFrom(kvp.Value));
                            }
                        }
                    }
                }
                return listMysqlData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Clearing keeps a half-built row from reaching the caller; the catch always
                // returns an empty list.
                listMysqlData.Clear();
                return listMysqlData;
            }
        }

        /// <summary>
        /// 将Log表数据加入上传队列
        /// </summary>
        /// <param name="strTableName">表名</param>
        /// <param name="listMysqlData">要插入Log表的数据</param>
        /// <param name="logDataInfo">上传数据类型及脚本</param>
        /// <param name="item">通道数据</param>
        private void ExportLogDataTDengine(string strTableName, List<string> listMysqlData, ExportDataInfo logDataInfo, ChlTestData item)
        {
            // The steps run in order: build the header text, check the Log table with the
            // auto-create setting, then queue. An exception in either of the first two steps is
            // logged and nothing is queued.
            try
            {
                //获取插入数据需要的SQL语句
                string strSql = GetSqlStrHeadTDengine(
                    m_DicLogExport,
                    strTableName,
                    _sysConfig.ExportSql.LogTableName,
                    item,
                    null,
                    null
                    );

                //检测Log表是否已经创建
                CheckSqlTableTDengine(
                    m_DicLogExport,
                    m_DicLogDataType,
                    _sysConfig.ExportSql.LogTableName,
                    _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl],
                    ExportEnum.ExportDataType.Log,
                    _sysConfig.ExportSql.AutoCreateTable
                    );

                //将插入语句加入上传队列
                List<Tuple<ExportDataInfo, string, List<string>>> listOutPutSql = new();
                // The queued entry holds the result of logDataInfo.Clone() and the caller's
                // listMysqlData instance itself, so the caller should not clear or reuse that list
                // afterwards.
                listOutPutSql.Add(new Tuple<ExportDataInfo, string, List<string>>(logDataInfo.Clone(), strSql, listMysqlData));
                AddUploadSqlTDengine(listOutPutSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获得Log数据
        /// </summary>
        /// <param name="chlTestData">测试通道数据</param>
        /// <param name="nTestID">测试id</param>
        /// <param name="step">工步数据</param>
        /// <param name="file">定义文件</param>
        /// <param name="logItem">记录数据</param>
        /// <param name="strBarcode">电芯码</param>
        /// <param name="strStartTime">开始时间</param>
        /// <param name="strEndTime">结束时间</param>
        /// <param name="nIndex">循环号</param>
        /// <param name="dicSpecialValue">字典</param>
        /// <param name="listTDengineData">要写入Log数据表的数据</param>
        private void GetLogItemDataTDengine(
            ChlTestData chlTestData,
            uint nTestID,
            Step step,
            Common.Nda.IBTSFile file,
            Common.Ndc.LogData logItem,
            string strBarcode,
            string strStartTime,
            string strEndTime,
            uint nIndex,
            Dictionary<ExportEnum.Log, string> dicSpecialValue,
            List<string> listTDengineData
            )
        {
            try
            {
                // A row whose values are 12,'A' is added as "(12,'A') ", with a closing
                // parenthesis and a trailing space.
                StringBuilder strbInsert = new StringBuilder("(");
                string strLogData = GetLogDataTDengine(
                    chlTestData,
                    step,
                    file,
                    logItem,
                    strBarcode,
                    strStartTime,
                    strEndTime,
                    dicSpecialValue,
                    nTestID,
                    nIndex);

                // An empty text, from no data or from a failure in GetLogDataTDengine, adds no row
                // to the list.
                if (string.IsNullOrWhiteSpace(strLogData))
                {
                    return;
                }

                strbInsert.Append(strLogData);
                strbInsert.Append(") ");
                listTDengineData.Add(strbInsert.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获得Log表需要的SQL语句
        /// </summary>
        /// <param name="chlTestData">通道测试数据</param>
        /// <param name="step">工步数据</param>
        /// <param name="file">定义文件</param>
        /// <param name="logItem">记录数据</param>
        /// <param name="strBarcode">电芯码</param>
        /// <param name="strStartTime">开始时间</param>
        /// <param name="strEndTime">结束时间</param>
        /// <param name="dicSpecialValue">特殊值</param>
        /// <param name="nTestID">测试ID</param>
        /// <param name="nIndex">循环号</param>
        /// <returns></returns>
        public string GetLogDataTDengine(
            ChlTestData chlTestData,
            Step step,
            Common.Nda.IBTSFile file,
            Common.Ndc.LogData logItem,
            string strBarcode,
            string strStartTime,
            string strEndTime,
            Dictionary<ExportEnum.Log, string> dicSpecialValue,
            uint nTestID,
            uint nIndex)
        {
            // Stays empty unless one of the two branches below finishes, so the catch also returns
            // an empty string.
            string strLogTDengine = string.Empty;
            try
            {
                long lIndex;
                Dictionary<ExportEnum.Log, string> dicLog = GetDicValueLogData(
                    chlTestData,
                    step,
                    file,
                    logItem,
                    strBarcode,
                    strStartTime,
                    strEndTime,
                    dicSpecialValue,
                    out lIndex);

                if (dicLog == null || dicLog.Count <= 0)
                {
                    return strLogTDengine;
                }

                // Chl and PC_name are left out of the values; Remove on a key that is not present
                // does nothing.
                dicLog.Remove(ExportEnum.Log.Chl);
                dicLog.Remove(ExportEnum.Log.PC_name);
                if (m_DicLogDataType == null || m_DicLogDataType.Count <= 0)
                {
                    // Untyped path: every value is quoted and inner single quotes are doubled, and
                    // a null value joins as empty text. For lIndex 5 and values "a" and "b'c", the
                    // result is 5,'a','b''c'.
                    strLogTDengine = string.Format("{0},'{1}'", lIndex, string.Join("','", dicLog.Values.Select(v => v?.Replace("'", "''")).ToList()));
                }
                else
                {
                    List<string> listSql = new();
                    //时间
                    listSql.Add(lIndex.ToString());
                    // Typed path example: lIndex 1700, Step "CC" as String and Volt "3.6" as a
                    // numeric type give 1700,'CC',3.6.
                    foreach (var kvp in dicLog)
                    {
                        if (kvp.Key == ExportEnum.Log.Chl)
                        {
                            continue;
                        }

                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (m_DicLogDataType.ContainsKey(kvp.Key))
                        {
                            dataType = m_DicLogDataType[kvp.Key];
                        }

                        if (dataType == ExportEnum.DataTypes.String)
                        {
                            string strValue = kvp.Value.Replace("'", "''");
                            listSql.Add("'" + strValue + "'");
                        }
                        else if (dataType == ExportEnum.DataTypes.DateTime)
                        {
                            // Date values are quoted as given and not parsed, unlike in
                            // GetLogDataArray, so the text reaches the SQL unchanged.
                            listSql.Add("'" + kvp.Value?.Replace("'", "''") + "'");
                        }
                        else
                        {
                            // A blank numeric value is written as the literal 0.
                            if (string.IsNullOrWhiteSpace(kvp.Value))
                            {
                                listSql.Add("0");
                                continue;
                            }
                            // Numeric values are inserted as raw text without quotes; text that
                            // is not a number is quoted as the string columns are.
                            listSql.Add(IsSqlNumber(kvp.Value) ? kvp.Value : "'" + kvp.Value.Replace("'", "''") + "'");
                        }
                    }
                    // The values are joined with commas and no spaces; the caller adds the
                    // surrounding parentheses.
                    strLogTDengine = string.Join(",", listSql);
                }
                return strLogTDengine;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strLogTDengine;
            }
        }

        /// <summary>
        /// 上传Log数据库数据给Web
        /// </summary>
        /// <param name="listWeb">要写入Log数据表的数据</param>
        /// <param name="logDataInfo">上传信息定义</param>
        private void ExportLogDataInterfaceUpload(List<Dictionary<string, object>> listWeb, ExportDataInfo logDataInfo)
        {
            try
            {
                // An empty batch queues nothing.
                if (listWeb.Count <= 0)
                {
                    return;
                }

                //将插入语句加入上传队列
                List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> listOutPutSql = new();
                // The queue entry holds the cloned info and the caller's listWeb instance.
                listOutPutSql.Add(new Tuple<ExportDataInfo, List<Dictionary<string, object>>>(logDataInfo.Clone(), listWeb));
                AddUploadInterface(listOutPutSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获得Log数据准备上传
        /// </summary>
        /// <param name="chlTestData">测试通道数据</param>
        /// <param name="nTestID">测试id</param>
        /// <param name="step">工步数据</param>
        /// <param name="file">定义文件</param>
        /// <param name="logItem">记录数据</param>
        /// <param name="strBarcode">电芯码</param>
        /// <param name="strStartTime">开始时间</param>
        /// <param name="strEndTime">结束时间</param>
        /// <param name="nIndex">循环号</param>
        /// <param name="dicSpecialValue">字典</param>
        /// <param name="listWeb">要上传Web的数据</param>
        private void GetLogItemDataInterfaceUpload(
            ChlTestData chlTestData,
            uint nTestID,
            Step step,
            Common.Nda.IBTSFile file,
            Common.Ndc.LogData logItem,
            string strBarcode,
            string strStartTime,
            string strEndTime,
            uint nIndex,
            Dictionary<ExportEnum.Log, string> dicSpecialValue,
            List<Dictionary<string, object>> listWeb)
        {
            try
            {
                // GetDicLogData gives the record keyed by column title; a null or empty result
                // adds nothing to listWeb.
                Dictionary<string, object> dicLog = GetDicLogData(
                    chlTestData,
                    step,
                    file,
                    logItem,
                    strBarcode,
                    strStartTime,
                    strEndTime,
                    dicSpecialValue);

                if (dicLog != null && dicLog.Count > 0)
                {
                    listWeb.Add(dicLog);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获得数据类型
        /// </summary>
        /// <param name="dicClass">字典</param>
        /// <param name="obj">创建的类型</param>
        /// <returns></returns>
        public static bool GetDynamicClass(Dictionary<string, object> dicClass, out object obj)
        {
            // The out value is set before the try, so obj is defined on every return; after an
            // exception it can be a partly filled ExpandoObject while the method returns false.
            obj = null;
            try
            {
                // 创建一个动态类型对象
                obj = new ExpandoObject();

                // ExpandoObject implements this collection interface, so the cast succeeds, and
                // each pair added through it becomes a member of the dynamic object.
                if (obj is not ICollection<KeyValuePair<string, object>> dic)
                {
                    return false;
                }

                // A null dicClass throws here; the exception is logged and the method returns
                // false.
                foreach (var item in dicClass)
                {
                    dic.Add(new KeyValuePair<string, object>(item.Key, item.Value));
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获得匿名类
        /// </summary>
        /// <param name="dicHead">匿名类字典1</param>
        /// <param name="dicData">匿名类字典2</param>
        /// <returns>匿名类</returns>
        public object GetObjectDicData(Dictionary<string, object> dicHead, Dictionary<string, object> dicData)
        {
            try
            {
                // dicData is copied after dicHead, so a key found in both takes dicData's value.
                // Head {Chl:"1-1-1"} and data {Chl:"x", V:3} give Chl "x" and V 3.
                Dictionary<string, object> kk = new();
                foreach (var item in dicHead)
                {
                    kk[item.Key] = item.Value;
                }

                foreach (var item in dicData)
                {
                    kk[item.Key] = item.Value;
                }

                // kk is never null here; the check only separates an empty merge from a filled
                // one.
                if (kk != null && kk.Count > 0)
                {
                    object obj = null;
                    if (!GetDynamicClass(kk, out obj))
                    {
                        SendTip(Common.Log.Leaver.error, Common.Resource.Resource.GetObjectDicData1null);
                        // When the dynamic object cannot be built, the caller gets null.
                        return null;
                    }
                    return obj;
                }
                SendTip(Common.Log.Leaver.error, Common.Resource.Resource.GetObjectDicData2null);
                // Two empty inputs give the empty dictionary after the tip, not null.
                return kk;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }
        #endregion
    }
}
