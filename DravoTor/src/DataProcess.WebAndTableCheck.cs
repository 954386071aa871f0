/*
 * Verifies, before export runs, that every configured export target is reachable and shaped as
 * expected. It checks the web service endpoint of each data category set to interface upload, and
 * confirms that the configured MySQL database exists. It also checks that a target table exists,
 * carries the required primary key columns and holds a column for every exported field, and can
 * optionally create a missing table or add missing columns. All checks read connection and
 * category settings from _sysConfig.ExportSql and report progress or errors through SendTip. Each
 * returns a bool, and an exception is logged and turned into false. Web service helpers are cached
 * in _dicWebSrv across calls, and CheckSqlTable hands on to GetQueryColumn, which runs its DDL
 * through ExecuteSql.
 */
using Common;
using Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// WebService检查
        /// </summary>
        /// <returns></returns>
        public bool CheckWebService()
        {
            try
            {
                // _dicWebSrv lives across calls and is keyed by the int value of
                // ExportEnum.ExportDataType. A helper built here is reused on the next call while
                // the configured URL still matches it. The dictionary itself is created lazily on
                // first use.
                if (_dicWebSrv == null)
                {
                    _dicWebSrv = new Dictionary<int, WebServiceHelper>();
                }
                // This guard repeats every per-category condition tested below. When no category
                // has both its Has flag set and its export type equal to InterfaceUpload, there is
                // nothing to check, and the method succeeds without sending any tip.
                if (!(
                    (_sysConfig.ExportSql.HasChlStatus && _sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.InterfaceUpload)
                    || (_sysConfig.ExportSql.HasStepSet && _sysConfig.ExportSql.StepSetExportType == ExportEnum.ExportType.InterfaceUpload)
                    || (_sysConfig.ExportSql.HasCycle && _sysConfig.ExportSql.CycleExportType == ExportEnum.ExportType.InterfaceUpload)
                    || (_sysConfig.ExportSql.HasStep && _sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.InterfaceUpload)
                    || (_sysConfig.ExportSql.HasRecord && _sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.InterfaceUpload)
                    || (_sysConfig.ExportSql.HasDevInfo && _sysConfig.ExportSql.DevInfoExportType == ExportEnum.ExportType.InterfaceUpload)
                    || (_sysConfig.ExportSql.HasLog && _sysConfig.ExportSql.LogExportType == ExportEnum.ExportType.InterfaceUpload)
                ))
                {
                    return true;
                }
                // The start tip goes out only when at least one category will be checked. The
                // completion tip near the end goes out only if every enabled category passes.
                SendTip(Resource.Webservicecheck);
                // Each enabled category takes the same path. A blank URL is rejected. A cached
                // helper is reused if its address still matches the configuration. Otherwise a new
                // helper is built from the URL, method name and Webserver flag, and
                // CheckWebServiceUrl is run on it. Categories are checked in the order ChlStatus,
                // DevInfo, StepSet, Cycle, Step, Record, Log, and the first failure returns false,
                // so later categories are not checked on that call.
                if (_sysConfig.ExportSql.HasChlStatus && _sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    // A blank or whitespace-only URL fails before the dictionary is touched, so
                    // any helper cached for this category on an earlier call stays in place.
                    if (string.IsNullOrWhiteSpace(_sysConfig.ExportSql.ChlStatusUrl))
                    {
                        SendTip(Leaver.Error, Resource.CSurlinvalid);
                        return false;
                    }
                    if (_dicWebSrv.ContainsKey((int)ExportEnum.ExportDataType.ChlStatus))
                    {
                        WebServiceHelper webService = _dicWebSrv[(int)ExportEnum.ExportDataType.ChlStatus];
                        // How the cached address is compared depends on the helper kind. For a Web
                        // API helper, only its Url is compared with the configured URL.
                        if (webService.IsWebApi)
                        {
                            // The cached helper is replaced and rechecked only when the URL
                            // differs. When it matches, the existing helper is kept and no new
                            // check call is made for this category.
                            if (!webService.Url.Equals(_sysConfig.ExportSql.ChlStatusUrl))
                            {
                                // The new helper is stored in the dictionary before it is checked,
                                // so the cached entry and the checked instance are the same
                                // object. A failed check ends the whole method with false.
                                _dicWebSrv[(int)ExportEnum.ExportDataType.ChlStatus] = new WebServiceHelper(_sysConfig.ExportSql.ChlStatusUrl, _sysConfig.ExportSql.ChlStatuMethodName, _sysConfig.ExportSql.bChlStatusWebserver);
                                string strErrorMsg = string.Empty;
                                // CheckWebServiceUrl reports its reason through the ref string,
                                // and that text becomes the error tip shown to the user.
                                if (!_dicWebSrv[(int)ExportEnum.ExportDataType.ChlStatus].CheckWebServiceUrl(ref strErrorMsg))
                                {
                                    SendTip(Leaver.Error, strErrorMsg);
                                    return false;
                                }
                            }
                        }
                        else if (!_sysConfig.ExportSql.ChlStatusUrl.Equals(webService.Url + webService.MethodName))
                        {
                            // For a non-Web API helper, the configured URL is compared with Url
                            // followed directly by MethodName. For example, Url "A" and MethodName
                            // "B" match a configured "AB", while any other string causes a rebuild
                            // and a new check.
                            _dicWebSrv[(int)ExportEnum.ExportDataType.ChlStatus] = new WebServiceHelper(_sysConfig.ExportSql.ChlStatusUrl, _sysConfig.ExportSql.ChlStatuMethodName, _sysConfig.ExportSql.bChlStatusWebserver);
                            string strErrorMsg = string.Empty;
                            if (!_dicWebSrv[(int)ExportEnum.ExportDataType.ChlStatus].CheckWebServiceUrl(ref strErrorMsg))
                            {
                                SendTip(Leaver.Error, strErrorMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // With no cached helper for this category, one is always built and
                        // checked. So the first call for each enabled category always runs
                        // CheckWebServiceUrl.
                        _dicWebSrv[(int)ExportEnum.ExportDataType.ChlStatus] = new WebServiceHelper(_sysConfig.ExportSql.ChlStatusUrl, _sysConfig.ExportSql.ChlStatuMethodName, _sysConfig.ExportSql.bChlStatusWebserver);
                        string strErrorMsg = string.Empty;
                        if (!_dicWebSrv[(int)ExportEnum.ExportDataType.ChlStatus].CheckWebServiceUrl(ref strErrorMsg))
                        {
                            SendTip(Leaver.Error, strErrorMsg);
                            return false;
                        }
                    }
                }

                // DevInfo is checked second, after ChlStatus, even though the guard above lists it
                // later. Its blank-URL case shows the same resource message as ChlStatus.
                if (_sysConfig.ExportSql.HasDevInfo && _sysConfig.ExportSql.DevInfoExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.ExportSql.DevInfoUrl))
                    {
                        SendTip(Leaver.Error, Resource.CSurlinvalid);
                        return false;
                    }
                    if (_dicWebSrv.ContainsKey((int)ExportEnum.ExportDataType.DevInfo))
                    {
                        WebServiceHelper webService = _dicWebSrv[(int)ExportEnum.ExportDataType.DevInfo];
                        if (webService.IsWebApi)
                        {
                            if (!webService.Url.Equals(_sysConfig.ExportSql.DevInfoUrl))
                            {
                                _dicWebSrv[(int)ExportEnum.ExportDataType.DevInfo] = new WebServiceHelper(_sysConfig.ExportSql.DevInfoUrl, _sysConfig.ExportSql.DevInfoMethodName, _sysConfig.ExportSql.bDevInfoWebserver);
                                string strErrorMsg = string.Empty;
                                if (!_dicWebSrv[(int)ExportEnum.ExportDataType.DevInfo].CheckWebServiceUrl(ref strErrorMsg))
                                {
                                    SendTip(Leaver.Error, strErrorMsg);
                                    return false;
                                }
                            }
                        }
                        else if (!_sysConfig.ExportSql.DevInfoUrl.Equals(webService.Url + webService.MethodName))
                        {
                            _dicWebSrv[(int)ExportEnum.ExportDataType.DevInfo] = new WebServiceHelper(_sysConfig.ExportSql.DevInfoUrl, _sysConfig.ExportSql.DevInfoMethodName, _sysConfig.ExportSql.bDevInfoWebserver);
                            string strErrorMsg = string.Empty;
                            if (!_dicWebSrv[(int)ExportEnum.ExportDataType.DevInfo].CheckWebServiceUrl(ref strErrorMsg))
                            {
                                SendTip(Leaver.Error, strErrorMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        _dicWebSrv[(int)ExportEnum.ExportDataType.DevInfo] = new WebServiceHelper(_sysConfig.ExportSql.DevInfoUrl, _sysConfig.ExportSql.DevInfoMethodName, _sysConfig.ExportSql.bDevInfoWebserver);
                        string strErrorMsg = string.Empty;
                        if (!_dicWebSrv[(int)ExportEnum.ExportDataType.DevInfo].CheckWebServiceUrl(ref strErrorMsg))
                        {
                            SendTip(Leaver.Error, strErrorMsg);
                            return false;
                        }
                    }
                }

                // StepSet follows the same pattern, keyed by ExportDataType.StepSet and using the
                // StepSet URL, method name and Webserver flag.
                if (_sysConfig.ExportSql.HasStepSet && _sysConfig.ExportSql.StepSetExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.ExportSql.StepSetUrl))
                    {
                        SendTip(Leaver.Error, Resource.Stepurlinvalid);
                        return false;
                    }
                    if (_dicWebSrv.ContainsKey((int)ExportEnum.ExportDataType.StepSet))
                    {
                        WebServiceHelper webService = _dicWebSrv[(int)ExportEnum.ExportDataType.StepSet];
                        if (webService.IsWebApi)
                        {
                            if (!webService.Url.Equals(_sysConfig.ExportSql.StepSetUrl))
                            {
                                _dicWebSrv[(int)ExportEnum.ExportDataType.StepSet] = new WebServiceHelper(_sysConfig.ExportSql.StepSetUrl, _sysConfig.ExportSql.StepSetMethodName, _sysConfig.ExportSql.bStepSetWebserver);
                                string strErrorMsg = string.Empty;
                                if (!_dicWebSrv[(int)ExportEnum.ExportDataType.StepSet].CheckWebServiceUrl(ref strErrorMsg))
                                {
                                    SendTip(Leaver.Error, strErrorMsg);
                                    return false;
                                }
                            }
                        }
                        else if (!_sysConfig.ExportSql.StepSetUrl.Equals(webService.Url + webService.MethodName))
                        {
                            _dicWebSrv[(int)ExportEnum.ExportDataType.StepSet] = new WebServiceHelper(_sysConfig.ExportSql.StepSetUrl, _sysConfig.ExportSql.StepSetMethodName, _sysConfig.ExportSql.bStepSetWebserver);
                            string strErrorMsg = string.Empty;
                            if (!_dicWebSrv[(int)ExportEnum.ExportDataType.StepSet].CheckWebServiceUrl(ref strErrorMsg))
                            {
                                SendTip(Leaver.Error, strErrorMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        _dicWebSrv[(int)ExportEnum.ExportDataType.StepSet] = new WebServiceHelper(_sysConfig.ExportSql.StepSetUrl, _sysConfig.ExportSql.StepSetMethodName, _sysConfig.ExportSql.bStepSetWebserver);
                        string strErrorMsg = string.Empty;
                        if (!_dicWebSrv[(int)ExportEnum.ExportDataType.StepSet].CheckWebServiceUrl(ref strErrorMsg))
                        {
                            SendTip(Leaver.Error, strErrorMsg);
                            return false;
                        }
                    }
                }
                // The Cycle settings are cached under the CycleLayer key. In the same way, Step
                // settings below use StepLayer and Record settings use RecordLayer, the same
                // ExportDataType values GetQueryColumn uses for these categories.
                if (_sysConfig.ExportSql.HasCycle && _sysConfig.ExportSql.CycleExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.ExportSql.CycleUrl))
                    {
                        SendTip(Leaver.Error, Resource.Cycleurlinvalid);
                        return false;
                    }
                    if (_dicWebSrv.ContainsKey((int)ExportEnum.ExportDataType.CycleLayer))
                    {
                        WebServiceHelper webService = _dicWebSrv[(int)ExportEnum.ExportDataType.CycleLayer];
                        if (webService.IsWebApi)
                        {
                            if (!webService.Url.Equals(_sysConfig.ExportSql.CycleUrl))
                            {
                                _dicWebSrv[(int)ExportEnum.ExportDataType.CycleLayer] = new WebServiceHelper(_sysConfig.ExportSql.CycleUrl, _sysConfig.ExportSql.CycleMethodName, _sysConfig.ExportSql.bCycleWebserver);
                                string strErrorMsg = string.Empty;
                                if (!_dicWebSrv[(int)ExportEnum.ExportDataType.CycleLayer].CheckWebServiceUrl(ref strErrorMsg))
                                {
                                    SendTip(Leaver.Error, strErrorMsg);
                                    return false;
                                }
                            }
                        }
                        else if (!_sysConfig.ExportSql.CycleUrl.Equals(webService.Url + webService.MethodName))
                        {
                            _dicWebSrv[(int)ExportEnum.ExportDataType.CycleLayer] = new WebServiceHelper(_sysConfig.ExportSql.CycleUrl, _sysConfig.ExportSql.CycleMethodName, _sysConfig.ExportSql.bCycleWebserver);
                            string strErrorMsg = string.Empty;
                            if (!_dicWebSrv[(int)ExportEnum.ExportDataType.CycleLayer].CheckWebServiceUrl(ref strErrorMsg))
                            {
                                SendTip(Leaver.Error, strErrorMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        _dicWebSrv[(int)ExportEnum.ExportDataType.CycleLayer] = new WebServiceHelper(_sysConfig.ExportSql.CycleUrl, _sysConfig.ExportSql.CycleMethodName, _sysConfig.ExportSql.bCycleWebserver);
                        string strErrorMsg = string.Empty;
                        if (!_dicWebSrv[(int)ExportEnum.ExportDataType.CycleLayer].CheckWebServiceUrl(ref strErrorMsg))
                        {
                            SendTip(Leaver.Error, strErrorMsg);
                            return false;
                        }
                    }
                }
                // The step-layer block checks the StepUrl setting, which is separate from
                // StepSetUrl checked earlier.
                if (_sysConfig.ExportSql.HasStep && _sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.ExportSql.StepUrl))
                    {
                        SendTip(Leaver.Error, Resource.Steplayerurlinvalid);
                        return false;
                    }
                    if (_dicWebSrv.ContainsKey((int)ExportEnum.ExportDataType.StepLayer))
                    {
                        WebServiceHelper webService = _dicWebSrv[(int)ExportEnum.ExportDataType.StepLayer];
                        if (webService.IsWebApi)
                        {
                            if (!webService.Url.Equals(_sysConfig.ExportSql.StepUrl))
                            {
                                _dicWebSrv[(int)ExportEnum.ExportDataType.StepLayer] = new WebServiceHelper(_sysConfig.ExportSql.StepUrl, _sysConfig.ExportSql.StepMethodName, _sysConfig.ExportSql.bStepWebserver);
                                string strErrorMsg = string.Empty;
                                if (!_dicWebSrv[(int)ExportEnum.ExportDataType.StepLayer].CheckWebServiceUrl(ref strErrorMsg))
                                {
                                    SendTip(Leaver.Error, strErrorMsg);
                                    return false;
                                }
                            }
                        }
                        else if (!_sysConfig.ExportSql.StepUrl.Equals(webService.Url + webService.MethodName))
                        {
                            _dicWebSrv[(int)ExportEnum.ExportDataType.StepLayer] = new WebServiceHelper(_sysConfig.ExportSql.StepUrl, _sysConfig.ExportSql.StepMethodName, _sysConfig.ExportSql.bStepWebserver);
                            string strErrorMsg = string.Empty;
                            if (!_dicWebSrv[(int)ExportEnum.ExportDataType.StepLayer].CheckWebServiceUrl(ref strErrorMsg))
                            {
                                SendTip(Leaver.Error, strErrorMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // In this branch the new StepLayer helper is stored and then checked with
                        // CheckWebServiceUrl.
                        _dicWebSrv[(int)ExportEnum.ExportDataType.StepLayer] = new WebServiceHelper(_sysConfig.ExportSql.StepUrl, _sysConfig.ExportSql.StepMethodName, _sysConfig.ExportSql.bStepWebserver);
                        string strErrorMsg = string.Empty;
                        if (!_dicWebSrv[(int)ExportEnum.ExportDataType.StepLayer].CheckWebServiceUrl(ref strErrorMsg))
                        {
                            SendTip(Leaver.Error, strErrorMsg);
                            return false;
                        }
                    }
                }
                // The record-layer block uses RecordUrl, RecordMethodName and bRecordWebserver
                // under the RecordLayer key.
                if (_sysConfig.ExportSql.HasRecord && _sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.ExportSql.RecordUrl))
                    {
                        SendTip(Leaver.Error, Resource.Recordurlinvalid);
                        return false;
                    }
                    if (_dicWebSrv.ContainsKey((int)ExportEnum.ExportDataType.RecordLayer))
                    {
                        WebServiceHelper webService = _dicWebSrv[(int)ExportEnum.ExportDataType.RecordLayer];
                        if (webService.IsWebApi)
                        {
                            if (!webService.Url.Equals(_sysConfig.ExportSql.RecordUrl))
                            {
                                _dicWebSrv[(int)ExportEnum.ExportDataType.RecordLayer] = new WebServiceHelper(_sysConfig.ExportSql.RecordUrl, _sysConfig.ExportSql.RecordMethodName, _sysConfig.ExportSql.bRecordWebserver);
                                string strErrorMsg = string.Empty;
                                if (!_dicWebSrv[(int)ExportEnum.ExportDataType.RecordLayer].CheckWebServiceUrl(ref strErrorMsg))
                                {
                                    SendTip(Leaver.Error, strErrorMsg);
                                    return false;
                                }
                            }
                        }
                        else if (!_sysConfig.ExportSql.RecordUrl.Equals(webService.Url + webService.MethodName))
                        {
                            _dicWebSrv[(int)ExportEnum.ExportDataType.RecordLayer] = new WebServiceHelper(_sysConfig.ExportSql.RecordUrl, _sysConfig.ExportSql.RecordMethodName, _sysConfig.ExportSql.bRecordWebserver);
                            string strErrorMsg = string.Empty;
                            if (!_dicWebSrv[(int)ExportEnum.ExportDataType.RecordLayer].CheckWebServiceUrl(ref strErrorMsg))
                            {
                                SendTip(Leaver.Error, strErrorMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        _dicWebSrv[(int)ExportEnum.ExportDataType.RecordLayer] = new WebServiceHelper(_sysConfig.ExportSql.RecordUrl, _sysConfig.ExportSql.RecordMethodName, _sysConfig.ExportSql.bRecordWebserver);
                        string strErrorMsg = string.Empty;
                        if (!_dicWebSrv[(int)ExportEnum.ExportDataType.RecordLayer].CheckWebServiceUrl(ref strErrorMsg))
                        {
                            SendTip(Leaver.Error, strErrorMsg);
                            return false;
                        }
                    }
                }

                // Log is checked last. Its blank-URL case shows the same resource message as
                // StepSet.
                if (_sysConfig.ExportSql.HasLog && _sysConfig.ExportSql.LogExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    if (string.IsNullOrWhiteSpace(_sysConfig.ExportSql.LogUrl))
                    {
                        SendTip(Leaver.Error, Resource.Stepurlinvalid);
                        return false;
                    }
                    if (_dicWebSrv.ContainsKey((int)ExportEnum.ExportDataType.Log))
                    {
                        WebServiceHelper webService = _dicWebSrv[(int)ExportEnum.ExportDataType.Log];
                        if (webService.IsWebApi)
                        {
                            if (!webService.Url.Equals(_sysConfig.ExportSql.LogUrl))
                            {
                                _dicWebSrv[(int)ExportEnum.ExportDataType.Log] = new WebServiceHelper(_sysConfig.ExportSql.LogUrl, _sysConfig.ExportSql.LogMethodName, _sysConfig.ExportSql.bLogWebserver);
                                string strErrorMsg = string.Empty;
                                if (!_dicWebSrv[(int)ExportEnum.ExportDataType.Log].CheckWebServiceUrl(ref strErrorMsg))
                                {
                                    SendTip(Leaver.Error, strErrorMsg);
                                    return false;
                                }
                            }
                        }
                        else if (!_sysConfig.ExportSql.LogUrl.Equals(webService.Url + webService.MethodName))
                        {
                            _dicWebSrv[(int)ExportEnum.ExportDataType.Log] = new WebServiceHelper(_sysConfig.ExportSql.LogUrl, _sysConfig.ExportSql.LogMethodName, _sysConfig.ExportSql.bLogWebserver);
                            string strErrorMsg = string.Empty;
                            if (!_dicWebSrv[(int)ExportEnum.ExportDataType.Log].CheckWebServiceUrl(ref strErrorMsg))
                            {
                                SendTip(Leaver.Error, strErrorMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        _dicWebSrv[(int)ExportEnum.ExportDataType.Log] = new WebServiceHelper(_sysConfig.ExportSql.LogUrl, _sysConfig.ExportSql.LogMethodName, _sysConfig.ExportSql.bLogWebserver);
                        string strErrorMsg = string.Empty;
                        if (!_dicWebSrv[(int)ExportEnum.ExportDataType.Log].CheckWebServiceUrl(ref strErrorMsg))
                        {
                            SendTip(Leaver.Error, strErrorMsg);
                            return false;
                        }
                    }
                }

                // Reaching this point means every enabled category either kept a matching cached
                // helper or passed its new check.
                SendTip(Resource.Webservicecomplete);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged in full and reported as failure without an error tip.
                // Helpers stored in _dicWebSrv before the exception stay there.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 数据库检查
        /// </summary>
        /// <returns></returns>
        public bool CheckSchemaName()
        {
            try
            {
                // Database existence is always checked through MySqlHelper with the configured
                // host, user, password, port, database name and character set, whatever SqlType is
                // configured.
                if (!MySqlHelper.DataBaseExists(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlCharacter))
                {
                    SendTip(Leaver.Error, Resource.Databasenotexist);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception is kept apart from a database that is simply missing. It is logged
                // in full and the user sees the abnormal-database tip instead of the not-exist
                // tip.
                LogFile.LogErr(ex.ToString());
                SendTip(Leaver.Error, Resource.Databaseabnormal);
                return false;
            }
        }

        /// <summary>
        /// 查询表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dicExport"></param>
        /// <param name="exportDataType"></param>
        /// <param name="strTableName"></param>
        /// <param name="strChl"></param>
        /// <returns></returns>
        public bool CheckSqlTable<T>(Dictionary<T, string> dicExport, Dictionary<T, ExportEnum.DataTypes> dicDataType, string strTableName, string strChl, ExportEnum.ExportDataType exportDataType, bool bAutoCreateTable = false)
        {
            try
            {
                // Both values go through EscapeSqlValue because they sit inside quoted literals.
                // The table name is lowercased first, so a configured name such as "ChlStatus" is
                // looked up as "chlstatus".
                string strQueryFormat = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", EscapeSqlValue(strTableName.ToLower()), EscapeSqlValue(_sysConfig.ExportSql.SqlName));
                // A null view is treated the same as a view with no rows: both mean the table was
                // not found.
                DataView resultView = MySqlHelper.Execute(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, strQueryFormat, "");
                // 没有查询到数据
                if (resultView == null || resultView.Count == 0)
                {
                    // Only with bAutoCreateTable set is a missing table created. Otherwise the
                    // method fails with a not-exist tip and skips the column check entirely.
                    if (bAutoCreateTable)
                    {
                        SendTip(Leaver.Prompt, string.Format(Resource1.Createtableauto, strTableName));
                        // The CREATE statement is built from the same export map, data types and
                        // category that the column check uses next. The full statement is written
                        // to the hit log before it runs.
                        string strCreateMysqlTable = ExportEnum.CreateDataBaseTable(dicExport, strTableName, dicDataType, exportDataType);
                        LogFile.LogHit(string.Format(Resource2.Createtableauto, strTableName, strCreateMysqlTable));
                        bool suc = false;
                        // Creation is tried up to 10 times. ExecuteSql returns -1 when it catches
                        // an exception, and any other result, including 0, counts as success. Each
                        // failure waits 100 ms, so giving up takes ten attempts and one second of
                        // sleeping in total.
                        for (int i = 0; i < 10; i++)
                        {
                            if (ExecuteSql(strCreateMysqlTable) != -1)
                            {
                                suc = true;
                                break;
                            }
                            Thread.Sleep(100);
                        }
                        if (!suc)
                        {
                            SendTip(Leaver.Error, string.Format(Resource1.Createtableautofail, strTableName));
                            return false;
                        }
                    }
                    else
                    {
                        SendTip(Leaver.Error, string.Format(Resource1.Tablenotexist, strTableName));
                        return false;
                    }
                }
                // The column check runs whether the table already existed or was just created. It
                // gets the configuration's AutoCreateTableColumn flag, not bAutoCreateTable, so
                // table creation and column addition are switched on separately.
                if (!GetQueryColumn(dicExport, dicDataType, strTableName, strChl, exportDataType, _sysConfig.ExportSql.AutoCreateTableColumn))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as failure. No tip is shown, so the user sees
                // only the absence of later messages.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reports whether strTableName exists in the configured database, choosing the lookup by
        /// SqlType. Any SqlType not handled below is reported as existing.
        /// </summary>
        public bool ExistsSqlTable(string strTableName)
        {
            try
            {
                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                {
                    // Unlike CheckSqlTable, the MySQL lookup here uses the name exactly as passed,
                    // without lowercasing it, and it does not create anything.
                    string strQueryFormat = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", EscapeSqlValue(strTableName), EscapeSqlValue(_sysConfig.ExportSql.SqlName));
                    DataView resultView = MySqlHelper.Execute(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, strQueryFormat, "");
                    if (resultView == null || resultView.Count == 0)
                        return false;
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                {
                    // MongoDB, SQL Server and TDengine each answer through their own helper, and
                    // that result is returned as is.
                    return ExistsTableMongo(strTableName);
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                {
                    return SqlServerHelper.TableExists(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName, strTableName);
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                {
                    return TaosHelper.STableExists(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName, strTableName);
                }

                // Reached for MySQL when a matching row was found, and for any SqlType not listed
                // above, which is taken as existing without a lookup.
                return true;
            }
            catch (Exception ex)
            {
                // An exception from any backend is logged and reported as the table not existing.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 查询Column
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dicExport"></param>
        /// <param name="strTableName"></param>
        /// <param name="strChl"></param>
        /// <param name="exportDataType"></param>
        public bool GetQueryColumn<T>(Dictionary<T, string> dicExport, Dictionary<T, ExportEnum.DataTypes> dicDataType, string strTableName, string strChl, ExportEnum.ExportDataType exportDataType, bool bAutoCreate = false)
        {
            try
            {
                // The table name is lowercased as in CheckSqlTable. MySQL returns one row per
                // column, with Field, Type and Key among the result columns read below.
                string strShowColumnFormat = string.Format("SHOW COLUMNS FROM {0}", strTableName.ToLower());
                // 查询表失败，频繁导出易出现10060错误
                DataView resultView = null;
                // Up to three attempts run back to back with no delay. An empty result is retried
                // just like a null one, since an existing table always has at least one column.
                for (int i = 0; i < 3; i++)
                {
                    resultView = MySqlHelper.Execute(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, strShowColumnFormat, "");
                    if (resultView != null && resultView.Count > 0)
                    {
                        break;
                    }
                }
                if (resultView == null || resultView.Count == 0)
                {
                    SendTip(Leaver.Error, string.Format(Resource1.Checkstatementfail, strTableName));
                    return false;
                }
                #region 默认表头数据
                // The default header names are the columns this category must have in its primary
                // key, read from the configured title maps. Renaming a title in the configuration
                // therefore changes which column must be a key, and a missing map entry throws and
                // ends in false.
                List<string> lstDefaultHeader = new List<string>();
                // ChlStatus, StepSet, StepLayer, RecordLayer, CycleLayer and Log each require four
                // key columns and DevInfo three. Any other ExportDataType leaves the list empty,
                // which skips the key check.
                if (exportDataType == ExportEnum.ExportDataType.ChlStatus)
                {
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.PC_Name]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.DevId]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.UnitId]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.ChlId]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.StepSet)
                {
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.StepLayer)
                {
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.PC_Name]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Test_ID]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.seqID]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.RecordLayer)
                {
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.PC_Name]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Test_ID]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.RecordID]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.CycleLayer)
                {
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.Log)
                {
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.DevInfo)
                {
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.PC_Name]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.Device_Code]);
                    lstDefaultHeader.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.Median_IP]);
                }
                #endregion
                // lstField and lstType are filled in row order, so index i names the same column
                // in both lists. lstPr gathers the name and type of each column reported as part
                // of the primary key.
                int nTableCount = resultView.Count;
                List<string> lstField = new List<string>();
                List<string> lstType = new List<string>();
                List<Tuple<string, string>> lstPr = new List<Tuple<string, string>>();
                for (int i = 0; i < nTableCount; i++)
                {
                    lstField.Add(Sql.ParseStr(resultView, i, "Field"));
                    lstType.Add(Sql.ParseStr(resultView, i, "Type"));
                    // MySQL marks every column of a composite primary key with PRI in the Key
                    // field, so each of them lands in lstPr.
                    if (Sql.ParseStr(resultView, i, "Key").Equals("PRI"))
                    {
                        lstPr.Add(new Tuple<string, string>(lstField[i], lstType[i]));
                    }
                }
                // 校验关键字段
                List<string> lstDefaultLackHeader = new List<string>();
                for (int i = 0; i < lstDefaultHeader.Count; ++i)
                {
                    string item = lstDefaultHeader[i];
                    // Names are matched with exact, case-sensitive Equals against the key columns
                    // MySQL reports. For example, if a ChlStatus table keys only the PC name and
                    // device id columns, the unit and channel titles are collected and reported
                    // together in one tip, joined with commas.
                    if (lstPr.FindIndex(p => p.Item1.Equals(item)) == -1)
                    {
                        lstDefaultLackHeader.Add(item);
                    }
                }
                if (lstDefaultLackHeader.Count > 0)
                {
                    SendTip(Leaver.Error, string.Format(Resource2.Lackprimarykey, strTableName, string.Join(",", lstDefaultLackHeader)));
                    return false;
                }
                // 校验查询语句
                List<Tuple<string, string, string>> queryLackList = new List<Tuple<string, string, string>>();
              
                foreach (KeyValuePair<T, string> pair in dicExport)
                {
                    // A field counts as present if either its lowercased name or its name as
                    // written appears among the table's columns. For example, a configured
                    // "TestTime" matches a column "testtime" or "TestTime" but not "TESTTIME".
                    if (!lstField.Contains(pair.Value.ToLower()) && !lstField.Contains(pair.Value))
                    {
                        // With no entry in dicDataType, a missing field is typed as String before
                        // being mapped to its MySQL column type.
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (dicDataType.ContainsKey(pair.Key))
                        {
                            dataType = dicDataType[pair.Key];
                        }
                        string strDataBaseType = ExportEnum.ToMysqlType(dataType);
                        string strText = string.Empty;
                        // The comment text is chosen by the concrete enum type of T.
                        // Convert.ToInt32 turns the boxed key into its number so it can be cast to
                        // that enum. For any other key type, strText stays empty and the new
                        // column gets an empty comment.
                        if (typeof(T) == typeof(ExportEnum.ChlStatus))
                        {
                            strText = ExportEnum.Text((ExportEnum.ChlStatus)Convert.ToInt32(pair.Key));
                        }
                        else if (typeof(T) == typeof(ExportEnum.StepSet))
                        {
                            strText = ExportEnum.Text((ExportEnum.StepSet)Convert.ToInt32(pair.Key));
                        }
                        else if (typeof(T) == typeof(ExportEnum.DfType))
                        {
                            strText = ExportEnum.Text((ExportEnum.DfType)Convert.ToInt32(pair.Key));
                        }
                        else if (typeof(T) == typeof(ExportEnum.Log))
                        {
                            strText = ExportEnum.Text((ExportEnum.Log)Convert.ToInt32(pair.Key));
                        }
                        else if (typeof(T) == typeof(ExportEnum.DevInfo))
                        {
                            strText = ExportEnum.Text((ExportEnum.DevInfo)Convert.ToInt32(pair.Key));
                        }

                        // Each tuple holds the column name, its MySQL type and its comment text,
                        // in the order the ALTER statement below uses them.
                        queryLackList.Add(new Tuple<string, string, string>(pair.Value, strDataBaseType, strText));
                    }
                }
                // Columns in the table that are not in dicExport are ignored. Only export fields
                // without a matching column count as lacking.
                if (queryLackList.Count > 0)
                {
                    if (bAutoCreate)
                    {
                        // Each missing column gets its own ALTER TABLE with the same retry as
                        // table creation: ten attempts with 100 ms between failures. A column that
                        // still fails is reported in an error tip, and the loop moves on to the
                        // next column.
                        foreach (Tuple<string, string, string> item in queryLackList)
                        {
                            // Only the comment text goes through EscapeSqlValue, since it is the
                            // only quoted part. Without NOT NULL and with DEFAULT NULL, the new
                            // column is nullable, so existing rows need no value for it.
                            string strExec = "ALTER TABLE " + strTableName + " ADD COLUMN " + item.Item1 + " " + item.Item2 + " DEFAULT NULL COMMENT '" + EscapeSqlValue(item.Item3) + "'";
                            SendTip(Leaver.Prompt, string.Format(Resource2.Addstatementauto, strTableName, item.Item1));
                            bool suc = false;
                            for (int i = 0; i < 10; i++)
                            {
                                if (ExecuteSql(strExec) != -1)
                                {
                                    suc = true;
                                    break;
                                }
                                Thread.Sleep(100);
                            }
                            // Only a successful addition is written to the hit log, together with
                            // the exact statement that ran.
                            if (suc)
                            {
                                LogFile.LogHit(string.Format("数据库表{0}新增字段{1}:{2}", strTableName, item.Item1, strExec));
                            }
                            else
                            {
                                SendTip(Leaver.Error, string.Format(Resource2.Addstatementautofail, strTableName, item.Item1));
                            }
                        }
                        // With auto-creation on, the method returns true once every missing column
                        // has been attempted, however many ALTER statements failed. Those failures
                        // show up only as tips.
                        return true;
                    }
                    else
                    {
                        // Without auto-creation, every missing column name is listed in a single
                        // error tip and the check fails.
                        SendTip(Leaver.Error, string.Format(Resource2.Lackstatement, strTableName, string.Join(",", queryLackList.Select(p => p.Item1))));
                        return false;
                    }
                }
                // Reached when all required key columns and all export fields are present in the
                // table.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, including a title missing from a configured title map, are logged
                // and reported as failure without a tip.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static string EscapeSqlValue(string str)
        {
            // Backslashes and single quotes are doubled so the value stays inside a single-quoted
            // MySQL literal. For example, a'b\c becomes a''b\\c. A null input is returned
            // unchanged.
            return str == null ? str : str.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 执行Sql
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        int ExecuteSql(string strSql)
        {
            try
            {
                // Statements run against the configured MySQL database with "utf8" as the
                // character-set argument, while the queries above pass an empty string in that
                // position.
                return MySqlHelper.ExecuteNonQuery(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName,
                    _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, strSql, "utf8");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // -1 is the failure value the retry loops test for. An exception is logged and
                // mapped to it, so callers never see the exception itself.
                return -1;
            }
        }

        /// <summary>
        /// 消息输出
        /// </summary>
        /// <param name="str"></param>
        public void SendTip(string str)
        {
            // Messages sent without a level go out as Leaver.Default.
            SendTip(Leaver.Default, str);
        }

        /// <summary>
        /// 消息输出
        /// </summary>
        /// <param name="leaver"></param>
        /// <param name="str"></param>
        public void SendTip(Leaver leaver, string str)
        {
            // When no output target or no rich text box is attached, the message is dropped
            // without error, so every check above can run with no UI present.
            if (_outPut != null && _outPut.RichTextBoxOutput != null)
            {
                _outPut.SendTip(leaver, str);
            }
        }
    }
}
