/*
 * Turns one channel's live status into export rows for several back ends. The helpers near the top
 * format raw readings as text: temperatures, power, capacity and energy totals, cutoff settings
 * and times. The ExportChlStatus* methods call GetChlStatusValue for a single channel and shape
 * its values as MySQL value tuples, web-upload dictionaries, MongoDB objects, SQL Server DataTable
 * rows or TDengine tuples grouped by SQL head. They append each row to a buffer owned by the
 * caller and send a batch every 500 rows, and each matching Tail method sends whatever is still
 * left. m_DicChlStatusDataType decides how each value is quoted or converted, and
 * m_DicChlStatusExport maps status items to output field names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Common;
using Network;
using Proto;
using Newtonsoft.Json;
using static DravoTor.ExportEnum;
using MongoDB.Bson;

namespace DravoTor
{
    public partial class DataProcess
    {
        #region 与导出端口无关的通用运算处理

        /// <summary>
        /// Formats a list of raw aux temperatures in one of two shapes, each value going through
        /// the ChlStatus.AuxTemp overload of GetValue with dCurrScale. For web upload it returns a
        /// JSON array of name/value objects, each named with the configured AuxTemp title followed
        /// by a 1-based counter, and an empty list gives "[]". For SQL export it returns the values
        /// joined by commas, and an empty list gives an empty string. Any other ExportType also
        /// returns an empty string, and so does an exception, which is logged.
        /// </summary>
        public string GetAuxTempString(double dCurrScale, List<short> listTemp,ExportType t= ExportType.InterfaceUpload)
        {
            string strAuxTemp = string.Empty;
            try
            {
                if (t == ExportType.InterfaceUpload)
                {
                    //上传WEB
                    List<Dictionary<string, string>> auxTempInfos = new List<Dictionary<string, string>>();
                    // The counter starts at 1, so two readings get the configured title followed
                    // by 1 and then 2.
                    int nIndex = 1;
                    foreach (short temp in listTemp)
                    {
                        Dictionary<string, string> auxTempInfo = new Dictionary<string, string>();

                        auxTempInfo["name"] = string.Format("{0}{1}", _sysConfig.ExportSql.DicChlStatusTitle[ChlStatus.AuxTemp], nIndex);
                        auxTempInfo["value"] = GetValue(ChlStatus.AuxTemp, temp, dCurrScale);

                        auxTempInfos.Add(auxTempInfo);
                        nIndex++;
                    }
                    // ExportChlStatusInterfaceUpload later deserializes this JSON back into a list
                    // of dictionaries so that the readings nest as an array.
                    strAuxTemp = JsonConvert.SerializeObject(auxTempInfos);
                }
                else if (t == ExportType.ExportSql)
                {
                    List<string> listAuxTemp = new List<string>();
                    foreach (short temp in listTemp)
                    {
                        listAuxTemp.Add(GetValue(ChlStatus.AuxTemp, temp, dCurrScale));
                    }
                    // This guard keeps an empty input as an empty string rather than the result of
                    // a join over nothing.
                    if (listAuxTemp.Count > 0)
                    {
                        strAuxTemp = string.Join(",", listAuxTemp);
                    }
                }
                return strAuxTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strAuxTemp;
            }
        }
        /// <summary>
        /// Collects the temperature of every aux channel whose type is listed in
        /// ChlType.TempAuxType, formats each through GetValue and joins the results with commas in
        /// ListAuxChl order. Aux channels of any other type are ignored, so a channel with no
        /// temperature aux channels yields an empty string.
        /// </summary>
        public string GetTemp(Channel chl, double dCurrScale)
        {
            string strTemp = string.Empty;
            try
            {
                List<string> listTemp = new List<string>();
                foreach (AuxChl auxChl in chl.ListAuxChl)
                {
                    if (ChlType.TempAuxType.Contains(auxChl.ChlType))
                    {
                        string strTempValue = GetValue(ChlStatus.Temp, auxChl.Temp, dCurrScale);
                        listTemp.Add(strTempValue);
                    }
                }

                strTemp = string.Join(",", listTemp);

                return strTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strTemp;
            }
        }
        /// <summary>
        /// Returns the voltage or current cutoff of the step the channel is currently running, read
        /// from the stored step program. Only charge and discharge steps qualify, and any other
        /// step type returns an empty string straight away.
        /// </summary>
        public string GetCutoffValue(Channel chl, ChlStatus t)
        {
            string strCutoffValue = string.Empty;
            try
            {
                if (!StepType.IsCharge(chl.StepType) && !StepType.IsDisCharge(chl.StepType))
                {
                    return strCutoffValue;
                }
                // Loads the raw step rows and the channel's step file for this device, unit and
                // channel from the MySQL store, using step index 0.
                List<SqlStep> sListSqlSteps = MySql.GetStepInfo(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
                Step chlFile = MySql.GetStepChlInfo(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
                // The ranges and parallel channels are loaded onto a copy of the channel, which
                // keeps the caller's Channel object unchanged.
                Channel chl2 = new Channel(chl);
                MySql.GetChlRange(chl2.SvrIP, chl2);
                chl2.ListStepRange = MySql.GetCurStepRange(chl2.SvrIP, chl2);
                chl2.ParallChls = MySql.GetParalChls(chl2.SvrIP, chl2);
                // Each parallel channel takes over the main channel's charge and discharge current
                // ranges, and the main channel's step ranges are appended to its own list.
                foreach (var stChlP in chl2.ParallChls)
                {
                    stChlP.ChgCurrRange = chl2.ChgCurrRange;
                    stChlP.DchgCurrRange = chl2.DchgCurrRange;
                    stChlP.ListStepRange.AddRange(chl2.ListStepRange);
                }
                // Decodes the stored steps into chlFile.ListStep, which the step lookup below
                // depends on.
                ProtoStep.StepFromProto(sListSqlSteps, chl2.ChgParalRange, chl.DevType, chlFile,false);
                // A step matches only when both its ID and its type equal the channel's current
                // ones, and a missing match gives an empty result.
                StepItem stepItem = chlFile.ListStep.Find((p) => p.StepID == chl.StepID && p.StepTypee == chl.StepType);
                if (stepItem == null)
                {
                    return strCutoffValue;
                }
                double dCutoffValue = 0;
                if (t == ChlStatus.VolSet)
                {
                    // double.TryParse sets the output to 0 when it fails, so a cutoff text that
                    // cannot be parsed is exported as 0. The value is formatted with a scale of 1
                    // rather than the caller's current scale.
                    double.TryParse(stepItem.Limit.cutoffVolt, out dCutoffValue);
                    strCutoffValue = GetValue(t, dCutoffValue, 1);
                }
                else if (t == ChlStatus.CurSet)
                {
                    double.TryParse(stepItem.Limit.cutoffCurr, out dCutoffValue);
                    strCutoffValue = GetValue(t, dCutoffValue, 1);
                }

                // A ChlStatus other than VolSet or CurSet skips both branches and returns an empty
                // string.
                return strCutoffValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strCutoffValue;
            }
        }
        /// <summary>
        /// Computes power from the channel's present voltage and current. Each reading is divided
        /// by the scale of its unit (mV for voltage, mA for current), and the product of the two is
        /// multiplied by 1000 before being formatted as ChlStatus.Power with dCurrScale.
        /// </summary>
        public string GetPow(Channel chl, double dCurrScale)
        {
            string strPow = string.Empty;
            try
            {

                double dVscale = Unit.GetScale(Unit.UnitIndex.mV);
                double dVolt = chl.Volt / dVscale;
                dVscale = Unit.GetScale(Unit.UnitIndex.mA);
                double dCurr = chl.Curr / dVscale;

                double dPow = dVolt * dCurr * 1000;

                strPow = GetValue(ChlStatus.Power, dPow, dCurrScale);
                return strPow;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strPow;
            }
        }
        /// <summary>
        /// Reports the channel's total capacity only for device types at or after Battery5V3A in
        /// the EquipType ordering. Earlier device types export a formatted 0.
        /// </summary>
        public string GetTotalCap(Channel chl, double dCurrScale)
        {
            string strTotalCap = string.Empty;
            try
            {
                double dTotalCap = 0;
                if (chl.DevType >= EquipType.Battery5V3A)
                {
                    dTotalCap = chl.TotalCap;
                }
                strTotalCap = GetValue(ChlStatus.TotalCap, dTotalCap, dCurrScale);
                return strTotalCap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strTotalCap;
            }
        }
        /// <summary>
        /// Uses the same device-type gate as GetTotalCap, so device types ordered before
        /// Battery5V3A report a total energy of 0.
        /// </summary>
        public string GetTotalEng(Channel chl, double dCurrScale)
        {
            string strTotalEng = string.Empty;
            try
            {
                double dTotalEng = 0;
                if (chl.DevType >= EquipType.Battery5V3A)
                {
                    dTotalEng = chl.TotalEng;
                }
                strTotalEng = GetValue(ChlStatus.TotalEng, dTotalEng, dCurrScale);
                return strTotalEng;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strTotalEng;
            }
        }
        #endregion

        #region 通道全数据处理
        /// <summary>
        /// 获取指定项显示值
        /// </summary>
        public string GetValue(DfType t, Dictionary<DfType, string> dciRadio, Dictionary<DfType, Unit.UnitIndex> dicUnit, double dValue)
        {
            // Builds the display text for a single DfType value. dciRadio supplies the number of
            // decimals, and an item with no entry gets an empty string, which ToDisplayValueStr
            // treats as 0 decimals. dicUnit supplies the unit and defaults to Unit.UnitIndex.s.
            // The hms and hmsms units are not scaled at all and are rendered as clock text by
            // SetTimeDispaly.
            string strValue = string.Empty;
            try
            {
                string strRadio = string.Empty;
                if (dciRadio.ContainsKey(t))
                {
                    strRadio = dciRadio[t];
                }

                Common.Unit.type dataUnitType = ExportEnum.GetUnitType(t);

                Unit.UnitIndex unitIndex = Unit.UnitIndex.s;
                if (dicUnit.ContainsKey(t))
                {
                    unitIndex = dicUnit[t];
                }
                if (unitIndex == Unit.UnitIndex.hms || unitIndex == Unit.UnitIndex.hmsms)
                {
                    return SetTimeDispaly(dValue, unitIndex);
                }

                strValue = ToDisplayValueStr(dValue, unitIndex, strRadio);

                return strValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strValue;
            }
        }

        /// <summary>
        /// Returns the range set for the current step when it is non-zero and otherwise falls back
        /// to the channel's charge current range. For example, a CurrStepRange of 0 with a
        /// ChgCurrRange of 10 returns 10.
        /// </summary>
        protected float GetCurrRange(Channel chl)
        {
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }
            else
            {
                return chl.ChgCurrRange;
            }
        }
        /// <summary>
        /// Converts a raw value into text in the requested unit. Values whose unit is a current or
        /// shunt type are first divided by dCurrScale, and the default of 1 leaves them unchanged.
        /// The result is then divided by the unit's scale and formatted with strRadio decimals,
        /// where a strRadio that is not an integer gives 0 decimals.
        /// </summary>
        public string ToDisplayValueStr(double dValue, Unit.UnitIndex unitIndex, string strRadio, double dCurrScale = 1)
        {
            string str = string.Empty;
            try
            {
                int nDecimal = 0;

                // int.TryParse leaves nDecimal at 0 on failure, so a blank or non-numeric strRadio
                // produces format "f0".
                int.TryParse(strRadio, out nDecimal);

                Common.Unit.type unitType = Common.Unit.GetUnitType(unitIndex);
                switch (unitType)
                {
                    case Common.Unit.type.电流:
                    case Common.Unit.type.分流单位:
                    case Common.Unit.type.分流单位电压小写:
                    case Common.Unit.type.分流单位电流小写:
                        dValue /= dCurrScale;
                        break;
                    default:
                        break;
                }
                // Worked example: a raw value of 1500, a unit scale of 1000 and strRadio "2" give
                // 1.5, which is formatted as "1.50".
                double dScale = Common.Unit.GetScale(unitIndex);
                double dValue2 = dValue / dScale;
                if (unitIndex == Unit.UnitIndex.F)//华氏度温度转换
                {
                    // The Fahrenheit conversion runs after scaling, so a scaled value of 25
                    // becomes 25 * 1.8 + 32 = 77.
                    dValue2 = dValue2 * 1.8 + 32;
                }
                string StrFormat = "f" + nDecimal.ToString();
                str = dValue2.ToString(StrFormat);

                return str;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return str;
            }
        }
        /// <summary>
        /// Splits a millisecond count into hours, minutes, seconds and milliseconds by repeated
        /// division. Hours are not wrapped at 24, so long runs simply show a larger hour field,
        /// padded to at least two digits. For example, 3723456 gives 456 ms, 3 s, 2 min and 1 h,
        /// which is "01:02:03.456" for hmsms and "01:02:03" for hms. Any other unit produces only
        /// "01:02".
        /// </summary>
        public string SetTimeDispaly(double timeValue, Unit.UnitIndex u)
        {
            // The fraction of a millisecond is dropped by the cast to long.
            long lDt = (long)(timeValue);
            UInt16 ms = (UInt16)(lDt % 1000);
            lDt /= 1000;
            byte s = (byte)(lDt % 60);
            lDt /= 60;
            byte m = (byte)(lDt % 60);
            lDt /= 60;
            long h = lDt;

            if (u == Unit.UnitIndex.hmsms)
            {
                return (h.ToString("D2") + ":" + m.ToString("D2") + ":" + s.ToString("D2") + "." + ms.ToString("D3"));
            }
            else if (u == Unit.UnitIndex.hms)
            {
                return (h.ToString("D2") + ":" + m.ToString("D2") + ":" + s.ToString("D2"));
            }
            else
            {
                return (h.ToString("D2") + ":" + m.ToString("D2"));
            }
        }

        /// <summary>
        /// Adds the millisecond count to midnight of 0001-01-01 and formats the result as a full
        /// date and time, so whole days roll into the date part. For example, 90061000 ms gives
        /// "0001-01-02 01:01:01". Only hmsms keeps the milliseconds.
        /// </summary>
        public static String MillisecondsToTimeStr(double Milliseconds, Unit.UnitIndex u)
        {
            DateTime staticTime = new DateTime(1, 1, 1,0,0,0,0).AddMilliseconds(Milliseconds);
            if (u == Unit.UnitIndex.hmsms)
            {
                return staticTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            else
            {
                return staticTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// Formats an absolute timestamp, and only hmsms keeps the .fff millisecond part.
        /// </summary>
        public static string ToAbsTimeStr(DateTime dt, Unit.UnitIndex u)
        {
            if (u == Unit.UnitIndex.hmsms)
            {
                return dt.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            else
            {
                return dt.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        #endregion

        #region 通道工步状态处理
        /// <summary>
        /// Maps a step type to the short code used in exports. A step type with no case here
        /// returns an empty string.
        /// </summary>
        public string GetStepTypeStr(StepType.type t)
        {
            string strstepTypeStr = string.Empty;
            switch (t)
            {
                case StepType.type.OCV:
                    strstepTypeStr = "cc";
                    break;
                case StepType.type.DcFix:
                    strstepTypeStr = "dc";
                    break;
                case StepType.type.CCCV:
                    strstepTypeStr = "cv";
                    break;
                case StepType.type.Static:
                    strstepTypeStr = "rest";
                    break;
                case StepType.type.Check:
                    strstepTypeStr = "end";
                    break;
                case StepType.type.CCCV_DChg:
                    strstepTypeStr = "cccv";
                    break;
                case StepType.type.PowDcFix:
                    strstepTypeStr = "dp";
                    break;
                case StepType.type.PowCharge:
                    strstepTypeStr = "cp";
                    break;
                case StepType.type.ResDcFix:
                    strstepTypeStr = "dr";
                    break;
                case StepType.type.ResCharge:
                    strstepTypeStr = "cr";
                    break;
                case StepType.type.Pause:
                    strstepTypeStr = "pause";
                    break;
                case StepType.type.FrqDC:
                    strstepTypeStr = "sim";
                    break;
                case StepType.type.PCCCV:
                    strstepTypeStr = "pcccv";
                    break;
                case StepType.type.DcVol:
                    strstepTypeStr = "dv";
                    break;
                case StepType.type.CCCD:
                    strstepTypeStr = "cccd";
                    break;
                case StepType.type.Control:
                    strstepTypeStr = "control";
                    break;
                case StepType.type.Pulse:
                    strstepTypeStr = "pulse";
                    break;

            }
            return strstepTypeStr;
        }
        #endregion

        #region 通道状态数据导出处理
        /// <summary>
        /// 处理导出数据尾数
        /// </summary>
        public void ExportChlStatusTailDataMysql(string strSqlHead, List<string> listExportMysql)
        {
            // Sends the MySQL value tuples left after the last flush of ExportChlStatusMysql.
            // Those leftovers can remain when the row at the final index returned early without
            // reaching the flush check.
            try
            {
                if (listExportMysql.Count > 0)
                {
                    // The rows are copied before the caller's list is cleared, so the batch handed
                    // to UploadDataToSql is not emptied by the Clear and the caller can keep
                    // reusing its list.
                    List<string> sListStr = new List<string>();
                    sListStr.AddRange(listExportMysql);
                    listExportMysql.Clear();
                    List<Tuple<ExportDataInfo, string, List<string>>> listExport = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    listExport.Add(new Tuple<ExportDataInfo, string, List<string>>(new ExportDataInfo(), strSqlHead, sListStr));
                    UploadDataToSql(listExport, false);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Appends one "(v1,v2,...)" tuple for the channel to listExportMysql, whose rows all share
        /// the column list in strSqlHead. The values are joined in the enumeration order of
        /// dicValue, which is the order the header's columns have to follow. A channel with no
        /// status values adds nothing.
        /// </summary>
        public void ExportChlStatusMysql(Channel chl, int nIndex, int nCount, string strSqlHead, List<string> listExportMysql)
        {
            try
            {
                Dictionary<ChlStatus, string> dicValue = GetChlStatusValue(chl, out long lPointID, ExportType.ExportSql);

                if (dicValue == null || dicValue.Count == 0)
                {
                    return;
                }

                string strValues = string.Empty;
                if (m_DicChlStatusDataType == null || m_DicChlStatusDataType.Count <= 0)
                {
                    // Without a type map every value is quoted as text, with embedded single
                    // quotes doubled. A null value stays null and string.Join turns it into an
                    // empty item, giving ''.
                    strValues = string.Format("'{0}'", string.Join("','", dicValue.Values.Select(v => v == null ? v : v.Replace("'", "''")).ToList()));
                }
                else
                {
                    List<string> strValue = new List<string>();
                    foreach (var item in dicValue)
                    {
                        DataTypes dataTypes = DataTypes.String;
                        if (m_DicChlStatusDataType.ContainsKey(item.Key))
                        {
                            dataTypes = m_DicChlStatusDataType[item.Key];
                        }
                        // Items missing from the type map are treated as strings.
                        if (dataTypes == DataTypes.String)
                        {
                            string strValueTmp = item.Value.Replace("'", "''");
                            strValue.Add("'" + strValueTmp + "'");

                        }
                        else if (dataTypes == DataTypes.DateTime)
                        {
                            // Date-time text is quoted like a string, and a null value becomes ''.
                            strValue.Add("'" + (item.Value == null ? item.Value : item.Value.Replace("'", "''")) + "'");
                        }
                        else
                        {
                            // A blank value in a numeric column is written as 0, so the tuple
                            // keeps one entry per column.
                            if (string.IsNullOrWhiteSpace(item.Value))
                            {
                                strValue.Add("0");
                                continue;
                            }

                            // Numeric values are inserted unquoted as they were formatted; text
                            // that is not a number is quoted as the string columns are.
                            strValue.Add(IsSqlNumber(item.Value) ? item.Value : "'" + item.Value.Replace("'", "''") + "'");
                        }
                    }
                    strValues = string.Join(",", strValue);
                }

                // The batch is sent when the running index reaches a multiple of 500 or the last
                // index. For nCount = 1203 that happens at indices 499, 999 and 1202.
                listExportMysql.Add(string.Format("({0})", strValues));
                if ((nIndex + 1) % 500 == 0 || nIndex == (nCount - 1))
                {
                    List<string> sListStr = new List<string>();
                    sListStr.AddRange(listExportMysql);
                    listExportMysql.Clear();
                    List<Tuple<ExportDataInfo, string, List<string>>> listExport = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    listExport.Add(new Tuple<ExportDataInfo, string, List<string>>(new ExportDataInfo(), strSqlHead, sListStr));
                    UploadDataToSql(listExport, false);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Serializes the accumulated web-upload rows into a single JSON array, writing DateTime
        /// values as "yyyy-MM-dd HH:mm:ss", and passes it to ExportUpload as ChlStatus data. It
        /// does not clear listChlData, so the caller must clear the list before reusing it.
        /// </summary>
        public void ExportChlStatusTailDataInterfaceUpload(List<Dictionary<string, object>> listChlData)
        {
            try
            {
                if (listChlData.Count == 0)
                {
                    return;
                }

                var timeConvert = new Newtonsoft.Json.Converters.IsoDateTimeConverter();
                timeConvert.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";


                string strValue = JsonConvert.SerializeObject(listChlData, timeConvert);
                //上传WEB
                ExportUpload(strValue, ExportDataType.ChlStatus);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Builds one dictionary for the channel, keyed by the output names in
        /// m_DicChlStatusExport, and appends it to listChlData. Status items with no mapping or
        /// with a blank name are left out. If two items map to the same name, the later one
        /// overwrites the earlier.
        /// </summary>
        public void ExportChlStatusInterfaceUpload(Channel chl, List<Dictionary<string, object>> listChlData)
        {
            try
            {
                Dictionary<ChlStatus, string> dicValue = GetChlStatusValue(chl, out long lPointID, ExportType.InterfaceUpload);
                if (dicValue == null || dicValue.Count == 0)
                {
                    return;
                }

                Dictionary<string, object> dicTmp = new Dictionary<string, object>();


                foreach (var item in dicValue)
                {
                    if (m_DicChlStatusExport.ContainsKey(item.Key))
                    {
                        string strKey = m_DicChlStatusExport[item.Key];
                        if (!string.IsNullOrWhiteSpace(strKey))
                        {
                            // AuxTemp and AuxVol arrive as JSON text, in the shape
                            // GetAuxTempString builds for web upload. Deserializing that text lets
                            // the serializer emit it as a nested array rather than an escaped
                            // string.
                            if (item.Key == ChlStatus.AuxTemp || item.Key == ChlStatus.AuxVol)
                            {
                                dicTmp[strKey] = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(item.Value);
                            }
                            else
                            {
                                if (m_DicChlStatusDataType.Count <= 0)
                                {
                                    dicTmp[strKey] = item.Value;
                                }
                                else
                                {
                                    DataTypes dataTypes = DataTypes.String;
                                    if (m_DicChlStatusDataType.ContainsKey(item.Key))
                                    {
                                        dataTypes = m_DicChlStatusDataType[item.Key];
                                    }
                                    object dyValue;
                                    // ExportEnum.TryParse converts the text to the configured
                                    // type, and whatever it places in dyValue is stored, even when
                                    // the conversion does not succeed.
                                    ExportEnum.TryParse(dataTypes, item.Value, out dyValue);
                                    dicTmp[strKey] = dyValue;
                                }

                            }
                        }
                    }
                }
                listChlData.Add(dicTmp);
                // Unlike the index-driven exporters, this one flushes on list size: every 500
                // collected dictionaries are sent and the list is cleared. Smaller remainders wait
                // for ExportChlStatusTailDataInterfaceUpload.
                if (listChlData.Count >= 500)
                {
                    ExportChlStatusTailDataInterfaceUpload(listChlData);
                    listChlData.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region MONGODB导出数据
        /// <summary>
        /// 处理导出数据尾数
        /// </summary>
        public void ExportChlStatusTailDataMongoDB(string strTableName, List<object> listMongoValue)
        {
            // Sends the MongoDB objects left after the last flush of ExportChlStatusMongoDB to
            // strTableName with the "replace" mode string. The list is copied before it is cleared
            // so that the upload keeps its own copy.
            try
            {

                if (listMongoValue.Count > 0)
                {
                    List<object> sListObj = new List<object>();
                    sListObj.AddRange(listMongoValue);
                    listMongoValue.Clear();

                    List<Tuple<ExportDataInfo, string, string, List<object>>> listExport = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                    listExport.Add(new Tuple<ExportDataInfo, string, string, List<object>>(new ExportDataInfo(), strTableName, "replace", sListObj));
                    UploadDataToMongoDb(listExport, false);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Adds one object per channel, built by GetObjectDicData from dicHead and the channel's
        /// named and converted status values. The dicValue lookup here only decides whether the
        /// channel has any data; the document fields come from GetDicChlStatusData.
        /// </summary>
        public void ExportChlStatusMongoDB(Channel chl, int nIndex, int nCount, Dictionary<string, object> dicHead, string strTableName, List<object> listExportMongoDB)
        {
            try
            {
                Dictionary<ChlStatus, string> dicValue = GetChlStatusValue(chl, out long lPointID, ExportType.ExportSql);

                if (dicValue == null || dicValue.Count == 0)
                {
                    return;
                }

                Dictionary<string, object> dicDataTmp = GetDicChlStatusData(chl);

                object obj = GetObjectDicData(dicHead, dicDataTmp);
                // A null object is not added, but the flush check below still runs, so a batch
                // boundary is still honoured.
                if (obj != null)
                {
                    listExportMongoDB.Add(obj);
                }

                // Flushes at every 500th index and at the last one, using the same index rule as
                // the MySQL exporter.
                if ((nIndex + 1) % 500 == 0 || nIndex == (nCount - 1))
                {
                    List<object> listTmp = new List<object>();
                    listTmp.AddRange(listExportMongoDB);
                    listExportMongoDB.Clear();
                    List<Tuple<ExportDataInfo, string, string, List<object>>> listExport = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                    listExport.Add(new Tuple<ExportDataInfo, string, string, List<object>>(new ExportDataInfo(), strTableName, "replace", listTmp));
                    UploadDataToMongoDb(listExport, false);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Converts the channel's status values into a dictionary keyed by the export names in
        /// m_DicChlStatusExport. Items with no mapped name or a blank name are dropped. Values are
        /// converted by ExportEnum.TryParse when a type map exists and are kept as text otherwise.
        /// On an exception the entries added so far are returned.
        /// </summary>
        public Dictionary<string, object> GetDicChlStatusData(Channel chl)
        {
            Dictionary<string, object> dicDataTmp = new Dictionary<string, object>();
            try
            {
                Dictionary<ChlStatus, string> dicValue = GetChlStatusValue(chl, out long lPointID, ExportType.ExportSql);

                if (dicValue.Count == 0)
                {
                    return dicDataTmp;
                }

                foreach (var dic in dicValue)
                {
                    if (m_DicChlStatusExport.ContainsKey(dic.Key))
                    {
                        string strKey = m_DicChlStatusExport[dic.Key];
                        if (!string.IsNullOrWhiteSpace(strKey))
                        {
                            if (m_DicChlStatusDataType.Count <= 0)
                            {
                                dicDataTmp[strKey] = dic.Value;
                            }
                            else
                            {
                                DataTypes dataTypes = DataTypes.String;
                                if (m_DicChlStatusDataType.ContainsKey(dic.Key))
                                {
                                    dataTypes = m_DicChlStatusDataType[dic.Key];
                                }
                                object dyValue;
                                ExportEnum.TryParse(dataTypes, dic.Value, out dyValue);
                                dicDataTmp[strKey] = dyValue;
                            }
                        }
                    }
                }

                return dicDataTmp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicDataTmp;
            }
        }
        #endregion

        #region SQLServer导出数据
        /// <summary>
        /// Sends the SQL Server rows left after the last flush. DataTable.Copy duplicates both the
        /// schema and the rows, so clearing the caller's table afterwards leaves the batch being
        /// uploaded intact.
        /// </summary>
        public void ExportChlStatusTailDataSqlServer(string strTableName, DataTable listExportSqlServer)
        {
            try
            {
                if (listExportSqlServer.Rows.Count > 0)
                {
                    DataTable dtTmp = listExportSqlServer.Copy();
                    listExportSqlServer.Clear();

                    List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>> listExport = new List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>>();
                    listExport.Add(new Tuple<ExportDataInfo, string, DataTable, ExportDataType>(new ExportDataInfo(), strTableName, dtTmp, ExportDataType.ChlStatus));
                    UploadDataToSqlSqlServer(listExport, false);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Adds one row for the channel to the caller's DataTable. The values are placed in the
        /// enumeration order of dicValue, and Rows.Add maps them to columns by position. String
        /// items stay as text, DateTime items are parsed, and other types are converted with the
        /// TypeConverter for the SQL Server type that ToSqlServerDTType returns.
        /// </summary>
        public void ExportChlStatusSqlServer(Channel chl, int nIndex, int nCount, string strTableName, DataTable listExportSqlServer)
        {
            try
            {
                Dictionary<ChlStatus, string> dicValue = GetChlStatusValue(chl, out long lPointID, ExportType.ExportSql);

                if (dicValue == null || dicValue.Count == 0)
                {
                    return;
                }

                List<Object> sListObj = new List<object>();
                if (m_DicChlStatusDataType == null || m_DicChlStatusDataType.Count <= 0)
                {
                    sListObj.AddRange(dicValue.Values);
                }
                else
                {
                    foreach (var item in dicValue)
                    {
                        DataTypes dataTypes = DataTypes.String;
                        if (m_DicChlStatusDataType.ContainsKey(item.Key))
                        {
                            dataTypes = m_DicChlStatusDataType[item.Key];
                        }
                        if (dataTypes == DataTypes.String)
                        {
                            sListObj.Add(item.Value);
                        }
                        else if (dataTypes == DataTypes.DateTime)
                        {
                            sListObj.Add(DateTime.Parse(item.Value));
                        }
                        else
                        {
                            // A blank value in a numeric column is stored as the integer 0.
                            if (string.IsNullOrWhiteSpace(item.Value))
                            {
                                sListObj.Add(0);
                                continue;
                            }

                            var tc = TypeDescriptor.GetConverter(ToSqlServerDTType(dataTypes));
                            if (tc.CanConvertFrom(item.Value.GetType()))
                            {
                                Object o1 = tc.ConvertFrom(item.Value);
                                sListObj.Add(o1);
                            }
                        }
                    }
                }

                // An exception anywhere while this row is being built is logged by the catch
                // below, and the row is not added.
                listExportSqlServer.Rows.Add(sListObj.ToArray());
                if ((nIndex + 1) % 500 == 0 || nIndex == (nCount - 1))
                {
                    DataTable dtTmp = listExportSqlServer.Copy();
                    listExportSqlServer.Clear();

                    List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>> listExport = new List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>>();
                    listExport.Add(new Tuple<ExportDataInfo, string, DataTable, ExportDataType>(new ExportDataInfo(), strTableName, dtTmp, ExportDataType.ChlStatus));
                    UploadDataToSqlSqlServer(listExport, false);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region TDengine导出数据
        /// <summary>
        /// Builds a TDengine value tuple whose first field is the point ID returned by
        /// GetChlStatusValue, and groups the tuples by strSqlHead so that different heads can share
        /// one buffer. When a batch boundary is reached, every head's list is sent together.
        /// </summary>
        public void ExportChlStatusTDengine(Channel chl, int nIndex, int nCount, string strSqlHead, Dictionary<string, List<string>> listExportTDengine)
        {
            try
            {
                Dictionary<ChlStatus, string> dicValue = GetChlStatusValue(chl, out long lPointID, ExportType.ExportSql);

                if (dicValue == null || dicValue.Count == 0)
                {
                    return;
                }

                // The device, unit and channel IDs and PC_Name are removed from the values, so the
                // tuple carries only the point ID and the remaining status values.
                dicValue.Remove(ChlStatus.DevId);
                dicValue.Remove(ChlStatus.UnitId);
                dicValue.Remove(ChlStatus.ChlId);
                dicValue.Remove(ChlStatus.PC_Name);

                string strValues = string.Empty;
                if (m_DicChlStatusDataType == null || m_DicChlStatusDataType.Count <= 0)
                {
                    // Without a type map the point ID goes in unquoted and every other value is
                    // quoted with single quotes doubled. For example, a point ID of 7 with values
                    // A and B gives 7,'A','B'.
                    strValues = string.Format("{0},'{1}'",lPointID, string.Join("','", dicValue.Values.Select(v => v == null ? v : v.Replace("'", "''")).ToList()));
                }
                else
                {
                    List<string> strValue = new List<string>();
                    strValue.Add(lPointID.ToString());
                    foreach (var item in dicValue)
                    {
                        DataTypes dataTypes = DataTypes.String;
                        if (m_DicChlStatusDataType.ContainsKey(item.Key))
                        {
                            dataTypes = m_DicChlStatusDataType[item.Key];
                        }
                        if (dataTypes == DataTypes.String)
                        {
                            string strValueTmp = item.Value.Replace("'", "''");
                            strValue.Add("'" + strValueTmp + "'");

                        }
                        else if (dataTypes == DataTypes.DateTime)
                        {
                            strValue.Add("'" + (item.Value == null ? item.Value : item.Value.Replace("'", "''")) + "'");
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(item.Value))
                            {
                                strValue.Add("0");
                                continue;
                            }

                            // Text that is not a number is quoted as the string columns are.
                            strValue.Add(IsSqlNumber(item.Value) ? item.Value : "'" + item.Value.Replace("'", "''") + "'");
                        }
                    }
                    strValues = string.Join(",", strValue);
                }

                // A head seen for the first time gets a new list.
                if (!listExportTDengine.ContainsKey(strSqlHead))
                {
                    listExportTDengine[strSqlHead] = new List<string>();
                }
                listExportTDengine[strSqlHead].Add("(" + strValues + ")");
                // The boundary uses this call's index, so one flush sends the pending rows of
                // every head at the same time.
                if ((nIndex + 1) % 500 == 0 || nIndex == (nCount - 1))
                {
                    List<Tuple<ExportDataInfo, string, List<string>>> listExport = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    foreach (var kv in listExportTDengine)
                    {
                        string key = kv.Key;
                        List<string> value = kv.Value;
                        listExport.Add(new Tuple<ExportDataInfo, string, List<string>>(new ExportDataInfo(), key, value));
                    }
                    // The per-head lists themselves are handed to the upload. Clearing the
                    // dictionary only detaches them, so the next rows start in new lists.
                    listExportTDengine.Clear();
                    UploadDataToSqlTDengine(listExport, false);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sends whatever TDengine tuples are still grouped under any head after the last indexed
        /// flush, and clears the dictionary so it can be reused.
        /// </summary>
        public void ExportChlStatusTailDataTDengine(Dictionary<string, List<string>> listExportTDengine)
        {
            try
            {
                if (listExportTDengine.Count > 0)
                {
                    List<Tuple<ExportDataInfo, string, List<string>>> listExport = new List<Tuple<ExportDataInfo, string, List<string>>>();

                    foreach (var kv in listExportTDengine)
                    {
                        string key = kv.Key;
                        List<string> value = kv.Value;
                        listExport.Add(new Tuple<ExportDataInfo, string, List<string>>(new ExportDataInfo(),key, value));
                    }
                    listExportTDengine.Clear();
                    UploadDataToSqlTDengine(listExport, false);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #endregion
    }
}
