using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 提供MongoDB数据库的写入和查询操作 (the MongoDB export target of DataProcess).
    /// The server is the ip each call passes and the static Port; UserName and Pwd, when set, log in
    /// against the admin database. One client is kept per server and login, as the driver wants.
    /// A server that does not answer fails each call after ServerSelectionSeconds.
    /// </summary>
    public static class MongoDbHelper
    {
        private static string _port = "27017";
        private static string _userName = string.Empty;
        private static string _pwd = string.Empty;

        /// <summary>
        /// Seconds a call waits for the server before it fails (the driver's default is 30).
        /// </summary>
        private const int ServerSelectionSeconds = 3;

        private static readonly ConcurrentDictionary<string, MongoClient> _dicClient = new ConcurrentDictionary<string, MongoClient>();

        /// <summary>
        /// The fields that identify a document of a collection (the keys of its unique index),
        /// by "ip-port/db.table"; "replace" writes match on them.
        /// </summary>
        private static readonly ConcurrentDictionary<string, List<string>> _dicKeys = new ConcurrentDictionary<string, List<string>>();

        /// <summary>
        /// 设置MongoDB端口
        /// </summary>
        public static string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// 设置用户名 (empty: no login)
        /// </summary>
        public static string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 设置用户密码
        /// </summary>
        public static string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        private static int GetPort()
        {
            int nPort;
            if (!int.TryParse((_port ?? string.Empty).Trim(), out nPort) || nPort <= 0 || nPort > 65535)
            {
                nPort = 27017;
            }
            return nPort;
        }

        private static MongoClient GetClient(string ip)
        {
            int nPort = GetPort();
            string strUser = _userName ?? string.Empty;
            string strPwd = _pwd ?? string.Empty;
            string strKey = string.Format("{0}-{1}-{2}-{3}", ip, nPort, strUser, strPwd);
            return _dicClient.GetOrAdd(strKey, k =>
            {
                MongoClientSettings settings = new MongoClientSettings
                {
                    Server = new MongoServerAddress(ip, nPort),
                    DirectConnection = true,
                    ServerSelectionTimeout = TimeSpan.FromSeconds(ServerSelectionSeconds),
                    ConnectTimeout = TimeSpan.FromSeconds(ServerSelectionSeconds),
                };
                if (!string.IsNullOrEmpty(strUser))
                {
                    settings.Credential = MongoCredential.CreateCredential("admin", strUser, strPwd);
                }
                return new MongoClient(settings);
            });
        }

        private static IMongoCollection<T> GetCollection<T>(string ip, string db, string table)
        {
            return GetClient(ip).GetDatabase(db).GetCollection<T>(table);
        }

        private static string CollectionKey(string ip, string db, string table)
        {
            return string.Format("{0}-{1}/{2}.{3}", ip, GetPort(), db, table);
        }

        /// <summary>
        /// A document as BSON, written by the serializer of its own type (an ExpandoObject as its
        /// fields, a dictionary as its entries, a class as its members).
        /// </summary>
        private static BsonDocument ToDocument(object obj)
        {
            if (obj is BsonDocument doc)
            {
                return doc;
            }
            return obj.ToBsonDocument(obj.GetType());
        }

        /// <summary>
        /// The equality filter of the conditions: every field equal to its value.
        /// </summary>
        private static BsonDocument ToFilter(Dictionary<string, object> dicCnd)
        {
            BsonDocument filter = new BsonDocument();
            if (dicCnd != null && dicCnd.Count > 0)
            {
                // Values go through the same serializers as the documents' values, so a uint
                // condition matches a uint field.
                filter.AddRange(dicCnd.ToBsonDocument());
            }
            return filter;
        }

        /// <summary>
        /// The fields of the collection's unique index other than _id (empty when it has none),
        /// read from the server once and then kept.
        /// </summary>
        private static List<string> GetKeys(string ip, string db, string table)
        {
            string strKey = CollectionKey(ip, db, table);
            List<string> listKey;
            if (_dicKeys.TryGetValue(strKey, out listKey))
            {
                return listKey;
            }
            listKey = new List<string>();
            IMongoCollection<BsonDocument> collection = GetCollection<BsonDocument>(ip, db, table);
            foreach (BsonDocument index in collection.Indexes.List().ToList())
            {
                if (index.GetValue("unique", false).ToBoolean() && index.Contains("key"))
                {
                    listKey = index["key"].AsBsonDocument.Names.ToList();
                    break;
                }
            }
            _dicKeys[strKey] = listKey;
            return listKey;
        }

        /// <summary>
        /// 写入多个文档. strCmd "insert" adds the documents; "replace" puts each document in place
        /// of the one with the same values in the fields of the collection's unique index (see
        /// CreateIndexes), or adds it when there is none, so that a document sent again overwrites
        /// itself. A collection without a unique index gets plain inserts.
        /// </summary>
        /// <returns>true when the server took all documents; false (logged) otherwise</returns>
        public static bool ExecuteNonQuery<T>(string ip, string db, string table, string strCmd, List<T> listValue)
        {
            try
            {
                if (listValue == null || listValue.Count == 0)
                {
                    return true;
                }
                IMongoCollection<BsonDocument> collection = GetCollection<BsonDocument>(ip, db, table);
                List<BsonDocument> listDoc = listValue.Select(p => ToDocument(p)).ToList();
                if (string.Equals(strCmd, "replace", StringComparison.OrdinalIgnoreCase))
                {
                    List<string> listKey = GetKeys(ip, db, table);
                    if (listKey.Count > 0)
                    {
                        List<WriteModel<BsonDocument>> listModel = new List<WriteModel<BsonDocument>>();
                        foreach (BsonDocument doc in listDoc)
                        {
                            BsonDocument filter = new BsonDocument();
                            foreach (string strField in listKey)
                            {
                                filter[strField] = doc.GetValue(strField, BsonNull.Value);
                            }
                            listModel.Add(new ReplaceOneModel<BsonDocument>(filter, doc) { IsUpsert = true });
                        }
                        collection.BulkWrite(listModel);
                        return true;
                    }
                }
                else if (!string.Equals(strCmd, "insert", StringComparison.OrdinalIgnoreCase))
                {
                    LogFile.LogErr(string.Format("MongoDbHelper: unknown command '{0}' for {1}.{2}", strCmd, db, table));
                    return false;
                }
                collection.InsertMany(listDoc);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 写入一个文档, as the list overload does.
        /// </summary>
        public static bool ExecuteNonQuery<T>(string ip, string db, string table, string strCmd, T obj)
        {
            return ExecuteNonQuery<T>(ip, db, table, strCmd, new List<T> { obj });
        }

        /// <summary>
        /// 查询文档: those whose fields equal the values of dicCnd (all when empty), sorted by the
        /// fields of dicSort (Item1 true = ascending, false = descending; Item2 orders the fields,
        /// lowest first), at most nLimit of them (all when nLimit &lt;= 0).
        /// </summary>
        public static List<T> Execute<T>(string ip, string db, string table, Dictionary<string, object> dicCnd, Dictionary<string, Tuple<bool, int>> dicSort, int nLimit)
        {
            IMongoCollection<T> collection = GetCollection<T>(ip, db, table);
            IFindFluent<T, T> find = collection.Find(new BsonDocumentFilterDefinition<T>(ToFilter(dicCnd)));
            if (dicSort != null && dicSort.Count > 0)
            {
                BsonDocument sort = new BsonDocument();
                foreach (var item in dicSort.OrderBy(p => p.Value.Item2))
                {
                    sort[item.Key] = item.Value.Item1 ? 1 : -1;
                }
                find = find.Sort(new BsonDocumentSortDefinition<T>(sort));
            }
            if (nLimit > 0)
            {
                find = find.Limit(nLimit);
            }
            return find.ToList();
        }

        /// <summary>
        /// 查询已写入的条数: the number of documents whose fields equal the values of dicCnd. The
        /// exported sequence numbers of a channel's test run from 1 without gaps, so this is the
        /// last one written to this collection.
        /// </summary>
        public static uint Execute_sqlid<T>(string ip, string db, string table, Dictionary<string, object> dicCnd)
        {
            IMongoCollection<T> collection = GetCollection<T>(ip, db, table);
            long lCount = collection.CountDocuments(new BsonDocumentFilterDefinition<T>(ToFilter(dicCnd)));
            return (uint)Math.Min(lCount, uint.MaxValue);
        }

        /// <summary>
        /// 查询Collection是否存在
        /// </summary>
        public static bool ExistsTable<T>(string ip, string db, string table)
        {
            IMongoDatabase database = GetClient(ip).GetDatabase(db);
            ListCollectionNamesOptions options = new ListCollectionNamesOptions { Filter = new BsonDocument("name", table) };
            return database.ListCollectionNames(options).ToList().Contains(table);
        }

        /// <summary>
        /// 查询Collection的文档数 (0 when it does not exist)
        /// </summary>
        public static long GetTableCount<T>(string ip, string db, string table)
        {
            return GetCollection<T>(ip, db, table).EstimatedDocumentCount();
        }

        /// <summary>
        /// 创建索引: the unique index over the fields that identify a document of the collection
        /// (ascending, in the order given); the collection is made with it. "replace" writes
        /// match on these fields.
        /// </summary>
        public static void CreateIndexes<T>(string ip, string db, string table, List<string> listKey)
        {
            if (listKey == null || listKey.Count == 0)
            {
                return;
            }
            BsonDocument keys = new BsonDocument();
            foreach (string strKey in listKey)
            {
                keys[strKey] = 1;
            }
            IMongoCollection<T> collection = GetCollection<T>(ip, db, table);
            collection.Indexes.CreateOne(new CreateIndexModel<T>(new BsonDocumentIndexKeysDefinition<T>(keys), new CreateIndexOptions { Unique = true }));
            _dicKeys[CollectionKey(ip, db, table)] = keys.Names.ToList();
        }

        /// <summary>
        /// 创建索引: an ascending index on one field, for queries on it.
        /// </summary>
        public static void CreateOneIndex<T>(string ip, string db, string table, string index)
        {
            IMongoCollection<T> collection = GetCollection<T>(ip, db, table);
            BsonDocument keys = new BsonDocument(index, 1);
            collection.Indexes.CreateOne(new CreateIndexModel<T>(new BsonDocumentIndexKeysDefinition<T>(keys)));
        }
    }
}
