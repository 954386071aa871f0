/*
 * Forwards MongoDB work to MongoDbHelper and passes the configured server (SqlIP) and database
 * (SqlName), so each caller supplies only a collection name and its arguments. Each wrapper logs
 * exceptions and returns a neutral value instead: false, null, 0, or the count read so far.
 * UploadDataToMongoDb processes queued batches: it writes a whole batch first, then falls back to
 * single-document writes when the batch write fails. CheckTableMongo creates indexes only when the
 * collection is not found.
 */
using Common;
using MongoDB.Bson;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DravoTor
{
    public partial class DataProcess
    {
        #region UploadMongoData
        /// <summary>
        /// 上传数据库数据
        /// </summary>
        public void UploadDataToMongoDb(List<Tuple<ExportDataInfo, string, string, List<object>>> listOutPutMongo, bool bCycleExecute = true)
        {
            try
            {
                // Tuple layout: Item2 is the collection name, Item3 the command text passed to the
                // helper, and Item4 the documents. Item1 is not read here.
                int nsum = listOutPutMongo.Count;
                for (int t = 0; t < nsum; t++)
                {
                    Tuple<ExportDataInfo, string, string, List<object>> exportDataInfo = listOutPutMongo[t];

                    // Only the first document is serialized into the timing text; an empty Item4
                    // throws here, the exception is logged, and the remaining batches are skipped.
                    string strJson = string.Format(Common.Resource.ResourceN.execMongostate, exportDataInfo.Item2, exportDataInfo.Item4.Count, JsonConvert.SerializeObject(exportDataInfo.Item4.First()));
                    using (FuncTime functionTime = new(strJson))
                    {
                        bool isSuccess = ExecuteNonQueryMongo(exportDataInfo.Item2, exportDataInfo.Item3, exportDataInfo.Item4);
                        // When the batch write fails, the documents are written again one by one
                        // through the single-object overload.
                        if (!isSuccess)
                        {
                            int count = exportDataInfo.Item4.Count;
                            for (int i = 0; i < count; i++)
                            {
                                // With bCycleExecute true, each document is retried every 100 ms
                                // until it is accepted, and this loop blocks until then. With
                                // false, a failed document is tried once and skipped. For example,
                                // with three documents and the second failing, the first and third
                                // are written.
                                while (!ExecuteNonQueryMongo(exportDataInfo.Item2, exportDataInfo.Item3, exportDataInfo.Item4[i]))
                                {
                                    if (bCycleExecute)
                                    {
                                        Thread.Sleep(100);
                                        continue;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // The document list is cleared whether or not the writes succeeded; because
                    // the tuple holds the caller's list, the caller sees it empty.
                    exportDataInfo.Item4.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 创建索引
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="index"></param>
        public void CreateOneIndexMongo(string strTable, string index)
        {
            try
            {
                // index is passed straight to the helper as the index definition for this
                // collection.
                MongoDbHelper.CreateOneIndex<object>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, strTable, index);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 创建索引
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="listKey"></param>
        public void CreateIndexesMongo(string strTable, List<string> listKey)
        {
            try
            {
                MongoDbHelper.CreateIndexes<object>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, strTable, listKey);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 向库中 插入包含了键值对的字典数据
        /// filter is reference by InsertOne, InsertMany
        /// http://mongodb.github.io/mongo-csharp-driver/docs/net/2.5/html/9f114558-743f-91bd-0dba-5dfd78d7f24a.htm
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strCmd"></param>
        /// <param name="listValue"></param>
        /// <returns></returns>
        public bool ExecuteNonQueryMongo(string strTable, string strCmd, List<object> listValue)
        {
            try
            {
                // An argument typed as List<object> binds to this overload; anything else binds to
                // the single-object overload below.
                return MongoDbHelper.ExecuteNonQuery<object>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, strTable, strCmd, listValue);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 因为mongodb 可能发生超量数据时不能 一次性写库,所以需要单条发生
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strCmd"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ExecuteNonQueryMongo(string strTable, string strCmd, object obj)
        {
            try
            {
                return MongoDbHelper.ExecuteNonQuery<object>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, strTable, strCmd, obj);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 在mongodb中查询语句，指定表
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="dicCnd"></param>
        /// <param name="dicSort"></param>
        /// <param name="nLimit"></param>
        /// <returns></returns>
        public List<object> ExecuteMongo(string strTable, Dictionary<string, object> dicCnd, Dictionary<string, Tuple<bool, int>> dicSort, int nLimit)
        {
            try
            {
                // Returns null when the helper throws, so callers must check for null before using
                // the result.
                return MongoDbHelper.Execute<object>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, strTable, dicCnd, dicSort, nLimit);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 查询检测值是否存在 在mongodb中执行，自动检索，不指定表用于config-通道状态
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="dicCnd"></param>
        /// <returns></returns>
        public uint ExecuteSqlidMongo(string strTable, Dictionary<string, object> dicCnd)
        {
            try
            {
                // Also returns 0 when the helper throws.
                return MongoDbHelper.Execute_sqlid<BsonDocument>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, strTable, dicCnd);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }


        /// <summary>
        /// 查询Collection是否存在
        /// </summary>
        /// <param name="strTable"></param>
        /// <returns></returns>
        public bool ExistsTableMongo(string strTable)
        {
            try
            {
                return MongoDbHelper.ExistsTable<object>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName,strTable);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the collection's document count and warns when it is above ten million. The third
        /// format argument is the count divided by ten million with integer division, so 25,000,000
        /// gives "2". Returns 0 if the helper throws.
        /// </summary>
        public long GetTableCountMongo(string strTable)
        {
            long lCount = 0;
            try
            {
                lCount = MongoDbHelper.GetTableCount<object>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, strTable);
                if (lCount > 10000000)
                {
                    SendTip(Common.Log.Leaver.warning, string.Format(Common.Resource.ResourceN.Datanotoolarge, strTable, lCount,(lCount/10000000).ToString()));
                }
                return lCount;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return lCount;
            }
        }

        /// <summary>
        /// 检测表是否存在，不存在创建表和索引
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="listKey"></param>
        /// <returns></returns>
        public bool CheckTableMongo(string strTable, List<string> listKey)
        {
            try
            {
                // An existing collection is left as it is, and no indexes are added to it.
                if(!ExistsTableMongo(strTable))
                {
                    CreateIndexesMongo(strTable, listKey);
                }
                // Returns true even when index creation failed, because CreateIndexesMongo logs
                // its errors and does not rethrow them.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
