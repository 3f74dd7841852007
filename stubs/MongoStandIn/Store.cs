// Stand-in for a MongoDB server, for tests and local runs of this project: answers what MongoDB.Driver 2.30 sends for the InsertOne and Find(c => true) calls of this code; keeps data in memory.
// Callers: InsertOne and Find(c => true) of the five activity-log repositories and DataForSEORepository (004), and
// TORTELIOUtility.LoggingModule.CreateLog (005). This file: the in-memory collections and the commands the driver sends for them.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoStandIn
{
    public sealed class Store
    {
        const int MaxBsonObjectSize = 16 * 1024 * 1024;
        const int BatchBytes = 8 * 1024 * 1024; // keeps every reply well under the 16 MB document limit

        readonly object _lock = new object();
        readonly Dictionary<string, List<BsonDocument>> _collections = new Dictionary<string, List<BsonDocument>>(); // by "db.collection"
        /// <summary>
        /// Cursors stay until they are drained or killed; MongoDB also closes idle ones after a
        /// timeout.
        /// </summary>
        readonly Dictionary<long, KeyValuePair<string, List<BsonDocument>>> _cursors = new Dictionary<long, KeyValuePair<string, List<BsonDocument>>>();
        long _lastCursorId;

        public BsonDocument Run(string db, BsonDocument cmd, int connectionId)
        {
            string name = cmd.ElementCount > 0 ? cmd.GetElement(0).Name : "";
            try
            {
                lock (_lock)
                {
                    switch (name)
                    {
                        case "hello":
                        case "isMaster": return Hello(connectionId);
                        case "endSessions": return Ok();
                        case "insert": return Insert(db, cmd);
                        case "find": return Find(db, cmd);
                        case "getMore": return GetMore(db, cmd);
                        case "killCursors": return KillCursors(cmd);
                        default: return Error(59, "CommandNotFound", "no such command: '" + name + "' (MongoStandIn)");
                    }
                }
            }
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
        static BsonDocument Hello(int connectionId) => Ok(new BsonDocument
        {
            { "helloOk", true }, { "isWritablePrimary", true }, { "ismaster", true },
            { "maxBsonObjectSize", MaxBsonObjectSize }, { "maxMessageSizeBytes", 48000000 }, { "maxWriteBatchSize", 100000 },
            { "localTime", DateTime.UtcNow }, { "logicalSessionTimeoutMinutes", 30 }, { "connectionId", connectionId },
            { "minWireVersion", 0 }, { "maxWireVersion", 17 }, { "readOnly", false },
        });

        List<BsonDocument> Collection(string ns)
        {
            if (!_collections.TryGetValue(ns, out var docs)) _collections[ns] = docs = new List<BsonDocument>();
            return docs;
        }

        BsonDocument Insert(string db, BsonDocument cmd)
        {
            List<BsonDocument> coll = Collection(db + "." + cmd["insert"].AsString);
            BsonArray docs = cmd["documents"].AsBsonArray;
            foreach (BsonValue doc in docs)
            {
                var copy = (BsonDocument)doc.DeepClone();
                // A duplicate _id is stored again here, unlike MongoDB, whose unique _id index
                // rejects it with a duplicate key write error.
                if (!copy.Contains("_id")) copy.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
                coll.Add(copy);
            }
            return Ok(new BsonDocument("n", docs.Count));
        }

        // Only the empty filter the callers send (Find(c => true)): every document, in insertion order.
        BsonDocument Find(string db, BsonDocument cmd)
        {
            // MongoDB applies any filter; this stub rejects every non-empty one.
            if (cmd.TryGetValue("filter", out BsonValue filter) && filter.AsBsonDocument.ElementCount > 0)
                return Error(2, "BadValue", "MongoStandIn answers find with an empty filter only");
            string ns = db + "." + cmd["find"].AsString;
            var results = Collection(ns).Select(d => (BsonDocument)d.DeepClone()).ToList();
            // Without batchSize, the first batch here holds as many documents as fit in 8 MB,
            // whereas MongoDB stops its default first batch at 101 documents.
            BsonArray batch = TakeBatch(results, cmd.GetValue("batchSize", 0).ToInt32());
            long id = 0;
            if (results.Count > 0) _cursors[id = ++_lastCursorId] = new KeyValuePair<string, List<BsonDocument>>(ns, results);
            return Ok(new BsonDocument("cursor", new BsonDocument { { "firstBatch", batch }, { "id", id }, { "ns", ns } }));
        }

        // Whatever is left after one batch stays under the cursor id for getMore.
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
            // An unknown or exhausted cursor id gives an empty batch and id 0 here, where MongoDB
            // answers with a CursorNotFound error.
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
    }
}
