/*
 * Builds per-type statistics from auxiliary channel values and the leading text of the SQL
 * statements used to export test data. GetStepAuxCalcData reads every auxiliary channel of an
 * NdcFile at one record position, pools the values by aux data type, and passes each pool to
 * CalcAuxData. CalcAuxData folds the pool into cycle or step accumulator lists that the caller
 * keeps between calls. The GetSqlStrHead variants produce a statement prefix ending in " values ":
 * a replace for MySQL, a bracketed insert for SQL Server, or a TDengine insert that auto-creates a
 * subtable from a super table with tags. The private query helpers look up test records for
 * channels and pick the table layout by server version, and GetDictionarySql splits channel
 * filters into OR-joined queries of at most 500 channels each.
 */
using Common;
using static Common.DataFlag;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DravoTor
{
    public partial class DataProcess
    {
		/// <summary>
		/// Each aux channel is read at position nSeq, and its values are pooled per configured aux
		/// data type. Each pool then goes to the record, cycle and step outputs that both configure
		/// that type and are enabled by their flag. For example, two aux channels giving 25.1 and
		/// 26.3 for one type pool to [25.1, 26.3], and a Max calculation then yields 26.3.
		/// Exceptions are logged and swallowed, so the output lists may already hold part of this
		/// call's results.
		/// </summary>
		public void GetStepAuxCalcData(Common.Ndc.NdcFile ndc, UInt32 nSeq, List<CalcAuxData> listCycleCalcAuxData, List<CalcAuxData> listStepCalcAuxData, Dictionary<ExportEnum.AuxDataType, List<double>> dicRecordAuxData,
            List<double> listAuxTemp, bool bCycle, bool bStep, bool bRecord)
        {
            try
            {
                // With all three flags off no output would be written, so the file is not touched
                // at all.
                if (!bCycle && !bStep && !bRecord)
                {
                    return;
                }
                // Nothing can be produced when no aux data type is configured and the AuxTemp
                // record column is not exported.
                if (m_DicAllAuxDataType.Count == 0 && !m_DicRecordExport.ContainsKey(ExportEnum.DfType.AuxTemp))
                {
                    return;
                }
                // Every aux channel is positioned with this same value, so the pooled values
                // belong to one record.
                UInt32 nReviseSeq = nSeq;
                int nAuxCont = ndc.GetAuxCount();
                if (nAuxCont <= 0)
                {
                    return;
                }
                List<CustomItem> listCustom = ndc.GetAllCustom();
                List<CustomDItem> listCustomD = ndc.GetAllCustomD();
                // Values are pooled by type across all aux channels, in channel order. A type gets
                // a key only when at least one channel returned values for it.
                Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData = new Dictionary<ExportEnum.AuxDataType, List<double>>();
                for (int m=0;m<nAuxCont;m++)
                {
                    long lKey = ndc.GetAuxKey(m);
                    // A channel whose seek fails is skipped, and the remaining channels are still
                    // read.
                    ndc.Seek(lKey, nReviseSeq);
                    if (!ndc.IsOK())
                    {
                        continue;
                    }
                    if (m_DicRecordExport.ContainsKey(ExportEnum.DfType.AuxTemp) && bRecord)
					{
                        // Each channel that seeks successfully adds one entry in channel order, so
                        // a call adds up to nAuxCont values. The list is appended to and never
                        // cleared here.
                        listAuxTemp.Add(ndc.AuxValue());
                    }
                    foreach (var item in m_DicAllAuxDataType)
                    {
                        ExportEnum.AuxDataType emType = item.Key;
                        List<double> listValue = new List<double>();
                        // The aux data type is mapped to a unit type for GetAuxValue. Only a true
                        // result with a non-empty list contributes, which also keeps CalcAuxData
                        // from receiving an empty list.
                        if(GetAuxValue(ndc,lKey,listCustom,listCustomD,ExportEnum.GetUnitType(emType),listValue) && listValue != null && listValue.Count > 0)
						{
                            if (!dicAuxData.ContainsKey(item.Key))
                            {
                                dicAuxData[item.Key] = new List<double>();
                            }
                            dicAuxData[item.Key].AddRange(listValue);
                        }
                    }
                }
                // One pooled type can feed the record, cycle and step outputs in the same pass.
                foreach (var item in dicAuxData)
                {
					if (m_DicRecordAuxDataType.ContainsKey(item.Key) && bRecord)
                    {
                        // The record output receives the pooled list itself and replaces any list
                        // left for this type by an earlier call.
                        dicRecordAuxData[item.Key] = item.Value;
                    }
                    if (m_DicCycleAuxDataType.ContainsKey(item.Key) && bCycle)
                    {
                        // The cycle and step accumulators live with the caller, so the extremes
                        // stored in them cover every record passed in for that cycle or step.
                        CalcAuxData(item.Key, m_DicCycleAuxDataType[item.Key], item.Value, listCycleCalcAuxData);
                    }
                    if(m_DicStepAuxDataType.ContainsKey(item.Key) && bStep)
                    {
                        CalcAuxData(item.Key, m_DicStepAuxDataType[item.Key], item.Value, listStepCalcAuxData);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Finds or creates the entry for type t in the accumulator list, then updates its
        /// DicCalcAuxData for each requested calculation. Slot 0 of Max and slot 0 of Min hold
        /// running extremes over every call on the entry, and Avg gains one per-call mean per call.
        /// Diff is recomputed from those two slots. For example, calls with [3, 7] and then [5, 9]
        /// leave Max slot 0 = 9, Min slot 0 = 3 and Diff = 6. An empty ListData makes Max, Min or
        /// Average throw, and the exception is logged.
        /// </summary>
        public void CalcAuxData(ExportEnum.AuxDataType t, List<ExportEnum.AuxDataCalcType> listCalc, List<double> ListData, List<CalcAuxData> listStepCalcAuxData)
        {
            try
            {
                // The entry for a type is created the first time the type is seen and reused on
                // later calls, so accumulated values persist as long as the caller keeps the list.
                if (listStepCalcAuxData.FindIndex(p => p.AuxDataT == t) == -1)
                {
                    CalcAuxData data = new CalcAuxData();
                    data.AuxDataT = t;
                    listStepCalcAuxData.Add(data);
                }
                var calcData = listStepCalcAuxData.Find(p => p.AuxDataT == t);
                if (calcData == null)
                {
                    return;
                }
                bool bMax = false, bMin = false;
                int nCont = listCalc.Count;
                for (int m = 0; m < nCont; m++)
                {
                    ExportEnum.AuxDataCalcType emCalcType = listCalc[m];
                    if (emCalcType == ExportEnum.AuxDataCalcType.Max)
                    {
                        double dMax = ListData.Max();
                        if(!calcData.DicCalcAuxData.ContainsKey(emCalcType))
                        {
                            calcData.DicCalcAuxData[emCalcType] = new List<double>() { dMax };
                        } 
                        // A new entry starts with this call's value. After that, slot 0 only
                        // rises: with 7 stored, a call whose max is 9 sets 9, while a later call
                        // whose max is 5 leaves 9.
                        if (dMax > calcData.DicCalcAuxData[emCalcType][0])
                        {
                            calcData.DicCalcAuxData[emCalcType][0] = dMax;
                        }
                        bMax = true;
                    }
                    else if (emCalcType == ExportEnum.AuxDataCalcType.Min)
                    {
                        double dMin = ListData.Min();
                        if (!calcData.DicCalcAuxData.ContainsKey(emCalcType))
                        {
                            calcData.DicCalcAuxData[emCalcType] = new List<double>() { dMin };
                        }
                        // Mirror of the Max rule: slot 0 only falls. With 3 stored, a call whose
                        // min is 5 leaves 3.
                        if (dMin < calcData.DicCalcAuxData[emCalcType][0])
                        {
                            calcData.DicCalcAuxData[emCalcType][0] = dMin;
                        }
                        calcData.DicCalcAuxData[emCalcType].Add(ListData.Min());
                        bMin = true;
                    }
                    else if(emCalcType == ExportEnum.AuxDataCalcType.Avg)
                    {
                        // Each call appends its own mean instead of updating an overall mean, so
                        // calls with [2, 4] and then [6] give [3, 6].
                        double dAvg = ListData.Average();
                        if (!calcData.DicCalcAuxData.ContainsKey(emCalcType))
                        {
                            calcData.DicCalcAuxData[emCalcType] = new List<double>() { dAvg };
                        }
                        else
                        {
                            calcData.DicCalcAuxData[emCalcType].Add(dAvg);
                        }
                    }
                }
                // Diff reads slot 0 of both Max and Min, so it is computed only when both were
                // processed in this call. Otherwise any earlier Diff is left unchanged.
                if (listCalc.FindIndex(p => p == ExportEnum.AuxDataCalcType.Diff) != -1 && bMax && bMin)
                {
                    // The Diff list is replaced each time, so it always holds a single value, for
                    // example 9 − 3 = 6.
                    calcData.DicCalcAuxData[ExportEnum.AuxDataCalcType.Diff] = new List<double>() { calcData.DicCalcAuxData[ExportEnum.AuxDataCalcType.Max][0] - calcData.DicCalcAuxData[ExportEnum.AuxDataCalcType.Min][0] };
                }
			}
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

		/// <summary>
		/// Joins the dictionary values, in enumeration order, as the column list. Value tuples
		/// appended after " values " must follow that same order. For example, values "volt" and
		/// "curr" with table "t" give "replace into t (volt,curr)  values ". An empty or null
		/// dictionary returns an empty string. In MySQL, REPLACE deletes an existing row that has
		/// the same primary or unique key before inserting.
		/// </summary>
		public string GetSqlStrHead<T>(Dictionary<T, string> dicExport, string strTableName, bool bInsertType = true)
        {
            string strSql = string.Empty;
            try
            {
                if (dicExport == null || dicExport.Count == 0)
                {
                    return strSql;
                }
                var list = new List<string>();
                list.AddRange(dicExport.Values.ToList());
                StringBuilder sb = new StringBuilder();
                sb.Append("replace into ");
                sb.Append(strTableName);
                sb.Append(string.Format(" ({0}) ", string.Join(",", list)));
                sb.Append(" values ");
                strSql = sb.ToString();
                return strSql;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strSql;
            }
		}

		/// <summary>
		/// Same prefix as GetSqlStrHead, but as an insert with the table and every column bracketed
		/// for SQL Server. Values "volt" and "curr" with table "t" give "insert into [t]
		/// ([volt],[curr])  values ".
		/// </summary>
		public string GetSqlStrHeadSqlServer<T>(Dictionary<T, string> dicExport, string strTableName, bool bInsertType = true)
		{
			string strSql = string.Empty;
			try
			{
				if (dicExport == null || dicExport.Count == 0)
				{
					return strSql;
				}
				var list = new List<string>();
				list.AddRange(dicExport.Values.ToList());
				StringBuilder sb = new StringBuilder();
				sb.Append("insert into [");
				sb.Append(strTableName);
				sb.Append(string.Format("] ([{0}]) ", string.Join("],[", list)));
				sb.Append(" values ");
				strSql = sb.ToString();
				return strSql;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
				return strSql;
			}
		}

		/// <summary>
		/// Builds a TDengine insert into a per-device subtable, with USING and TAGS so that the
		/// subtable is created from super table strSTableName if it is missing. The column list is
		/// "ts" followed by the export columns, minus the channel-identifying and PC-name columns,
		/// which are given as tag values instead. An empty or null dictionary, or an exception,
		/// returns an empty string.
		/// </summary>
		public string GetSqlStrHeadTDengine<T>(Dictionary<T, string> dicExport, string strTableName, string strSTableName, ChlTestData chldata, Channel chl = null, string devID=null)
        {
            string strSql = string.Empty;
            try
            {
                if (dicExport == null || dicExport.Count == 0)
                {
                    return strSql;
                }
                string strDev = null;
                if (devID!=null)
                {
                    strDev = devID;
                }
                else
                {
					// The device string is taken from devID first, then chl, then chldata. chldata
					// must be non-null when both devID and chl are null.
					strDev = chl==null ? chldata.devUnitChl_ID_ToString() : chl.devUnitChl_ID_ToString(); 
                }
				var list = new List<string>();
                // The timestamp column comes first, so each value tuple must start with the
                // timestamp.
                list.Add("ts");
                List<string> dValueList = new List<string>();
				// The concrete dictionary type is matched to decide which keys are tags. For any
				// other dictionary type, dValueList stays empty and only ts is listed.
				if (dicExport is Dictionary<ExportEnum.DfType, string> dicDfType)
                {
                    dValueList = (from item in dicDfType where item.Key != ExportEnum.DfType.Chl && item.Key != ExportEnum.DfType.PC_Name select item.Value).ToList();
                }
                else if(dicExport is Dictionary<ExportEnum.StepSet, string> dicStepSet)
                {
                    dValueList = (from item in dicStepSet where item.Key != ExportEnum.StepSet.Chl && item.Key != ExportEnum.StepSet.PC_Name select item.Value).ToList();
                }
                else if (dicExport is Dictionary<ExportEnum.ChlStatus, string> dicChlStatus)
                {
                    dValueList = (from item in dicChlStatus where (item.Key != ExportEnum.ChlStatus.DevId && item.Key != ExportEnum.ChlStatus.UnitId && item.Key != ExportEnum.ChlStatus.ChlId && item.Key != ExportEnum.ChlStatus.PC_Name) select item.Value).ToList();
                }
                else if (dicExport is Dictionary<ExportEnum.Log, string> dicLog)
                {
                    dValueList = (from item in dicLog where item.Key != ExportEnum.Log.Chl && item.Key != ExportEnum.Log.PC_name select item.Value).ToList();
                }
				else if (dicExport is Dictionary<ExportEnum.DevInfo, string> dicDevInfo)
				{
					dValueList = (from item in dicDevInfo where item.Key != ExportEnum.DevInfo.Device_Code && item.Key != ExportEnum.DevInfo.PC_Name select item.Value).ToList();
				}

				list.AddRange(dValueList);
                StringBuilder sb = new StringBuilder();
                // The subtable name is derived from the table name and the device string, giving
                // each device its own subtable.
                string strSubTableName = GetSubTableName(strTableName, strDev);
                sb.Append("insert into `");
                sb.Append(strSubTableName);
                sb.Append(string.Format("` (`{0}`) ", string.Join("`,`", list)));
                sb.Append("USING `"+strSTableName+"`");

                // Channel status rows carry the device, unit and channel numbers as separate
                // unquoted tags plus the quoted host name. All other kinds carry the device string
                // and host name, as in " TAGS ('<dev>','<host>')".
                if (dicExport is Dictionary<ExportEnum.ChlStatus, string>)
				{
                    if (chl==null)
                    {
						sb.Append(string.Format(" TAGS ({0},{1},{2},'{3}')",chldata.DevID,chldata.UnitIDDisplay,chldata.ChlIDDisplay, strHostName));
					}
                    else
                    {
						sb.Append(string.Format(" TAGS ({0},{1},{2},'{3}')", chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay, strHostName));
					}
				}
				else
				{
					sb.Append(" TAGS ('"+strDev+"','"+strHostName+ "')");
				}
                sb.Append(" values ");
                strSql = sb.ToString();
                return strSql;
            }
            catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
                return strSql;
            }
        }

        /// <summary>
        /// Reads one test record for the channel and returns it as ChlTestData, or null when no row
        /// matches or an exception occurs. Only the first row is used. On older servers the test
        /// table is joined with barcode_history on device, unit, channel and test. On newer servers
        /// the barcode is read from the test table, and history rows come from a suffixed h_test
        /// table.
        /// </summary>
        private ChlTestData GetTestData(Channel chl, uint nTestId, uint nExportTestID, Common.Version.ServerVersion svrVer)
        {
            try
            {
                ChlTestData chlInfo = new ChlTestData();
                if (svrVer < Common.Version.ServerVersion.V4_250_0_0)
                {
                    StringBuilder sb = new StringBuilder("select a.dev_uid,a.unit_id,a.chl_id,a.ndc_path,b.battery_code,a.start_time from ");
                    // A requested test that differs from nTestId is read from the history table,
                    // and a matching one from the current test table.
                    if (nExportTestID != nTestId)
                    {
                        sb.Append("h_test ");
                    }
                    else
                    {
                        sb.Append("test ");
                    }
                    sb.Append(" a inner join barcode_history b on ");
                    sb.Append(" a.dev_uid = b.dev_uid and a.unit_id = b.unit_id and a.chl_id = b.chl_id and a.test_id = b.test_id  where ");
                    // The alias "a" qualifies the filter columns, because both joined tables have
                    // dev_uid, unit_id, chl_id and test_id.
                    string chlSql = GetChlSql(chl, nExportTestID, sb.ToString(), "a");
                    DataView dv = MySqlHelper.Execute("127.0.0.1", chlSql);
                    if (dv.Count < 1)
                    {
                        return null;
                    }
                    chlInfo.DevUid = Sql.ParseUInt32(dv, 0, "dev_uid");
                    chlInfo.UnitID = Sql.ParseByte(dv, 0, "unit_id");
                    chlInfo.ChlID = Sql.ParseInt32(dv, 0, "chl_id");
                    chlInfo.NdcPath = Sql.ParseStr(dv, 0, "ndc_path");
                    string str = string.Empty;
                    str = StrChg.ChangeBarcode(Sql.ParseStr(dv, 0, "battery_code"));
                    chlInfo.BarCode = StrChg.ChangeBarcode(str);
                    // TestID is set from the requested id, not read from the row.
                    chlInfo.TestID = nExportTestID;
                    chlInfo.StartTime = Sql.ParseDateTime(dv, 0, "start_time");
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    // The history table suffix is looked up for the channel and the test being
                    // exported, and it is prefixed with "h_test" to form the table name.
                    string strSuffixTableName = MySql.LookForTableName(chl.SvrIP, chl.DevType, chl.DevID, (int)chl.UnitID, chl.ChlID, nExportTestID);//历史表需要查询表名后缀
                    strSuffixTableName = "h_test" + strSuffixTableName;
                    if (nExportTestID != nTestId)
                    {
                        sb.Append("select dev_uid,unit_id,chl_id,test_id, battery_code,ndc_path,start_time from " + strSuffixTableName + " where "); //分表处理
                    }
                    else
                    {
                        sb.Append("select dev_uid,unit_id,chl_id,test_id, battery_code,ndc_path,start_time from test where ");
                    }
                    // No alias is passed, because this query reads a single table.
                    string chlSql = GetChlSql(chl, nExportTestID, sb.ToString());
                    DataView dv = MySqlHelper.Execute("127.0.0.1", chlSql);
                    if (dv.Count < 1)
                    {
                        return null;
                    }
                    chlInfo.DevUid = Sql.ParseUInt32(dv, 0, "dev_uid");
                    chlInfo.UnitID = Sql.ParseByte(dv, 0, "unit_id");
                    chlInfo.ChlID = Sql.ParseInt32(dv, 0, "chl_id");
                    string str = string.Empty;
                    str = StrChg.ChangeBarcode(Sql.ParseStr(dv, 0, "battery_code"));
                    chlInfo.BarCode = StrChg.ChangeBarcode(str);
                    chlInfo.NdcPath = Sql.ParseStr(dv, 0, "ndc_path");
                    chlInfo.TestID = nExportTestID;
                    chlInfo.StartTime = Sql.ParseDateTime(dv, 0, "start_time");
                }
                return chlInfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Appends equality filters on device uid, unit, channel and test to strSql. When
        /// strOnTable is given, each column is qualified with it. For example, alias "a", DevUid 5,
        /// unit 1, channel 3 and test 12 give " a.dev_uid = 5  and a.unit_id = 1  and a.chl_id = 3
        /// and a.test_id = 12". Returns an empty string on exception.
        /// </summary>
        private string GetChlSql(Channel chl, uint nTestId, string strSql, string strOnTable = "")
        {
            try
            {
                StringBuilder sb = new StringBuilder(strSql);
                if (string.IsNullOrWhiteSpace(strOnTable))
                {
                    sb.Append(string.Format(" dev_uid = {0} ", chl.DevUid));
                    sb.Append(string.Format(" and unit_id = {0} ", chl.UnitID));
                    sb.Append(string.Format(" and chl_id = {0} ", chl.ChlID));
                    sb.Append(string.Format(" and test_id = {0}", nTestId));
                }
                else
                {
                    sb.Append(string.Format(" {0}.dev_uid = {1} ", strOnTable, chl.DevUid));
                    sb.Append(string.Format(" and {0}.unit_id = {1} ", strOnTable, chl.UnitID));
                    sb.Append(string.Format(" and {0}.chl_id = {1} ", strOnTable, chl.ChlID));
                    sb.Append(string.Format(" and {0}.test_id = {1}", strOnTable, nTestId));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Lists the channel's history test ids greater than nLastId, in ascending order. For
        /// example, history tests 8, 11 and 15 with nLastId 10 give [11, 15]. The row filters use
        /// chl's fields, while the newer-server table lookup uses the separate device, unit,
        /// channel and test arguments. An exception returns whatever ids were collected so far.
        /// </summary>
        private List<uint> GetListTestID(Channel chl, uint nLastId, string strSvrIP, byte btDevType, ushort sDevID,byte btUnitID, int nChlID, uint nTestID = 0)
        {
            List<uint> TestIdList = new List<uint>();
            try
            {
                // The server version is fetched on every call from strSvrIP, so one call can take
                // either path.
                if (MySql.GetSvrVersion(strSvrIP, false) < Common.Version.ServerVersion.V4_250_0_0)
                {
                    StringBuilder sb = new StringBuilder("select test_id from `h_test` where ");
                    sb.Append(string.Format(" dev_uid = {0}", chl.DevUid));
                    sb.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    sb.Append(string.Format(" and chl_id = {0}", chl.ChlID));
                    sb.Append(string.Format(" and test_id > {0}", nLastId));
                    sb.Append(" order by test_id");
                    DataView dv = MySqlHelper.Execute("127.0.0.1", sb.ToString());
                    for (int i = 0; i < dv.Count; i++)
                    {
                        TestIdList.Add(Sql.ParseUInt32(dv, i, "test_id"));
                    }
                }
                else
                {
                    string strSuffixTableName = MySql.LookForTableName(strSvrIP, (Common.DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                    // When no history table is found, an empty list is returned, the same result
                    // as having no newer tests.
                    if (string.IsNullOrWhiteSpace(strSuffixTableName))
                    {
                        return TestIdList;
                    }
                    strSuffixTableName = "h_test" + strSuffixTableName;
                    StringBuilder sb = new StringBuilder("select test_id from ");
                    sb.Append(" `"+ strSuffixTableName + "` where ");
                    sb.Append(string.Format(" dev_uid = {0}", chl.DevUid));
                    sb.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    sb.Append(string.Format(" and chl_id = {0}", chl.ChlID));
                    sb.Append(string.Format(" and test_id > {0}", nLastId));
                    sb.Append(" order by test_id");
                    DataView dv = MySqlHelper.Execute("127.0.0.1", sb.ToString());
                    for (int i = 0; i < dv.Count; i++)
                    {
                        TestIdList.Add(Sql.ParseUInt32(dv, i, "test_id"));
                    }
                }
                return TestIdList;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return TestIdList;
            }
        }

        /// <summary>
        /// Collects current test records for many channels with batched queries from
        /// GetDictionarySql. Each channel's TestID, or the server's current test id when TestID is
        /// 0, selects the row. On older servers barcodes come from a second pass over
        /// barcode_history. On newer servers the test table already holds them. An exception
        /// returns the records gathered so far.
        /// </summary>
        private List<ChlTestData> GetListTestData(List<Channel> listChl, Common.Version.ServerVersion svrVer)
        {
            List<ChlTestData> listTestData = new List<ChlTestData>();
            try
            {
                if (svrVer < Common.Version.ServerVersion.V4_250_0_0)
                {
                    StringBuilder sb = new StringBuilder("select dev_uid,unit_id,chl_id,test_id, ndc_path from test where ");
                    Dictionary<int, string> dicChl = GetDictionarySql(listChl, sb.ToString());
                    foreach (var item in dicChl)
                    {
                        DataView dv = MySqlHelper.Execute("127.0.0.1", item.Value);
                        for (int i = 0; i < dv.Count; i++)
                        {
                            ChlTestData chlInfo = new ChlTestData();
                            chlInfo.DevUid = Sql.ParseUInt32(dv, i, "dev_uid");
                            chlInfo.UnitID = Sql.ParseByte(dv, i, "unit_id");
                            chlInfo.ChlID = Sql.ParseInt32(dv, i, "chl_id");
                            chlInfo.NdcPath = Sql.ParseStr(dv, i, "ndc_path");
                            chlInfo.TestID = Sql.ParseUInt32(dv, i, "test_id");
                            listTestData.Add(chlInfo);
                        }
                    }

                    // The first pass has already filled listTestData, and this second pass only
                    // sets BarCode on those entries.
                    sb = new StringBuilder("select dev_uid,unit_id,chl_id,battery_code from barcode_history where");
                    dicChl = GetDictionarySql(listChl, sb.ToString());
                    foreach (var item in dicChl)
                    {
                        DataView dv = MySqlHelper.Execute("127.0.0.1", item.Value);
                        for (int i = 0; i < dv.Count; i++)
                        {
                            ChlTestData chlInfo = new ChlTestData();
                            chlInfo.DevUid = Sql.ParseUInt32(dv, i, "dev_uid");
                            chlInfo.UnitID = Sql.ParseByte(dv, i, "unit_id");
                            chlInfo.ChlID = Sql.ParseInt32(dv, i, "chl_id");
                            // Barcode rows are matched to test records by device uid, unit and
                            // channel only. The first matching record receives the barcode, a
                            // later row for the same channel overwrites it, and rows for channels
                            // with no test record are ignored.
                            int nIndex = listTestData.FindIndex(p => p.DevUid == chlInfo.DevUid && p.UnitID == chlInfo.UnitID && p.ChlID == chlInfo.ChlID);
                            if (nIndex != -1)
                            {
                                listTestData[nIndex].BarCode = Sql.ParseStr(dv, i, "battery_code");
                            }
                        }
                    }
                }
                else
                {
                    StringBuilder sb = new StringBuilder("select dev_uid,unit_id,chl_id,test_id, battery_code,ndc_path from test where");
                    Dictionary<int, string> dicChl = GetDictionarySql(listChl, sb.ToString());
                    foreach (var item in dicChl)
                    {
                        DataView dv = MySqlHelper.Execute("127.0.0.1", item.Value);
                        for (int i = 0; i < dv.Count; i++)
                        {
                            ChlTestData chlInfo = new ChlTestData();
                            chlInfo.DevUid = Sql.ParseUInt32(dv, i, "dev_uid");
                            chlInfo.UnitID = Sql.ParseByte(dv, i, "unit_id");
                            chlInfo.ChlID = Sql.ParseInt32(dv, i, "chl_id");
                            chlInfo.BarCode = Sql.ParseStr(dv, i, "battery_code");
                            chlInfo.NdcPath = Sql.ParseStr(dv, i, "ndc_path");
                            chlInfo.TestID = Sql.ParseUInt32(dv, i, "test_id");
                            listTestData.Add(chlInfo);
                        }
                    }
                }
                return listTestData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listTestData;
            }
        }

        /// <summary>
        /// Turns each channel into a parenthesised filter on device uid, unit, channel and test,
        /// and ORs the filters together in batches of 500 appended to strSql. Each batch is keyed
        /// by its index and ordered by dev_uid, unit_id, chl_id. For example, 1200 channels give
        /// keys 0, 1 and 2 with 500, 500 and 200 filters. An empty list gives an empty dictionary.
        /// </summary>
        private Dictionary<int, string> GetDictionarySql(List<Channel> listChl, string strSql)
        {
            Dictionary<int, string> dicSql = new Dictionary<int, string>();
            try
            {
                List<string> listChlSql = new List<string>();
                int nChlCont = listChl.Count;
                for (int j = 0; j < nChlCont; j++)
                {
                    Channel chl = listChl[j];
                    uint nTestId = chl.TestID;
                    // A TestID of 0 is replaced by the channel's current test id from its server,
                    // one lookup per such channel.
                    if (nTestId == 0)
                    {
                        nTestId = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, (int)chl.UnitID, chl.ChlID);
                    }
                    StringBuilder sb = new StringBuilder();
                    sb.Append(string.Format("(dev_uid = {0} ", chl.DevUid));
                    sb.Append(string.Format("and unit_id = {0} ", chl.UnitID));
                    sb.Append(string.Format("and chl_id = {0} ", chl.ChlID));
                    sb.Append(string.Format("and test_id = {0})", nTestId));
                    listChlSql.Add(sb.ToString());
                    
                    // A batch is closed after every 500th channel and after the last channel, so a
                    // final partial batch is still emitted.
                    if ((j + 1) % 500 == 0 || j == nChlCont - 1)
                    {
                        // Integer division maps the closing index to its batch, so j = 499 gives 0
                        // and j = 1199 gives 2. The leading space from the format keeps the
                        // filters apart from a prefix that ends in "where".
                        dicSql[j / 500] = string.Format("{0} {1} order by dev_uid,unit_id,chl_id", strSql, string.Join(" or ", listChlSql));
                        listChlSql.Clear();
                    }
                }
                return dicSql;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicSql;
            }
        }
    }
}
