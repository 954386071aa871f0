/*
 * Builds the per-channel status record that is exported, and writes it to the configured
 * destination. GetChlStatusValue walks the configured status columns and fills each from the
 * channel through GetValue, GetAbsTimeStr and the state, aux and free-time helpers. All numeric
 * values share a current scale taken from the channel's current range.
 * GetChlStatusTableNameAndHead and GetChlStatusHeadTDengine build the table name and SQL head
 * text. ExportChlStatus and ExportChlStatusTailData then pass the collected lists to the writer
 * for the configured database or the upload interface. End times are cached per channel in
 * dicEndTime, which GetFreeTime clears while a channel runs.
 */
using Common;
using Common.Resource;
using MongoDB.Bson;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Data;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// 拿到一个通道的所有状态数据
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public Dictionary<ExportEnum.ChlStatus, string> GetChlStatusValue(Channel chl, out long timeStamp,ExportEnum.ExportType exportType = ExportEnum.ExportType.InterfaceUpload)
        {
            // Created before the try block so the catch can return whatever was filled before an
            // exception, instead of nothing.
            Dictionary<ExportEnum.ChlStatus, string> dic = new Dictionary<ExportEnum.ChlStatus, string>();
            // Set before the try so the out parameter is assigned on every path; if the conversion
            // below throws, callers receive 0.
            timeStamp =0;

            try
            {

               // Takes the TaosHelper time for long value 0, shifts it 292 years and converts it
               // back to a long. Nothing later in the method changes it, so every successful call
               // reports this same value.
               timeStamp = TaosHelper.GetDateTimeToLong(TaosHelper.GetLongToDateTime(0).AddYears(292));

                
                //辅材温度电压
                List<float> listAuxVol = GetAuxVol(chl);
                // Both extremes stay 0 when the channel has no voltage aux channels, so MaxAuxVol
                // and MinAuxVol are then exported as a scaled 0.
                double dMaxAuxVol = 0;
                double dMinAuxVol = 0;
                if (listAuxVol !=null && listAuxVol.Count > 0)
                {
                    dMaxAuxVol = listAuxVol.Max();
                    dMinAuxVol = listAuxVol.Min();
                }
                List<short> listAuxTemp = GetAuxTemp(chl);
                // Same zero default for temperatures; with no temperature aux channels TempDiff
                // below also comes out as 0.
                double dMaxAuxTemp = 0;
                double dMinAuxTemp = 0;
                if (listAuxTemp != null && listAuxTemp.Count > 0)
                {
                    dMaxAuxTemp = listAuxTemp.Max();
                    dMinAuxTemp = listAuxTemp.Min();
                }

                // This scale goes into every GetValue call below, so the current range chosen here
                // affects all numeric columns, not just current.
                double dCurrScale = Unit.GetCurrScale(GetCurrRange(chl), chl.DevType);

                // 联机（联机通道为主机，且还没通讯）时，读从机ChgParalRange。注意 Update()里会对主机ChgParalRange赋 
                //非零值，所以这里不能用 ChgParalRange，而用10的倍数来判断是否通讯过
                if(chl.IsOnline && BTS.IsZero(chl.ChgParalRange))
                {
                    // The ranges are loaded into a new Channel built from chl, so the database
                    // reads happen on that object; only the recomputed dCurrScale leaves this
                    // block.
                    Channel cppf = new Channel(chl);
                    MySql.GetChlRange(cppf.SvrIP, cppf);
                    cppf.ListStepRange = MySql.GetCurStepRange(cppf.SvrIP, cppf);
                    cppf.ParallChls = MySql.GetParalChls(cppf.SvrIP, cppf);
                    // Each parallel channel takes the clone's charge and discharge current ranges,
                    // and the clone's step ranges are appended to its own list.
                    foreach (Channel ch in cppf.ParallChls)
                    {
                        ch.ChgCurrRange = cppf.ChgCurrRange;
                        ch.DchgCurrRange = cppf.DchgCurrRange;
                        ch.ListStepRange.AddRange(cppf.ListStepRange);
                    }                    
                    // The scale is replaced with one based on the parallel charge range read from
                    // the database, using the original channel's device type.
                    dCurrScale = Unit.GetCurrScale(cppf.ChgParalRange, chl.DevType);
                }
                string strStepType = string.Empty;
                // The step type text is only looked up for a running channel; otherwise the
                // StepType column is exported as an empty string.
                if(chl.IsRunning)
                {
                    strStepType = GetStepType(chl.StepType, _sysConfig.ExportSql.ChlStatusStepName);
                }               
                // Only keys configured in m_DicChlStatusExport get an entry, so the result has the
                // same key set in the same enumeration order as that dictionary. A key that
                // matches none of the branches is left out of dic.
                foreach (var item in m_DicChlStatusExport)
                {
                    ExportEnum.ChlStatus sta_type = item.Key;
                    if (ExportEnum.ChlStatus.DevId == sta_type)
                    {
                        dic[sta_type] = chl.DevID.ToString();
                    }
                    else if (ExportEnum.ChlStatus.UnitId == sta_type)
                    {
                        dic[sta_type] = chl.UnitIDDisplay.ToString();
                    }
                    else if (ExportEnum.ChlStatus.ChlId == sta_type)
                    {
                        dic[sta_type] = chl.ChlIDDisplay.ToString();
                    }
                    else if (ExportEnum.ChlStatus.LocalIP == sta_type)
                    {
                        dic[sta_type] = strLocalIp;
                    }
                    else if (ExportEnum.ChlStatus.PC_Name == sta_type)
                    {
                        dic[sta_type] = strHostName;
                    }
                    else if (ExportEnum.ChlStatus.Barcode == sta_type)
                    {
                        dic[sta_type] = MySql.GetBarcode(chl);
                    }
                    else if (ExportEnum.ChlStatus.SystemStatus == sta_type || ExportEnum.ChlStatus.Status == sta_type)
                    {
                        // SystemStatus and Status both export the same work-type text.
                        dic[sta_type] = WorkType.Text(chl.WorkTypee);
                    }
                    else if (ExportEnum.ChlStatus.SolutionName == sta_type)
                    {
                        // These project and solution columns are always exported empty here.
                        dic[sta_type] = string.Empty;
                    }
                    else if (ExportEnum.ChlStatus.ProjectName == sta_type)
                    {
                        dic[sta_type] = string.Empty;
                    }
                    else if (ExportEnum.ChlStatus.ProjectNO == sta_type)
                    {
                        dic[sta_type] = string.Empty;
                    }
                    else if (ExportEnum.ChlStatus.StepID == sta_type)
                    {
                        dic[sta_type] = chl.StepID.ToString();
                    }
                    else if (ExportEnum.ChlStatus.CycleGroupNo == sta_type)
                    {
                        dic[sta_type] = string.Empty;
                    }
                    else if (ExportEnum.ChlStatus.CycleCount == sta_type)
                    {
                        // Cycle is exported one higher, so a channel in its first cycle (Cycle 0)
                        // reports "1".
                        dic[sta_type] = (chl.Cycle + 1).ToString();
                    }
                    else if (ExportEnum.ChlStatus.StepTime == sta_type)
                    {
                        // TestTime and TotalTime go through GetValue, so their unit and ratio come
                        // from the export configuration like any other number.
                        dic[sta_type] = GetValue(sta_type, chl.TestTime, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.TotalTime == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, chl.TotalTime, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.BtsSysState == sta_type)
                    {
                        dic[sta_type] = GetSysState(chl);
                    }
                    else if (ExportEnum.ChlStatus.BtsRunMode == sta_type)
                    {
                        dic[sta_type] = GetBtsRunMode(chl);
                    }
                    else if (ExportEnum.ChlStatus.BtsControlMode == sta_type)
                    {
                        dic[sta_type] = GetBtsControlMode(chl);
                    }
                    else if (ExportEnum.ChlStatus.Vol == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, chl.Volt, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.Curr == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, chl.Curr, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.Power == sta_type)
                    {
                        dic[sta_type] = GetPow(chl, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.Cap == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, chl.Cap, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.TotalCap == sta_type)
                    {
                        dic[sta_type] = GetTotalCap(chl, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.Eng == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, chl.Eng, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.TotalEng == sta_type)
                    {
                        dic[sta_type] = GetTotalEng(chl, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.TotalChgCap == sta_type)
                    {
                        // The total charge and discharge capacity and energy columns are always
                        // empty.
                        dic[sta_type] = string.Empty;
                    }
                    else if (ExportEnum.ChlStatus.TotalDChgCap == sta_type)
                    {
                        dic[sta_type] = string.Empty;
                    }
                    else if (ExportEnum.ChlStatus.TotalChgEng == sta_type)
                    {
                        dic[sta_type] = string.Empty;
                    }
                    else if (ExportEnum.ChlStatus.TotalDChgEng == sta_type)
                    {
                        dic[sta_type] = string.Empty;
                    }
                    else if (ExportEnum.ChlStatus.VolSet == sta_type)
                    {
                        // VolSet and CurSet share one helper, which is told which of the two to
                        // return through sta_type.
                        dic[sta_type] = GetCutoffValue(chl, sta_type);
                    }
                    else if (ExportEnum.ChlStatus.CurSet == sta_type)
                    {
                        dic[sta_type] = GetCutoffValue(chl, sta_type);
                    }
                    else if (ExportEnum.ChlStatus.MaxAuxVol == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, dMaxAuxVol, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.MinAuxVol == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, dMinAuxVol, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.MaxAuxTemp == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, dMaxAuxTemp, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.MinAuxTemp == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, dMinAuxTemp, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.AbsTime == sta_type)
                    {
                        // AbsTime and UploadTime (below) are both the time of this call, formatted
                        // with the unit configured for each key.
                        dic[sta_type] = GetAbsTimeStr(sta_type, DateTime.Now);
                    }
                    else if (ExportEnum.ChlStatus.AuxVol == sta_type)
                    {
                        dic[sta_type] = GetAuxVolString(dCurrScale, listAuxVol, exportType);
                    }
                    else if (ExportEnum.ChlStatus.AuxTemp == sta_type)
                    {
                        dic[sta_type] = GetAuxTempString(dCurrScale, listAuxTemp, exportType);
                    }
                    else if (ExportEnum.ChlStatus.Laboratory == sta_type)
                    {
                        // Laboratory, Area and Supplier are fixed values from the export
                        // configuration rather than channel data.
                        dic[sta_type] = _sysConfig.ExportSql.GetDefaultValue(sta_type);
                    }
                    else if (item.Key == ExportEnum.ChlStatus.Area)
                    {
                        dic[sta_type] = _sysConfig.ExportSql.GetDefaultValue(sta_type);
                    }
                    else if (item.Key == ExportEnum.ChlStatus.Supplier)
                    {
                        dic[sta_type] = _sysConfig.ExportSql.GetDefaultValue(sta_type);
                    }
                    else if (item.Key == ExportEnum.ChlStatus.TempDiff)
                    {
                        // Spread of the aux temperatures, e.g. temperatures 25 and 31 give 31 - 25
                        // = 6 before scaling; with no temperature channels it is 0 - 0.
                        dic[sta_type] = GetValue(sta_type, (dMaxAuxTemp- dMinAuxTemp), dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.StepType == sta_type)
                    {
                        dic[sta_type] = strStepType;
                    }
                    else if (ExportEnum.ChlStatus.DeviceIP == sta_type)
                    {
                        dic[sta_type] = chl.Dev.IP;
                    }
                    else if (ExportEnum.ChlStatus.UploadTime == sta_type)
                    {
                        dic[sta_type] = GetAbsTimeStr(sta_type, DateTime.Now);
                    }
                    else if (ExportEnum.ChlStatus.FreeTime == sta_type)
                    {
                        // FreeTime depends on GetFreeTime, which also clears or fills the
                        // dicEndTime cache for this channel as a side effect.
                        dic[sta_type] = GetFreeTime(sta_type, DateTime.Now, chl, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.Range_Curr == sta_type)
                    {
                        dic[sta_type] = GetValue(sta_type, chl.ChgCurrRange, dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.Range_Volt == sta_type)
                    {
                        // The voltage range is multiplied by the pU_V scale factor before the
                        // configured unit conversion in GetValue.
                        dic[sta_type] = GetValue(sta_type, (chl.VoltRange* Common.Unit.GetScale(Unit.UnitIndex.pU_V)), dCurrScale);
                    }
                    else if (ExportEnum.ChlStatus.PrtCode == sta_type)
                    {
                        dic[sta_type] = chl.PrtCode.ToString();
                    }
                }
                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Any exception ends the loop early; the caller gets the columns filled so far,
                // and timeStamp keeps whatever it already held.
                return dic;
            }
        }
        /// <summary>
        /// While the channel runs, free time is 0 and the channel's cached end time is blanked, so
        /// the next stop makes GetEndTime look the end time up again. When stopped, the time since
        /// the end time is converted through GetValue.
        /// </summary>
        public string GetFreeTime(ExportEnum.ChlStatus t, DateTime dt, Common.Channel chl,double dCurrScale)
        {
            string strValue = string.Empty;
            try
            {
                if (chl.IsRunning)
                {
                    // An empty cache entry fails the IsNullOrWhiteSpace checks in GetEndTime,
                    // which forces a fresh lookup.
                    dicEndTime[chl.devUidUnitChl_ID_ToString()] = "";
                    strValue = GetValue(t, 0, dCurrScale);
                }
                else
                {
                    string strEndTime = GetEndTime(chl);
                    strValue = GetValue(t, GetFreeTimeMinutes(strEndTime), dCurrScale);
                }
                return strValue;
            }
            catch(Exception ex)
            {
                LogFile.LogErr("GetFreeTime()" + ex.ToString());
                return strValue;
            }
        }
        /// <summary>
        /// 获取搁置时间(ms)
        /// </summary>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public int GetFreeTimeMinutes(string EndTime)
        {
            int nFreeTime = 0;
            DateTime dtEndTime = new DateTime();
            // EndTime ==0000-00-00 00:00:00
            if (EndTime == null || !DateTime.TryParse(EndTime, out dtEndTime))
            {
                nFreeTime = 0;
            }                

            else
            {
                // Example: an end time 90 seconds ago gives 90000; an end time in the future gives
                // a negative value, which is reported as 0.
                double dbFreeTime = (DateTime.Now - dtEndTime).TotalMilliseconds;
                if (dbFreeTime < 0)
                {
                    nFreeTime = 0;
                }
                else if (dbFreeTime >= int.MaxValue)
                {
                    nFreeTime = int.MaxValue;
                }
                else
                {
                    nFreeTime = (int)dbFreeTime;
                }
            }
            return nFreeTime;
        }
        /// <summary>
        /// 获取结束时间
        /// </summary>
        /// <param name="Chl"></param>
        /// <returns></returns>
        private string GetEndTime(Channel Chl)
        {
            try
            {
                // 9-series devices use their own database helper and skip every other rule below;
                // the result is cached even if it is the formatted DateTime default.
                if (DevType.Is9S(Chl.DevType))
                {
                    if (dicEndTime.ContainsKey(Chl.devUidUnitChl_ID_ToString()) && !string.IsNullOrWhiteSpace(dicEndTime[Chl.devUidUnitChl_ID_ToString()]))
                    {
                        return dicEndTime[Chl.devUidUnitChl_ID_ToString()];
                    }
                    else
                    {
                        string strValue = MySqlHelper9.GetEndTime(Chl.SvrIP, Chl.Zwj.Nuid, Chl.RealChlID, Chl.TestID).ToString("yyyy-MM-dd HH:mm:ss");
                        dicEndTime[Chl.devUidUnitChl_ID_ToString()] =strValue;
                        return strValue;
                    }
                }
                string strEndTime = string.Empty;
                // For these device types, a stopped, protected, paused or similar channel with
                // free time enabled takes its end time from ReservePauseTime. That value is
                // returned directly and not cached, so it is recomputed on each call.
                if (Chl.DevType >= DevType.type.SD20A)
                {
                    if (Chl.WorkTypee == WorkType.type.WT_STOP || Chl.WorkTypee == WorkType.type.WT_PROTECT || Chl.WorkTypee == WorkType.type.WT_BMSK || Chl.WorkTypee == WorkType.type.WT_PAUSE || Chl.WorkTypee == WorkType.type.WT_MCV || Chl.WorkTypee == WorkType.type.WT_SMCV)
                    {
                        if (Chl.Dev != null && Chl.Dev.EnableFreeTime && Chl.ReservePauseTime != 0)
                        {
                            // ReservePauseTime is treated as seconds after 1970-01-01 converted to
                            // local time. Then the hour offset from
                            // ValueValidate.GetCurrTimeZone() is subtracted from the result.
                            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                            DateTime finishTime = startTime.AddSeconds(Chl.ReservePauseTime);
                            finishTime = finishTime.AddHours(-ValueValidate.GetCurrTimeZone());
                            strEndTime = finishTime.ToString("yyyy-MM-dd HH:mm:ss");
                            return strEndTime;
                        }
                    }
                }
                // A non-empty cached value wins over the database query; note that the "0000-00-00
                // 00:00:00" placeholder also counts as non-empty, so it stays cached until
                // GetFreeTime blanks it.
                if (dicEndTime.ContainsKey(Chl.devUidUnitChl_ID_ToString()) && !string.IsNullOrWhiteSpace(dicEndTime[Chl.devUidUnitChl_ID_ToString()]))
                {
                    return dicEndTime[Chl.devUidUnitChl_ID_ToString()];
                }
                else if (string.IsNullOrWhiteSpace(strEndTime))
                {
                    // Reads only the newest test row for this device, unit and channel, ordered by
                    // test_id descending.
                    string strSql = "select * from test where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)Chl.DevType, (int)Chl.DevID) + " and unit_id = " + Chl.UnitID + " and chl_id = " + Chl.ChlID
                        + " order by test_id desc limit 1";
                    DataView dv = MySqlHelper.Execute(Chl.SvrIP, strSql, false);
                    if (dv.Count > 0)
                    {
                        DateTime dtStartTime = Sql.ParseDateTime(dv, 0, "start_time");
                        DateTime dtEndTime = Sql.ParseDateTime(dv, 0, "end_time");
                        // Both times must have a year of 1900 or later; this excludes rows where
                        // either time is unset or was parsed to a low default.
                        if (dtEndTime.Year >= 1900 && dtStartTime.Year >= 1900)
                        {
                            // 排除瞬停有问题,已经点了停止,但时间短于2秒的情况(硬件PauseTime只有2秒)
                            if ((dtEndTime - dtStartTime).TotalSeconds >= 2)
                            {
                                // This path formats with dots between date parts, unlike the dash
                                // format used by the 9-series and ReservePauseTime paths.
                                strEndTime = dtEndTime.ToString("yyyy.MM.dd HH:mm:ss");
                            }
                        }

                        // The NDC file fallback is only tried when the channel's server address is
                        // the loopback address, and only if the test row did not give an end time.
                        if (string.IsNullOrWhiteSpace(strEndTime) && Chl.SvrIP == "127.0.0.1")
                        {
                            strEndTime = GetEndTimeFromNdc(Chl, Sql.ParseStr(dv, 0, "ndc_path"));
                        }
                    }
                }
                if (string.IsNullOrEmpty(strEndTime))
                {
                    // An unresolved end time is stored as this placeholder, which
                    // GetFreeTimeMinutes fails to parse and reports as 0.
                    strEndTime = "0000-00-00 00:00:00";
                }
                dicEndTime[Chl.devUidUnitChl_ID_ToString()] = strEndTime;
                return strEndTime;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
        /// <summary>
        /// Opens the channel's main NDC data file and returns the ATime of the record at index
        /// DataCount, formatted with dots. It returns an empty string if the file cannot be opened,
        /// holds no records or throws; the finally block closes the file on every path.
        /// </summary>
        private string GetEndTimeFromNdc(Channel Chl, string strMainNdcPath)
        {
            Common.Ndc.NdcFile file = null;
            try
            {
                file = new Common.Ndc.NdcFile();
                file.FilePathMain = strMainNdcPath;
                if (!file.OpenFile(true,false))
                {
                    file.CloseFile();
                    LogFile.LogErr(string.Format("{0}-{1}-{2}打开NDC文件失败", Chl.DevID, Chl.UnitID, Chl.ChlID));
                    return string.Empty;
                }
                // An empty file gives an empty string, so GetEndTime falls through to the
                // placeholder.
                if (file.DataCount(0, 0) <= 0)
                {
                    return string.Empty;
                }
                file.Seek(0, file.DataCount(0,0)); //最后一条数据         
                return file.ATime().ToString("yyyy.MM.dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetEndTimeFromNdc {0}",ex.ToString()));
                return string.Empty;
            }
            finally{
                if (null != file)
                {
                    file.CloseFile();
                }              
            }
        }
        /// <summary>
        /// 拿到Value 的值（值为float或者带单位）
        /// </summary>
        /// <returns></returns>
        public string GetValue(ExportEnum.ChlStatus t, double dValue,double dCurrScale)
        {
            string strValue = string.Empty;
            try
            {
                string strRatio = string.Empty;
                if (_sysConfig.ExportSql.DicChlStatusRadio.ContainsKey(t))
                {
                    strRatio = _sysConfig.ExportSql.DicChlStatusRadio[t];
                }
                Common.Unit.type unittype= ExportEnum.GetUnitType(t);
                Unit.UnitIndex unit = default(Unit.UnitIndex);
                if (_sysConfig.ExportSql.DicChlStatusUnit.ContainsKey(t))
                {
                    unit = _sysConfig.ExportSql.DicChlStatusUnit[t];
                }
                strValue = ToDisplayValueStr(dValue, unit, strRatio, dCurrScale);
                return strValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strValue;
            }
        }
        /// <summary>
        /// DateTime 拿到绝对时间字符串
        /// </summary>
        /// <param name="t"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public  string GetAbsTimeStr(ExportEnum.ChlStatus t, DateTime dt)
        {            
            Unit.UnitIndex unit = default(Unit.UnitIndex);
            if (_sysConfig.ExportSql.DicChlStatusUnit.ContainsKey(t))
            {
                unit = _sysConfig.ExportSql.DicChlStatusUnit[t];
            }
            return ToAbsTimeStr(dt,unit);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strHead">mysql头字符串</param>
        /// <param name="strTableName">mysql表名</param>
        /// <param name="listExportMysql">mysql的值</param>
        /// <param name="listExportMongoDB">mongodb的值</param>
        /// <param name="listExpotInterface">接口对象</param>
        private void ExportChlStatusTailData(string strHead,string strTableName, List<string> listExportMysql, List<object> listExportMongoDB, DataTable listSqlServer, Dictionary<string, List<string>> listExportTDengine, List<Dictionary<string, object>> listExpotInterface)
        {
            try
            {
                if (_sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.ExportSql)
                {

                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        this.ExportChlStatusTailDataMysql(strHead, listExportMysql);
                    }
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        this.ExportChlStatusTailDataMongoDB(strTableName, listExportMongoDB);
                    }
                    if(_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        this.ExportChlStatusTailDataSqlServer(strTableName, listSqlServer);
                    }
                    if(_sysConfig.ExportSql.SqlType== ExportEnum.DataBaseType.TDengine)
                    {
                        this.ExportChlStatusTailDataTDengine( listExportTDengine);
                    }
                }
                else if (_sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.InterfaceUpload)
                {                   
                    this.ExportChlStatusTailDataInterfaceUpload( listExpotInterface);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        /// <summary>
        /// 导出通道状态(9系列)
        /// </summary>
        /// <param name="chl"></param>
        public void ExportChlStatus(
            Channel chl, 
            int nIndex,
            int nCount,
            string strHead,
            Dictionary<string, object> dicMongoDbHead,
            string strTableName,
            List<string> listExportMysql, 
            List<object> listExportMongoDB,
            
            DataTable listExportSqlServer,
            Dictionary<string, List<string>> listExportTDengine,
            List<Dictionary<string, object>> listExpotInterface)
        {
            try
            {
                if (_sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.ExportSql)
                {
                    if(_sysConfig.ExportSql.SqlType== ExportEnum.DataBaseType.MySql)
                    {
                        this.ExportChlStatusMysql(chl, nIndex, nCount, strHead, listExportMysql );
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        this.ExportChlStatusMongoDB(chl,nIndex,nCount, dicMongoDbHead, strTableName, listExportMongoDB );
                    }
                    else if(_sysConfig.ExportSql.SqlType== ExportEnum.DataBaseType.SqlServer)
                    {
                        this.ExportChlStatusSqlServer(chl, nIndex, nCount, strTableName, listExportSqlServer);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        this.ExportChlStatusTDengine(chl, nIndex, nCount, strHead, listExportTDengine);
                    }
                }
            
                else if (_sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.InterfaceUpload)
                {                  
                    this.ExportChlStatusInterfaceUpload(chl, listExpotInterface);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取mysqlHead 和 错误联动的HEAD
        /// </summary>
        /// <param name="strHead"></param>
        public void GetChlStatusTableNameAndHead(Dictionary<string, object> dicMongoDbHead,ref string strTableName,ref string strHead)
        {
            try
            {
                
                if (_sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.ExportSql)
                {
                      strTableName = _sysConfig.ExportSql.ChlStatusTableName;
                    // With auto-create and a defined table type, a date-based suffix is appended,
                    // e.g. a base name plus the suffix ExportEnum.DateTimeToStr gives for the
                    // current time; otherwise the configured name is used unchanged.
                    if (_sysConfig.ExportSql.AutoCreateTable && (_sysConfig.ExportSql.ChlStatusTableType != ExportEnum.TableType.Undefine))
                    {
                        strTableName = string.Format("{0}{1}", _sysConfig.ExportSql.ChlStatusTableName, ExportEnum.DateTimeToStr(DateTime.Now, _sysConfig.ExportSql.ChlStatusTableType));
                    }
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql  )
                    {
                        List<string> listTitle = new List<string>();
                        // Column order follows m_DicChlStatusExport's values, the same dictionary
                        // GetChlStatusValue iterates, so the head columns line up with the value
                        // order as long as the dictionary is not changed between the two.
                        listTitle.AddRange(m_DicChlStatusExport.Values.ToList());
                        this.CheckSqlTable<ExportEnum.ChlStatus>(m_DicChlStatusExport,
                            m_DicChlStatusDataType, strTableName, string.Empty,
                            ExportEnum.ExportDataType.ChlStatus, _sysConfig.ExportSql.AutoCreateTable);
                        StringBuilder sbHead = new StringBuilder("replace into ");
                        sbHead.Append(strTableName);
                        // Example: titles a and b with table T give "replace into T (a,b)  VALUES
                        // ", which the row data is then appended to.
                        sbHead.Append(string.Format(" ({0}) ", string.Join("," ,listTitle)));
                        sbHead.Append(" VALUES ");
                        strHead = sbHead.ToString();
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        // 检查标记MongoDB表
                        List<string> listMongoHead = new List<string>();
                        // These title lookups use the dictionary indexer, so a missing title
                        // throws KeyNotFoundException; that is caught below and leaves strHead
                        // unchanged.
                        listMongoHead.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.DevId]);
                        listMongoHead.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.UnitId]);
                        listMongoHead.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.ChlId]);
                        listMongoHead.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.PC_Name]);
                        CheckTableMongo(strTableName, listMongoHead);
                        foreach (var item in m_DicChlStatusExport)
                        {
                            string strTitle = item.Value;
                            // An index is created on each exported column whose title GetIsIndex
                            // accepts.
                            if(GetIsIndex(strTitle))
                            {
                                CreateOneIndexMongo(strTableName, strTitle);
                            }
                        }
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        // The host name is stored under the PC_Name title in the shared MongoDB
                        // head, overwriting any earlier value for that key.
                        dic[_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.PC_Name]] = strHostName;
                        foreach (var item in dic)
                        {
                            dicMongoDbHead[item.Key] = item.Value;
                        }
                    }
                    else if(_sysConfig.ExportSql.SqlType==ExportEnum.DataBaseType.SqlServer)
                    {
                        List<string> listTitle = new List<string>();
                        listTitle.AddRange(m_DicChlStatusExport.Values.ToList());

                        this.CheckSqlTableSqlServer<ExportEnum.ChlStatus>(m_DicChlStatusExport,
                            m_DicChlStatusDataType, strTableName, string.Empty,
                            ExportEnum.ExportDataType.ChlStatus, _sysConfig.ExportSql.AutoCreateTable, false);

                        StringBuilder sbHead = new StringBuilder("insert into [");
                        sbHead.Append(strTableName);
                        // Titles are wrapped in brackets, e.g. a and b with table T give "insert
                        // into [T] ([a],[b])  VALUES ".
                        sbHead.Append(string.Format("] ([{0}]) ", string.Join("],[", listTitle)));
                        sbHead.Append(" VALUES ");
                        strHead = sbHead.ToString();
                    }
                   
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        //TDengine头的构建
        public void GetChlStatusHeadTDengine(Common.Channel item,string strtablename,ref string strHead)
        {
            try
            {
                if (_sysConfig.ExportSql.ChlStatusExportType != ExportEnum.ExportType.ExportSql || _sysConfig.ExportSql.SqlType != ExportEnum.DataBaseType.TDengine)
                {
                    return;
                }
                strHead = GetSqlStrHeadTDengine(this.m_DicChlStatusExport, strtablename, _sysConfig.ExportSql.ChlStatusTableName, null, item, null);
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 拿到通道状态
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public string GetSysState(Channel chl)
        {
            string strSysState = string.Empty;
            try
            {
                WorkType.type eType = chl.WorkTypee;
                if (eType == WorkType.type.WT_CHG)
                {
                    strSysState = "running";
                }
                else if (eType == WorkType.type.WT_STOP)
                {
                    strSysState = "stop";
                }
                else if (eType == WorkType.type.WT_PROTECT || eType == WorkType.type.WT_SMCV || eType == WorkType.type.WT_BMSK)
                {
                    strSysState = "protect";
                }
                else if (eType == WorkType.type.WT_PAUSE)
                {
                    strSysState = "pause";
                }
                else if (eType == WorkType.type.WT_FINISH)
                {
                    strSysState = "finish";
                }
                else if (eType == WorkType.type.WT_SYNC )
                {
                    strSysState = "synCtrl";
                }
                else if (eType == WorkType.type.WT_LIGHT_EMIT)
                {
                    strSysState = "ligth";
                }
                else if (eType == WorkType.type.WT_WAIT_TIME_OUT)
                {
                    strSysState = "waitTimeOut";
                }
                else if (eType == WorkType.type.WT_WAIT_START)
                {
                    strSysState = "waitStart";
                }
                return strSysState;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
        /// <summary>
        /// BtsRunMode
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public string GetBtsRunMode(Channel chl)
        {
            string strBtsRunMode = string.Empty;
            try
            {
                if (StepType.IsCharge(chl.StepType))
                {
                    strBtsRunMode = Common.Resource.Resource.chg;
                }
                else if (StepType.IsDisCharge(chl.StepType))
                {
                    strBtsRunMode = Common.Resource.Resource.dchg;
                }
                else if (chl.StepType == StepType.type.ST_SIMULATE)
                {
                    strBtsRunMode = Common.Resource.Resource.SIM;
                }
                else if (chl.StepType == StepType.type.ST_PULSE)
                {
                    strBtsRunMode = Common.Resource.Resource.pulse;
                }
                else 
                {
                    strBtsRunMode = Common.Resource.Resource.Letstand;
                }
                return strBtsRunMode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
        /// <summary>
        /// 拿到本机 IP
        /// </summary>
        /// <returns></returns>
        public string GetLocalIp()
        {
            string strIp = string.Empty; ;
            foreach (IPAddress _IPAddress in Dns.GetHostEntry(strHostName).AddressList)
            {
                if (_IPAddress.AddressFamily.ToString() == "InterNetwork")
                {
                    strIp = _IPAddress.ToString();
                }
            }
            return strIp;
        }
        /// <summary>
        /// 拿到BtsControlMode
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public string GetBtsControlMode(Channel chl)
        {
            string strControlMode = string.Empty;
            try
            {

                string strStepType = StepType.Text(chl.StepType);
                if (strStepType.IndexOf(Common.Resource.Resource.chg) != -1)
                {
                    strControlMode = strStepType.Replace(Common.Resource.Resource.chg, "");
                }
                else if (strStepType.IndexOf(Common.Resource.Resource.dchg) != -1)
                {
                    strControlMode = strStepType.Replace(Common.Resource.Resource.dchg, "");
                }
                return strControlMode;
            }
            catch (Exception ex)
            {
        
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
        /// <summary>
        /// 获取一个通道的辅材电压
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public List<float> GetAuxVol(Channel chl)
        {
            List<float> listFloat = new List<float>();
            try
            {
                foreach (Common.AuxChl aux in chl.ListAuxChl)
                {
                    
                    if(Common.ChlType.VoltAuxType.Contains(aux.ChlType))
                    {
                        listFloat.Add(aux.VoltF);
                    }
                }
                return listFloat;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listFloat;
            }
        }

        /// <summary>
        /// 拿到辅材电压字符串
        /// </summary>
        /// <param name="dCurrScale"></param>
        /// <param name="listVol"></param>
        /// <returns></returns>
        public  string GetAuxVolString(double dCurrScale, List<float> listVol, ExportEnum.ExportType t= ExportEnum.ExportType.InterfaceUpload)
        {
            string strVol = string.Empty;
            try
            {
                if (t == ExportEnum.ExportType.InterfaceUpload)
                {
                    List<Dictionary<string, string>> listVolDic = new List<Dictionary<string, string>>();

                    int nCount = 1;
                    foreach (float item in listVol)
                    {
                        Dictionary<string, string> dicVol = new Dictionary<string, string>();
                        // Names are the configured AuxVol title plus a 1-based counter, e.g. title
                        // T and two readings give names T1 and T2. An empty list serialises to
                        // "[]".
                        dicVol["name"] = string.Format("{0}{1}", _sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.AuxVol], nCount);
                        dicVol["value"] = GetValue(ExportEnum.ChlStatus.AuxVol, item, dCurrScale);
                        listVolDic.Add(dicVol);
                        nCount++;
                    }
                    strVol = JsonConvert.SerializeObject(listVolDic);
                }
                else if (t == ExportEnum.ExportType.ExportSql)
                {
                    List<string> listVOl = new List<string>();
                    foreach (float item in listVol)
                    {
                        listVOl.Add(GetValue(ExportEnum.ChlStatus.AuxVol, item, dCurrScale));
                    }

                    // For SQL an empty list stays an empty string rather than an empty join.
                    if (listVOl.Count > 0)
                    {
                        strVol = string.Join(",", listVOl);
                    }
                }
                return strVol;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strVol;
            }
        }

        /// <summary>
        /// 拿到辅材温度
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public List<short> GetAuxTemp(Channel chl)
        {
            List<short> listFloat = new List<short>();
            try
            {

                foreach (Common.AuxChl aux in chl.ListAuxChl)
                {
                    if (Common.ChlType.TempAuxType.Contains(aux.ChlType))
                    {
                        listFloat.Add((short)aux.Temp);
                    }
                }
                return listFloat;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listFloat;
            }
        }




    }
}
