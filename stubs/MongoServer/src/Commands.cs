/*
 * Runs each command inside the store's lock. A CommandException becomes an ok 0 reply that carries
 * its own code, and any other exception becomes InternalError (code 1). Unlike a real MongoDB
 * server, it keeps no open cursors or sessions and checks no rights, and any command outside the
 * switch gets CommandNotFound (59).
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MongoServer
{
    /// <summary>
    /// Runs one command document (its first field names it) against the store and gives the reply
    /// document. Cursors come back whole in their first batch (cursor id 0).
    /// </summary>
    public class Commands
    {
        /// <summary>
        /// The wire versions of MongoDB 4.0 to 7.0; the driver wants at least 7 (4.0).
        /// </summary>
        private const int MinWireVersion = 0;
        /// <summary>
        /// These fixed values go out in every hello, whatever the client sends.
        /// </summary>
        private const int MaxWireVersion = 21;

        private readonly Store _store;
        private readonly Scram _scram;

        public Commands(Store store, Scram scram)
        {
            _store = store;
            _scram = scram;
        }

        public BsonDocument Run(string strDb, BsonDocument cmd, int nConnectionId)
        {
            string strName = cmd.ElementCount > 0 ? cmd.GetElement(0).Name : string.Empty;
            try
            {
                lock (_store.Sync)
                {
                    switch (strName.ToLowerInvariant())
                    {
                        case "hello":
                        case "ismaster":
                            return Hello(strName == "hello", nConnectionId, cmd.Contains("saslSupportedMechs"));
                        case "saslstart":
                            return _scram.Start(cmd);
                        case "saslcontinue":
                            return _scram.Continue(cmd);
                        case "ping":
                        case "endsessions":
                            return Ok();
                        case "buildinfo":
                            // The version and size limit are constants here, while a real
                            // buildInfo also reports fields such as gitVersion and modules.
                            return Ok(new BsonDocument
                            {
                                { "version", "7.0.0" },
                                { "versionArray", new BsonArray { 7, 0, 0, 0 } },
                                { "maxBsonObjectSize", 16 * 1024 * 1024 },
                            });
                        case "insert":
                            return Insert(strDb, cmd);
                        case "update":
                            return Update(strDb, cmd);
                        case "find":
                            return Find(strDb, cmd);
                        case "count":
                            return Count(strDb, cmd);
                        case "aggregate":
                            return Aggregate(strDb, cmd);
                        case "listcollections":
                            return ListCollections(strDb, cmd);
                        case "listindexes":
                            return ListIndexes(strDb, cmd);
                        case "createindexes":
                            return CreateIndexes(strDb, cmd);
                        case "killcursors":
                            // No cursor is ever left open, since every id is 0, so each requested
                            // id is echoed back as not found, where a real server lists the ids it
                            // killed.
                            return Ok(new BsonDocument { { "cursorsKilled", new BsonArray() }, { "cursorsNotFound", cmd.GetValue("cursors", new BsonArray()) } });
                        default:
                            throw new CommandException(59, "CommandNotFound", string.Format("no such command: '{0}'", strName));
                    }
                }
            }
            catch (CommandException ex)
            {
                return new BsonDocument { { "ok", 0.0 }, { "errmsg", ex.Message }, { "code", ex.Code }, { "codeName", ex.CodeName } };
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("MongoServer: {0}: {1}", strName, ex);
                return new BsonDocument { { "ok", 0.0 }, { "errmsg", ex.Message }, { "code", 1 }, { "codeName", "InternalError" } };
            }
        }

        private static BsonDocument Ok(BsonDocument doc = null)
        {
            doc = doc ?? new BsonDocument();
            doc["ok"] = 1.0;
            return doc;
        }

        /// <summary>
        /// The handshake and monitoring answer of a standalone server (no sessions, no
        /// topologyVersion, so the driver polls instead of streaming); a login asked about is told
        /// SCRAM-SHA-256.
        /// </summary>
        private static BsonDocument Hello(bool bHello, int nConnectionId, bool bMechs)
        {
            BsonDocument reply = Ok(new BsonDocument
            {
                { bHello ? "isWritablePrimary" : "ismaster", true },
                { "helloOk", true },
                { "maxBsonObjectSize", 16 * 1024 * 1024 },
                { "maxMessageSizeBytes", 48000000 },
                { "maxWriteBatchSize", 100000 },
                { "localTime", new BsonDateTime(DateTime.UtcNow) },
                { "connectionId", nConnectionId },
                { "minWireVersion", MinWireVersion },
                { "maxWireVersion", MaxWireVersion },
                { "readOnly", false },
            });
            if (bMechs)
            {
                reply["saslSupportedMechs"] = new BsonArray { "SCRAM-SHA-256" };
            }
            return reply;
        }

        private static BsonDocument Cursor(string strNs, IEnumerable<BsonDocument> docs)
        {
            return Ok(new BsonDocument("cursor", new BsonDocument
            {
                { "firstBatch", new BsonArray(docs) },
                { "id", 0L },
                { "ns", strNs },
            }));
        }

        private static BsonDocument WriteError(int nIndex, BsonDocument index, string strNs, BsonDocument doc)
        {
            BsonDocument dup = new BsonDocument();
            foreach (string strField in index["key"].AsBsonDocument.Names)
            {
                dup[strField] = Query.GetPath(doc, strField) ?? BsonNull.Value;
            }
            return new BsonDocument
            {
                { "index", nIndex },
                { "code", 11000 },
                { "errmsg", string.Format("E11000 duplicate key error collection: {0} index: {1} dup key: {2}", strNs, index["name"].AsString, dup) },
            };
        }

        /// <summary>
        /// insert: each document gets an ObjectId _id when it has none; a document that breaks a
        /// unique index is not stored (writeErrors code 11000), and ends an ordered insert.
        /// </summary>
        private BsonDocument Insert(string strDb, BsonDocument cmd)
        {
            string strColl = cmd[0].AsString;
            Collection coll = _store.Get(strDb, strColl, true);
            bool bOrdered = cmd.GetValue("ordered", true).ToBoolean();
            BsonArray errors = new BsonArray();
            int n = 0;
            BsonArray docs = cmd.GetValue("documents", new BsonArray()).AsBsonArray;
            for (int i = 0; i < docs.Count; i++)
            {
                BsonDocument doc = docs[i].AsBsonDocument;
                if (!doc.Contains("_id"))
                {
                    doc.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
                }
                BsonDocument index = coll.Conflict(doc, null);
                if (index != null)
                {
                    errors.Add(WriteError(i, index, strDb + "." + strColl, doc));
                    if (bOrdered)
                    {
                        break;
                    }
                    continue;
                }
                coll.Add(doc);
                n++;
            }
            BsonDocument reply = new BsonDocument("n", n);
            if (errors.Count > 0)
            {
                reply["writeErrors"] = errors;
            }
            return Ok(reply);
        }

        /// <summary>
        /// update with replacement documents: q picks the first matching document, which u
        /// replaces (keeping its _id); with upsert and no match u is added (its _id taken from an
        /// _id equality in q, else a new ObjectId). Update operators ($set ...) are not spoken.
        /// </summary>
        private BsonDocument Update(string strDb, BsonDocument cmd)
        {
            string strColl = cmd[0].AsString;
            string strNs = strDb + "." + strColl;
            Collection coll = _store.Get(strDb, strColl, true);
            bool bOrdered = cmd.GetValue("ordered", true).ToBoolean();
            BsonArray errors = new BsonArray();
            BsonArray upserted = new BsonArray();
            int n = 0;
            int nModified = 0;
            BsonArray updates = cmd.GetValue("updates", new BsonArray()).AsBsonArray;
            // Each entry replaces at most the first match. A multi flag is not read, whereas a
            // real server refuses multi with a replacement document.
            for (int i = 0; i < updates.Count; i++)
            {
                BsonDocument update = updates[i].AsBsonDocument;
                BsonDocument q = update.GetValue("q", new BsonDocument()).AsBsonDocument;
                BsonValue u = update.GetValue("u", new BsonDocument());
                if (!u.IsBsonDocument || u.AsBsonDocument.Names.Any(p => p.StartsWith("$")))
                {
                    errors.Add(new BsonDocument { { "index", i }, { "code", 9 }, { "errmsg", "the stand-in takes replacement documents only" } });
                    if (bOrdered)
                    {
                        break;
                    }
                    continue;
                }
                BsonDocument replacement = u.AsBsonDocument.DeepClone().AsBsonDocument;
                BsonDocument old = coll.First(q);
                BsonDocument index;
                if (old != null)
                {
                    // A replacement whose _id differs from the stored one quietly keeps the stored
                    // _id here, while a real server rejects the update for altering the immutable
                    // _id.
                    replacement.Remove("_id");
                    replacement.InsertAt(0, new BsonElement("_id", old["_id"]));
                    index = coll.Conflict(replacement, old);
                    if (index == null)
                    {
                        n++;
                        if (!replacement.Equals(old))
                        {
                            nModified++;
                            coll.Replace(old, replacement);
                        }
                        continue;
                    }
                }
                else if (update.GetValue("upsert", false).ToBoolean())
                {
                    if (!replacement.Contains("_id"))
                    {
                        BsonValue id = q.Contains("_id") && !q["_id"].IsBsonDocument ? q["_id"] : ObjectId.GenerateNewId();
                        replacement.InsertAt(0, new BsonElement("_id", id));
                    }
                    index = coll.Conflict(replacement, null);
                    if (index == null)
                    {
                        coll.Add(replacement);
                        n++;
                        upserted.Add(new BsonDocument { { "index", i }, { "_id", replacement["_id"] } });
                        continue;
                    }
                }
                else
                {
                    continue;
                }
                errors.Add(WriteError(i, index, strNs, replacement));
                if (bOrdered)
                {
                    break;
                }
            }
            BsonDocument reply = new BsonDocument { { "n", n }, { "nModified", nModified } };
            if (upserted.Count > 0)
            {
                reply["upserted"] = upserted;
            }
            if (errors.Count > 0)
            {
                reply["writeErrors"] = errors;
            }
            return Ok(reply);
        }

        private List<BsonDocument> Select(string strDb, string strColl, BsonDocument filter)
        {
            Collection coll = _store.Get(strDb, strColl, false);
            if (coll == null)
            {
                return new List<BsonDocument>();
            }
            return coll.Docs.Where(p => Query.Matches(p, filter ?? new BsonDocument())).ToList();
        }

        private static List<BsonDocument> SkipLimit(List<BsonDocument> docs, BsonDocument cmd)
        {
            long nSkip = cmd.GetValue("skip", 0).ToInt64();
            long nLimit = Math.Abs(cmd.GetValue("limit", 0).ToInt64());
            IEnumerable<BsonDocument> result = docs.Skip((int)Math.Min(nSkip, int.MaxValue));
            if (nLimit > 0)
            {
                result = result.Take((int)Math.Min(nLimit, int.MaxValue));
            }
            return result.ToList();
        }

        /// <summary>
        /// find: filter, sort, skip, limit (a projection is not applied).
        /// </summary>
        private BsonDocument Find(string strDb, BsonDocument cmd)
        {
            // Options such as batchSize and hint are not read.
            string strColl = cmd[0].AsString;
            List<BsonDocument> docs = Select(strDb, strColl, cmd.GetValue("filter", new BsonDocument()).AsBsonDocument);
            docs = Query.Sort(docs, cmd.GetValue("sort", new BsonDocument()).AsBsonDocument);
            return Cursor(strDb + "." + strColl, SkipLimit(docs, cmd));
        }

        /// <summary>
        /// count: the documents matching query, after skip and limit (0 for a missing collection).
        /// </summary>
        private BsonDocument Count(string strDb, BsonDocument cmd)
        {
            string strColl = cmd[0].AsString;
            BsonValue query = cmd.GetValue("query", BsonNull.Value);
            List<BsonDocument> docs = Select(strDb, strColl, query.IsBsonDocument ? query.AsBsonDocument : null);
            return Ok(new BsonDocument("n", SkipLimit(docs, cmd).Count));
        }

        /// <summary>
        /// aggregate over a collection with the stages $match, $sort, $skip, $limit, $count and
        /// $group (its _id a constant or "$field", its accumulators $sum of a number or "$field").
        /// </summary>
        private BsonDocument Aggregate(string strDb, BsonDocument cmd)
        {
            string strColl = cmd[0].AsString;
            List<BsonDocument> docs = Select(strDb, strColl, null);
            // Stages run in order over lists held in memory, and options such as allowDiskUse or
            // let are not read.
            foreach (BsonValue stageValue in cmd.GetValue("pipeline", new BsonArray()).AsBsonArray)
            {
                BsonElement stage = stageValue.AsBsonDocument.GetElement(0);
                switch (stage.Name)
                {
                    case "$match":
                        docs = docs.Where(p => Query.Matches(p, stage.Value.AsBsonDocument)).ToList();
                        break;
                    case "$sort":
                        docs = Query.Sort(docs, stage.Value.AsBsonDocument);
                        break;
                    case "$skip":
                        docs = docs.Skip(stage.Value.ToInt32()).ToList();
                        break;
                    case "$limit":
                        // A $limit of 0 yields no documents here, whereas a real server rejects a
                        // limit that is not positive.
                        docs = docs.Take(stage.Value.ToInt32()).ToList();
                        break;
                    case "$count":
                        docs = docs.Count == 0 ? new List<BsonDocument>() : new List<BsonDocument> { new BsonDocument(stage.Value.AsString, docs.Count) };
                        break;
                    case "$group":
                        docs = Group(docs, stage.Value.AsBsonDocument);
                        break;
                    default:
                        throw new CommandException(40324, "Location40324", "Unrecognized pipeline stage name: '" + stage.Name + "'");
                }
            }
            return Cursor(strDb + "." + strColl, docs);
        }

        private static BsonValue Eval(BsonDocument doc, BsonValue expr)
        {
            if (expr.IsString && expr.AsString.StartsWith("$"))
            {
                return Query.GetPath(doc, expr.AsString.Substring(1)) ?? BsonNull.Value;
            }
            if (expr.IsBsonDocument && expr.AsBsonDocument.ElementCount > 0 && expr.AsBsonDocument.GetElement(0).Name.StartsWith("$"))
            {
                throw new CommandException(168, "InvalidPipelineOperator", "the stand-in takes constants and field paths only: " + expr);
            }
            return expr;
        }

        private static List<BsonDocument> Group(List<BsonDocument> docs, BsonDocument spec)
        {
            List<BsonDocument> result = new List<BsonDocument>();
            foreach (BsonDocument doc in docs)
            {
                // A path missing from a document evaluates to null, so such documents gather under
                // _id null.
                BsonValue id = Eval(doc, spec.GetValue("_id", BsonNull.Value));
                BsonDocument group = result.FirstOrDefault(p => Query.ValueEquals(p["_id"], id));
                if (group == null)
                {
                    group = new BsonDocument("_id", id);
                    foreach (BsonElement acc in spec.Where(p => p.Name != "_id"))
                    {
                        group[acc.Name] = 0;
                    }
                    result.Add(group);
                }
                foreach (BsonElement acc in spec.Where(p => p.Name != "_id"))
                {
                    BsonElement op = acc.Value.AsBsonDocument.GetElement(0);
                    if (op.Name != "$sum")
                    {
                        throw new CommandException(15952, "Location15952", "unknown group operator '" + op.Name + "'");
                    }
                    BsonValue value = Eval(doc, op.Value);
                    if (value.IsNumeric)
                    {
                        BsonValue sum = group[acc.Name];
                        // Every accumulator starts at int32 0, and values that are not numbers are
                        // skipped. The sum widens to double when either side is a double, and to
                        // int64 when the positive total passes int.MaxValue, e.g. 2147483647 + 1
                        // gives the int64 2147483648.
                        group[acc.Name] = sum.IsDouble || value.IsDouble ? (BsonValue)(sum.ToDouble() + value.ToDouble())
                            : sum.IsInt64 || value.IsInt64 || sum.ToInt64() + value.ToInt64() > int.MaxValue ? (BsonValue)(sum.ToInt64() + value.ToInt64())
                            : (BsonValue)(sum.ToInt32() + value.ToInt32());
                    }
                }
            }
            return result;
        }

        private BsonDocument ListCollections(string strDb, BsonDocument cmd)
        {
            BsonDocument filter = cmd.GetValue("filter", new BsonDocument()).AsBsonDocument;
            bool bNameOnly = cmd.GetValue("nameOnly", false).ToBoolean();
            List<BsonDocument> list = new List<BsonDocument>();
            foreach (string strName in _store.Names(strDb))
            {
                // options is always an empty document here, whatever a real collection would
                // report.
                BsonDocument info = bNameOnly
                    ? new BsonDocument { { "name", strName }, { "type", "collection" } }
                    : new BsonDocument
                    {
                        { "name", strName },
                        { "type", "collection" },
                        { "options", new BsonDocument() },
                        { "info", new BsonDocument("readOnly", false) },
                        { "idIndex", _store.Get(strDb, strName, false).Indexes[0] },
                    };
                if (Query.Matches(info, filter))
                {
                    list.Add(info);
                }
            }
            return Cursor(strDb + ".$cmd.listCollections", list);
        }

        private BsonDocument ListIndexes(string strDb, BsonDocument cmd)
        {
            string strColl = cmd[0].AsString;
            Collection coll = _store.Get(strDb, strColl, false);
            if (coll == null)
            {
                throw new CommandException(26, "NamespaceNotFound", "ns does not exist: " + strDb + "." + strColl);
            }
            return Cursor(strDb + "." + strColl, coll.Indexes);
        }

        /// <summary>
        /// createIndexes: makes the collection when missing; an index whose name exists with the
        /// same key is left as it is; a unique index that the stored documents break is refused.
        /// </summary>
        private BsonDocument CreateIndexes(string strDb, BsonDocument cmd)
        {
            string strColl = cmd[0].AsString;
            bool bCreated = _store.Get(strDb, strColl, false) == null;
            Collection coll = _store.Get(strDb, strColl, true);
            int nBefore = coll.Indexes.Count;
            foreach (BsonValue value in cmd.GetValue("indexes", new BsonArray()).AsBsonArray)
            {
                BsonDocument spec = value.AsBsonDocument;
                BsonDocument key = spec["key"].AsBsonDocument;
                string strName = spec.GetValue("name", string.Join("_", key.Select(p => p.Name + "_" + p.Value))).AsString;
                BsonDocument old = coll.Indexes.FirstOrDefault(p => p["name"].AsString == strName);
                if (old != null)
                {
                    if (!old["key"].Equals(key) || old.GetValue("unique", false).ToBoolean() != spec.GetValue("unique", false).ToBoolean())
                    {
                        throw new CommandException(86, "IndexKeySpecsConflict", "An existing index has the same name as the requested index: " + old);
                    }
                    continue;
                }
                BsonDocument index = new BsonDocument { { "v", 2 }, { "key", key }, { "name", strName } };
                if (spec.GetValue("unique", false).ToBoolean())
                {
                    index["unique"] = true;
                }
                if (!coll.AddIndex(index))
                {
                    throw new CommandException(11000, "DuplicateKey", "E11000 duplicate key error collection: " + strDb + "." + strColl + " index: " + strName);
                }
            }
            return Ok(new BsonDocument
            {
                { "createdCollectionAutomatically", bCreated },
                { "numIndexesBefore", nBefore },
                { "numIndexesAfter", coll.Indexes.Count },
            });
        }
    }
}
