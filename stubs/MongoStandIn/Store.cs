// Stand-in for a MongoDB server, for tests and local runs of this project: speaks just enough of the wire protocol for MongoDB.Driver 2.30 as this code uses it; keeps data in memory.
// This file: the in-memory databases/collections and the database commands run against them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MongoDB.Bson;

namespace MongoStandIn
{
    public sealed class CommandException : Exception
    {
        public int Code { get; }
        public string CodeName { get; }
        public CommandException(int code, string codeName, string message) : base(message) { Code = code; CodeName = codeName; }
    }

    public sealed class Store
    {
        const int MaxBsonObjectSize = 16 * 1024 * 1024;
        const int BatchBytes = 8 * 1024 * 1024; // keeps every reply well under the 16 MB document limit

        readonly object _lock = new object();
        readonly Dictionary<string, Dictionary<string, List<BsonDocument>>> _dbs = new Dictionary<string, Dictionary<string, List<BsonDocument>>>();
        readonly Dictionary<long, KeyValuePair<string, List<BsonDocument>>> _cursors = new Dictionary<long, KeyValuePair<string, List<BsonDocument>>>();
        long _lastCursorId;

        public BsonDocument Run(string db, BsonDocument cmd, int connectionId)
        {
            string name = cmd.ElementCount > 0 ? cmd.GetElement(0).Name : "";
            try
            {
                if (name == "hello" || name == "isMaster" || name == "ismaster") return Hello(cmd, connectionId);
                lock (_lock) return Dispatch(db, name, cmd);
            }
            catch (CommandException e) { return Error(e.Code, e.CodeName, e.Message); }
            catch (Exception e) { return Error(2, "BadValue", name + ": " + e.Message); }
        }

        static BsonDocument Error(int code, string codeName, string message) =>
            new BsonDocument { { "ok", 0.0 }, { "errmsg", message }, { "code", code }, { "codeName", codeName } };

        static BsonDocument Ok(BsonDocument fields = null)
        {
            var r = fields ?? new BsonDocument();
            r["ok"] = 1.0;
            return r;
        }

        // No topologyVersion is advertised, so the driver polls with plain hello instead of streaming.
        static BsonDocument Hello(BsonDocument cmd, int connectionId)
        {
            if (cmd.TryGetValue("maxAwaitTimeMS", out BsonValue wait)) Thread.Sleep((int)Math.Min(wait.ToInt64(), 10000));
            return Ok(new BsonDocument
            {
                { "helloOk", true }, { "isWritablePrimary", true }, { "ismaster", true },
                { "maxBsonObjectSize", MaxBsonObjectSize }, { "maxMessageSizeBytes", 48000000 }, { "maxWriteBatchSize", 100000 },
                { "localTime", DateTime.UtcNow }, { "logicalSessionTimeoutMinutes", 30 }, { "connectionId", connectionId },
                { "minWireVersion", 0 }, { "maxWireVersion", 17 }, { "readOnly", false },
            });
        }

        BsonDocument Dispatch(string db, string name, BsonDocument cmd)
        {
            switch (name)
            {
                case "buildInfo":
                case "buildinfo":
                    return Ok(new BsonDocument { { "version", "6.0.0" }, { "versionArray", new BsonArray { 6, 0, 0, 0 } }, { "bits", 64 }, { "maxBsonObjectSize", MaxBsonObjectSize } });
                case "ping":
                case "endSessions":
                    return Ok();
                case "getLastError":
                    return Ok(new BsonDocument { { "n", 0 }, { "err", BsonNull.Value } });
                case "insert": return Insert(db, cmd);
                case "find": return Find(db, cmd);
                case "getMore": return GetMore(db, cmd);
                case "killCursors": return KillCursors(cmd);
                case "update": return Update(db, cmd);
                case "delete": return Delete(db, cmd);
                case "count": return Count(db, cmd);
                case "aggregate": return Aggregate(db, cmd);
                case "distinct": return Distinct(db, cmd);
                case "listCollections": return ListCollections(db, cmd);
                case "listDatabases": return ListDatabases();
                case "create":
                    Collection(db, cmd["create"].AsString, create: true);
                    return Ok();
                case "drop":
                    if (_dbs.TryGetValue(db, out var colls) && colls.Remove(cmd["drop"].AsString) && colls.Count == 0) _dbs.Remove(db);
                    return Ok(new BsonDocument { { "nIndexesWas", 1 }, { "ns", db + "." + cmd["drop"].AsString } });
                case "dropDatabase":
                    _dbs.Remove(db);
                    return Ok(new BsonDocument("dropped", db));
                default:
                    throw new CommandException(59, "CommandNotFound", "no such command: '" + name + "' (MongoStandIn)");
            }
        }

        List<BsonDocument> Collection(string db, string name, bool create)
        {
            if (!_dbs.TryGetValue(db, out var colls))
            {
                if (!create) return new List<BsonDocument>();
                _dbs[db] = colls = new Dictionary<string, List<BsonDocument>>();
            }
            if (!colls.TryGetValue(name, out var docs))
            {
                docs = new List<BsonDocument>();
                if (create) colls[name] = docs;
            }
            return docs;
        }

        static BsonDocument Sub(BsonDocument cmd, string name) =>
            cmd.TryGetValue(name, out BsonValue v) && v is BsonDocument d ? d : new BsonDocument();

        static BsonDocument DuplicateKey(int index, string ns, BsonValue id) => new BsonDocument
        {
            { "index", index }, { "code", 11000 },
            { "errmsg", "E11000 duplicate key error collection: " + ns + " index: _id_ dup key: { _id: " + id + " }" },
        };

        BsonDocument Insert(string db, BsonDocument cmd)
        {
            string cname = cmd["insert"].AsString;
            List<BsonDocument> coll = Collection(db, cname, create: true);
            bool ordered = cmd.GetValue("ordered", true).ToBoolean();
            var errors = new BsonArray();
            int n = 0;
            BsonArray docs = cmd["documents"].AsBsonArray;
            for (int i = 0; i < docs.Count; i++)
            {
                var doc = (BsonDocument)docs[i].DeepClone();
                Query.EnsureIdFirst(doc);
                if (coll.Any(d => Query.Same(d["_id"], doc["_id"])))
                {
                    errors.Add(DuplicateKey(i, db + "." + cname, doc["_id"]));
                    if (ordered) break;
                    continue;
                }
                coll.Add(doc);
                n++;
            }
            var r = new BsonDocument("n", n);
            if (errors.Count > 0) r["writeErrors"] = errors;
            return Ok(r);
        }

        BsonDocument Find(string db, BsonDocument cmd)
        {
            string cname = cmd["find"].AsString;
            BsonDocument filter = Sub(cmd, "filter"), projection = Sub(cmd, "projection");
            IEnumerable<BsonDocument> docs = Query.Sort(Collection(db, cname, false).Where(d => Query.Matches(d, filter)), Sub(cmd, "sort"));
            docs = docs.Skip((int)cmd.GetValue("skip", 0).ToInt64());
            long limit = cmd.GetValue("limit", 0).ToInt64();
            bool singleBatch = cmd.GetValue("singleBatch", false).ToBoolean() || limit < 0;
            if (limit != 0) docs = docs.Take((int)Math.Abs(limit));
            var results = docs.Select(d => Query.Project((BsonDocument)d.DeepClone(), projection)).ToList();
            return CursorReply(db + "." + cname, results, cmd.GetValue("batchSize", 0).ToInt32(), singleBatch, "firstBatch");
        }

        // Answers with as much as fits in one batch; whatever is left is kept under a cursor id for getMore.
        BsonDocument CursorReply(string ns, List<BsonDocument> results, int batchSize, bool singleBatch, string batchField)
        {
            BsonArray batch = TakeBatch(results, batchSize);
            long id = 0;
            if (results.Count > 0 && !singleBatch)
            {
                id = ++_lastCursorId;
                _cursors[id] = new KeyValuePair<string, List<BsonDocument>>(ns, results);
            }
            return Ok(new BsonDocument("cursor", new BsonDocument { { batchField, batch }, { "id", id }, { "ns", ns } }));
        }

        static BsonArray TakeBatch(List<BsonDocument> results, int batchSize)
        {
            var batch = new BsonArray();
            long bytes = 0;
            int count = 0;
            while (count < results.Count && (batchSize <= 0 || count < batchSize))
            {
                int size = results[count].ToBson().Length;
                if (count > 0 && bytes + size > BatchBytes) break;
                bytes += size;
                batch.Add(results[count++]);
            }
            results.RemoveRange(0, count);
            return batch;
        }

        BsonDocument GetMore(string db, BsonDocument cmd)
        {
            long id = cmd["getMore"].ToInt64();
            string ns = db + "." + cmd.GetValue("collection", "").ToString();
            var batch = new BsonArray();
            if (_cursors.TryGetValue(id, out var cursor))
            {
                batch = TakeBatch(cursor.Value, cmd.GetValue("batchSize", 0).ToInt32());
                ns = cursor.Key;
                if (cursor.Value.Count == 0) _cursors.Remove(id);
            }
            if (!_cursors.ContainsKey(id)) id = 0;
            return Ok(new BsonDocument("cursor", new BsonDocument { { "nextBatch", batch }, { "id", id }, { "ns", ns } }));
        }

        BsonDocument KillCursors(BsonDocument cmd)
        {
            var killed = new BsonArray();
            var notFound = new BsonArray();
            foreach (BsonValue id in cmd["cursors"].AsBsonArray) (_cursors.Remove(id.ToInt64()) ? killed : notFound).Add(id);
            return Ok(new BsonDocument
            {
                { "cursorsKilled", killed }, { "cursorsNotFound", notFound }, { "cursorsAlive", new BsonArray() }, { "cursorsUnknown", new BsonArray() },
            });
        }

        BsonDocument Update(string db, BsonDocument cmd)
        {
            string cname = cmd["update"].AsString;
            List<BsonDocument> coll = Collection(db, cname, create: true);
            int n = 0, modified = 0;
            var upserted = new BsonArray();
            var errors = new BsonArray();
            BsonArray updates = cmd["updates"].AsBsonArray;
            for (int i = 0; i < updates.Count; i++)
            {
                BsonDocument u = updates[i].AsBsonDocument, q = Sub(u, "q");
                if (!(u["u"] is BsonDocument spec)) throw new CommandException(2, "BadValue", "pipeline-style updates are not supported by MongoStandIn");
                bool multi = u.GetValue("multi", false).ToBoolean();
                var hits = new List<int>();
                for (int j = 0; j < coll.Count && (multi || hits.Count == 0); j++) if (Query.Matches(coll[j], q)) hits.Add(j);
                if (hits.Count == 0 && u.GetValue("upsert", false).ToBoolean())
                {
                    BsonDocument doc = Query.ApplyUpdate(Query.UpsertSeed(q), spec);
                    Query.EnsureIdFirst(doc);
                    if (coll.Any(d => Query.Same(d["_id"], doc["_id"]))) { errors.Add(DuplicateKey(i, db + "." + cname, doc["_id"])); break; }
                    coll.Add(doc);
                    n++;
                    upserted.Add(new BsonDocument { { "index", i }, { "_id", doc["_id"] } });
                }
                foreach (int j in hits)
                {
                    BsonDocument after = Query.ApplyUpdate(coll[j], spec);
                    n++;
                    if (!after.Equals(coll[j])) modified++;
                    coll[j] = after;
                }
            }
            var r = new BsonDocument { { "n", n }, { "nModified", modified } };
            if (upserted.Count > 0) r["upserted"] = upserted;
            if (errors.Count > 0) r["writeErrors"] = errors;
            return Ok(r);
        }

        BsonDocument Delete(string db, BsonDocument cmd)
        {
            List<BsonDocument> coll = Collection(db, cmd["delete"].AsString, create: false);
            int n = 0;
            foreach (BsonValue item in cmd["deletes"].AsBsonArray)
            {
                BsonDocument q = Sub(item.AsBsonDocument, "q");
                if (item.AsBsonDocument.GetValue("limit", 0).ToInt32() == 1)
                {
                    int j = coll.FindIndex(d => Query.Matches(d, q));
                    if (j >= 0) { coll.RemoveAt(j); n++; }
                }
                else n += coll.RemoveAll(d => Query.Matches(d, q));
            }
            return Ok(new BsonDocument("n", n));
        }

        BsonDocument Count(string db, BsonDocument cmd)
        {
            BsonDocument q = Sub(cmd, "query");
            IEnumerable<BsonDocument> docs = Collection(db, cmd["count"].AsString, false).Where(d => Query.Matches(d, q));
            docs = docs.Skip((int)cmd.GetValue("skip", 0).ToInt64());
            long limit = Math.Abs(cmd.GetValue("limit", 0).ToInt64());
            if (limit > 0) docs = docs.Take((int)limit);
            return Ok(new BsonDocument("n", docs.Count()));
        }

        BsonDocument Aggregate(string db, BsonDocument cmd)
        {
            if (!cmd["aggregate"].IsString) throw new CommandException(2, "BadValue", "database-level aggregate is not supported by MongoStandIn");
            string cname = cmd["aggregate"].AsString;
            IEnumerable<BsonDocument> docs = Collection(db, cname, false).Select(d => (BsonDocument)d.DeepClone());
            List<BsonDocument> results = Query.Pipeline(docs, cmd["pipeline"].AsBsonArray).ToList();
            return CursorReply(db + "." + cname, results, Sub(cmd, "cursor").GetValue("batchSize", 0).ToInt32(), false, "firstBatch");
        }

        BsonDocument Distinct(string db, BsonDocument cmd)
        {
            BsonDocument q = Sub(cmd, "query");
            string key = cmd["key"].AsString;
            var values = new BsonArray();
            foreach (BsonDocument doc in Collection(db, cmd["distinct"].AsString, false).Where(d => Query.Matches(d, q)))
                foreach (BsonValue v in Query.Values(doc, key))
                    foreach (BsonValue x in v is BsonArray a ? (IEnumerable<BsonValue>)a : new[] { v })
                        if (!values.Any(y => Query.Same(x, y))) values.Add(x.DeepClone());
            return Ok(new BsonDocument("values", values));
        }

        BsonDocument ListCollections(string db, BsonDocument cmd)
        {
            BsonDocument filter = Sub(cmd, "filter");
            var infos = new List<BsonDocument>();
            if (_dbs.TryGetValue(db, out var colls))
                foreach (string name in colls.Keys)
                {
                    var info = new BsonDocument
                    {
                        { "name", name }, { "type", "collection" }, { "options", new BsonDocument() },
                        { "info", new BsonDocument("readOnly", false) },
                        { "idIndex", new BsonDocument { { "v", 2 }, { "key", new BsonDocument("_id", 1) }, { "name", "_id_" } } },
                    };
                    if (Query.Matches(info, filter)) infos.Add(info);
                }
            return CursorReply(db + ".$cmd.listCollections", infos, Sub(cmd, "cursor").GetValue("batchSize", 0).ToInt32(), false, "firstBatch");
        }

        BsonDocument ListDatabases()
        {
            var list = new BsonArray();
            foreach (var db in _dbs)
                list.Add(new BsonDocument { { "name", db.Key }, { "sizeOnDisk", 0L }, { "empty", db.Value.Values.All(c => c.Count == 0) } });
            return Ok(new BsonDocument { { "databases", list }, { "totalSize", 0L } });
        }
    }
}
