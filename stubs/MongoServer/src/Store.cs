using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MongoServer
{
    /// <summary>
    /// One collection: its documents in the order stored and its indexes ({v, key, name[, unique]},
    /// the _id index first). Each unique index (the _id one too) keeps its documents by key, so that
    /// a duplicate is found, and an equality query on exactly its fields answered, without a scan.
    /// Documents change only through Add and Replace.
    /// </summary>
    public class Collection
    {
        public readonly List<BsonDocument> Docs = new List<BsonDocument>();
        public readonly List<BsonDocument> Indexes = new List<BsonDocument>();
        private readonly Dictionary<string, Dictionary<string, BsonDocument>> _dicUnique = new Dictionary<string, Dictionary<string, BsonDocument>>();

        public Collection()
        {
            AddIndex(new BsonDocument { { "v", 2 }, { "key", new BsonDocument("_id", 1) }, { "name", "_id_" } });
        }

        private static bool IsUnique(BsonDocument index)
        {
            return index["name"].AsString == "_id_" || index.GetValue("unique", false).ToBoolean();
        }

        /// <summary>
        /// The key of doc in the index: its values of the index's fields, numbers written alike
        /// whatever their BSON type, a missing field as null.
        /// </summary>
        private static string KeyOf(BsonDocument index, Func<string, BsonValue> value)
        {
            return string.Join("\u0001", index["key"].AsBsonDocument.Names.Select(p =>
            {
                BsonValue v = value(p) ?? BsonNull.Value;
                if (v.IsNumeric)
                {
                    double d = v.ToDouble();
                    return (v.IsInt32 || v.IsInt64 || (Math.Floor(d) == d && Math.Abs(d) < 9e18)) ? "n:" + v.ToInt64() : "n:" + d.ToString("R");
                }
                return v.BsonType + ":" + v.ToJson();
            }));
        }

        /// <summary>
        /// Adds the index; false (nothing added) when the documents break it (unique).
        /// </summary>
        public bool AddIndex(BsonDocument index)
        {
            if (IsUnique(index))
            {
                Dictionary<string, BsonDocument> dic = new Dictionary<string, BsonDocument>();
                foreach (BsonDocument doc in Docs)
                {
                    string strKey = KeyOf(index, p => Query.GetPath(doc, p));
                    if (dic.ContainsKey(strKey))
                    {
                        return false;
                    }
                    dic[strKey] = doc;
                }
                _dicUnique[index["name"].AsString] = dic;
            }
            Indexes.Add(index);
            return true;
        }

        /// <summary>
        /// The unique index that doc would break, beside the document it replaces (self, or null
        /// for a new one); null when there is none.
        /// </summary>
        public BsonDocument Conflict(BsonDocument doc, BsonDocument self)
        {
            foreach (BsonDocument index in Indexes.Where(IsUnique))
            {
                BsonDocument other;
                if (_dicUnique[index["name"].AsString].TryGetValue(KeyOf(index, p => Query.GetPath(doc, p)), out other) && !ReferenceEquals(other, self))
                {
                    return index;
                }
            }
            return null;
        }

        public void Add(BsonDocument doc)
        {
            Docs.Add(doc);
            foreach (BsonDocument index in Indexes.Where(IsUnique))
            {
                _dicUnique[index["name"].AsString][KeyOf(index, p => Query.GetPath(doc, p))] = doc;
            }
        }

        public void Replace(BsonDocument old, BsonDocument doc)
        {
            Docs[Docs.IndexOf(old)] = doc;
            foreach (BsonDocument index in Indexes.Where(IsUnique))
            {
                Dictionary<string, BsonDocument> dic = _dicUnique[index["name"].AsString];
                dic.Remove(KeyOf(index, p => Query.GetPath(old, p)));
                dic[KeyOf(index, p => Query.GetPath(doc, p))] = doc;
            }
        }

        /// <summary>
        /// The first document matching the filter; looked up in a unique index when the filter is
        /// plain equality on exactly that index's fields.
        /// </summary>
        public BsonDocument First(BsonDocument filter)
        {
            foreach (BsonDocument index in Indexes.Where(IsUnique))
            {
                List<string> listField = index["key"].AsBsonDocument.Names.ToList();
                if (filter.ElementCount == listField.Count && listField.All(p => filter.Contains(p) && !filter[p].IsBsonDocument && !filter[p].IsBsonArray))
                {
                    BsonDocument doc;
                    return _dicUnique[index["name"].AsString].TryGetValue(KeyOf(index, p => filter[p]), out doc) ? doc : null;
                }
            }
            return Docs.FirstOrDefault(p => Query.Matches(p, filter));
        }
    }

    /// <summary>
    /// The databases (name → collections by name), in memory. Commands lock Sync while they run.
    /// </summary>
    public class Store
    {
        public readonly object Sync = new object();
        private readonly Dictionary<string, Dictionary<string, Collection>> _dicDb = new Dictionary<string, Dictionary<string, Collection>>();

        /// <summary>
        /// The collection, made (with its database) when bCreate; else null when missing.
        /// </summary>
        public Collection Get(string strDb, string strName, bool bCreate)
        {
            Dictionary<string, Collection> dicColl;
            if (!_dicDb.TryGetValue(strDb, out dicColl))
            {
                if (!bCreate)
                {
                    return null;
                }
                dicColl = new Dictionary<string, Collection>();
                _dicDb[strDb] = dicColl;
            }
            Collection coll;
            if (!dicColl.TryGetValue(strName, out coll) && bCreate)
            {
                coll = new Collection();
                dicColl[strName] = coll;
            }
            return coll;
        }

        public List<string> Names(string strDb)
        {
            Dictionary<string, Collection> dicColl;
            return _dicDb.TryGetValue(strDb, out dicColl) ? dicColl.Keys.ToList() : new List<string>();
        }
    }

    /// <summary>
    /// Filters and orders as the server's query language has them, for the parts used here:
    /// field (dotted path) equal to a value — a null matching a missing field too, numbers equal
    /// across int32/int64/double — or {$eq, $ne, $gt, $gte, $lt, $lte, $in, $nin, $exists}; $and,
    /// $or at the top. Ordering is BSON's (numbers by value, then by type).
    /// </summary>
    public static class Query
    {
        public static BsonValue GetPath(BsonDocument doc, string strPath)
        {
            BsonValue value = doc;
            foreach (string strPart in strPath.Split('.'))
            {
                if (!value.IsBsonDocument || !value.AsBsonDocument.TryGetValue(strPart, out value))
                {
                    return null;
                }
            }
            return value;
        }

        public static int CompareValues(BsonValue a, BsonValue b)
        {
            return (a ?? BsonNull.Value).CompareTo(b ?? BsonNull.Value);
        }

        public static bool ValueEquals(BsonValue a, BsonValue b)
        {
            a = a ?? BsonNull.Value;
            b = b ?? BsonNull.Value;
            if (a.IsNumeric && b.IsNumeric)
            {
                return a.CompareTo(b) == 0;
            }
            return a.Equals(b);
        }

        public static bool Matches(BsonDocument doc, BsonDocument filter)
        {
            foreach (BsonElement element in filter)
            {
                if (element.Name == "$and")
                {
                    if (!element.Value.AsBsonArray.All(p => Matches(doc, p.AsBsonDocument)))
                    {
                        return false;
                    }
                }
                else if (element.Name == "$or")
                {
                    if (!element.Value.AsBsonArray.Any(p => Matches(doc, p.AsBsonDocument)))
                    {
                        return false;
                    }
                }
                else if (!MatchField(GetPath(doc, element.Name), element.Value))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool MatchField(BsonValue value, BsonValue cond)
        {
            if (cond.IsBsonDocument && cond.AsBsonDocument.ElementCount > 0 && cond.AsBsonDocument.GetElement(0).Name.StartsWith("$"))
            {
                foreach (BsonElement op in cond.AsBsonDocument)
                {
                    if (!MatchOperator(value, op.Name, op.Value))
                    {
                        return false;
                    }
                }
                return true;
            }
            return MatchOperator(value, "$eq", cond);
        }

        private static bool MatchOperator(BsonValue value, string strOp, BsonValue arg)
        {
            switch (strOp)
            {
                case "$eq":
                    // An array field matches when one of its values does.
                    return ValueEquals(value, arg) || (value != null && value.IsBsonArray && value.AsBsonArray.Any(p => ValueEquals(p, arg)));
                case "$ne":
                    return !MatchOperator(value, "$eq", arg);
                case "$gt":
                    return value != null && SameKind(value, arg) && CompareValues(value, arg) > 0;
                case "$gte":
                    return value != null && SameKind(value, arg) && CompareValues(value, arg) >= 0;
                case "$lt":
                    return value != null && SameKind(value, arg) && CompareValues(value, arg) < 0;
                case "$lte":
                    return value != null && SameKind(value, arg) && CompareValues(value, arg) <= 0;
                case "$in":
                    return arg.AsBsonArray.Any(p => MatchOperator(value, "$eq", p));
                case "$nin":
                    return !MatchOperator(value, "$in", arg);
                case "$exists":
                    return (value != null) == arg.ToBoolean();
                default:
                    throw new CommandException(2, "BadValue", "unknown operator: " + strOp);
            }
        }

        /// <summary>
        /// Range operators compare within one kind of value (numbers with numbers, strings with
        /// strings, ...), as the server does.
        /// </summary>
        private static bool SameKind(BsonValue a, BsonValue b)
        {
            return (a.IsNumeric && b.IsNumeric) || a.BsonType == b.BsonType;
        }

        /// <summary>
        /// The documents in the order of the sort document ({field: 1 | -1, ...}); stable.
        /// </summary>
        public static List<BsonDocument> Sort(IEnumerable<BsonDocument> docs, BsonDocument sort)
        {
            List<BsonDocument> list = docs.ToList();
            if (sort == null || sort.ElementCount == 0)
            {
                return list;
            }
            List<int> listOrder = Enumerable.Range(0, list.Count).ToList();
            listOrder.Sort((x, y) =>
            {
                foreach (BsonElement element in sort)
                {
                    int n = CompareValues(GetPath(list[x], element.Name), GetPath(list[y], element.Name));
                    if (n != 0)
                    {
                        return element.Value.ToDouble() < 0 ? -n : n;
                    }
                }
                return x.CompareTo(y);
            });
            return listOrder.Select(p => list[p]).ToList();
        }
    }

    /// <summary>
    /// A command's failure, answered as {ok: 0, errmsg, code, codeName}.
    /// </summary>
    public class CommandException : Exception
    {
        public readonly int Code;
        public readonly string CodeName;

        public CommandException(int nCode, string strCodeName, string strMessage) : base(strMessage)
        {
            Code = nCode;
            CodeName = strCodeName;
        }
    }
}
