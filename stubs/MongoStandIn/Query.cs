// Stand-in for a MongoDB server, for tests and local runs of this project: speaks just enough of the wire protocol for MongoDB.Driver 2.30 as this code uses it; keeps data in memory.
// This file: query filters, sort, projection, update operators and the few aggregation stages needed.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoStandIn
{
    public static class Query
    {
        // The values found at a dotted path; arrays met on the way are searched element by element.
        public static List<BsonValue> Values(BsonValue root, string path)
        {
            var found = new List<BsonValue>();
            Walk(root, path.Split('.'), 0, found);
            return found;
        }

        static void Walk(BsonValue current, string[] parts, int i, List<BsonValue> found)
        {
            if (i == parts.Length) { found.Add(current); return; }
            if (current is BsonDocument doc)
            {
                if (doc.TryGetValue(parts[i], out BsonValue next)) Walk(next, parts, i + 1, found);
            }
            else if (current is BsonArray array)
            {
                if (int.TryParse(parts[i], out int index)) { if (index >= 0 && index < array.Count) Walk(array[index], parts, i + 1, found); }
                else foreach (BsonValue item in array) if (item is BsonDocument) Walk(item, parts, i, found);
            }
        }

        // Equality as the server sees it: Int32, Int64, Double and Decimal128 compare by numeric value.
        public static bool Same(BsonValue a, BsonValue b) => a.IsNumeric && b.IsNumeric ? a.CompareTo(b) == 0 : a.Equals(b);

        static bool Comparable(BsonValue a, BsonValue b) => (a.IsNumeric && b.IsNumeric) || (a.IsString && b.IsString) || a.BsonType == b.BsonType;

        static bool IsOperatorDocument(BsonValue v) => v is BsonDocument d && d.ElementCount > 0 && d.GetElement(0).Name.StartsWith("$", StringComparison.Ordinal);

        public static bool Matches(BsonDocument doc, BsonDocument filter)
        {
            foreach (BsonElement e in filter)
            {
                switch (e.Name)
                {
                    case "$and": if (!e.Value.AsBsonArray.All(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    case "$or": if (!e.Value.AsBsonArray.Any(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    case "$nor": if (e.Value.AsBsonArray.Any(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    case "$comment": break;
                    default:
                        if (e.Name.StartsWith("$", StringComparison.Ordinal)) throw new CommandException(2, "BadValue", "unknown top level operator: " + e.Name);
                        if (!MatchCondition(Values(doc, e.Name), e.Value)) return false;
                        break;
                }
            }
            return true;
        }

        static bool MatchCondition(List<BsonValue> values, BsonValue condition)
        {
            if (!IsOperatorDocument(condition)) return MatchEquals(values, condition);
            BsonDocument ops = condition.AsBsonDocument;
            return ops.All(op => MatchOperator(values, op.Name, op.Value, ops));
        }

        // A field holding an array matches when the array itself or any of its elements does.
        static IEnumerable<BsonValue> Candidates(List<BsonValue> values)
        {
            foreach (BsonValue v in values)
            {
                yield return v;
                if (v is BsonArray array) foreach (BsonValue item in array) yield return item;
            }
        }

        static bool MatchEquals(List<BsonValue> values, BsonValue wanted)
        {
            if (wanted.IsBsonNull && values.Count == 0) return true; // {field: null} also matches a missing field
            if (wanted is BsonRegularExpression re)
            {
                var regex = re.ToRegex();
                return Candidates(values).Any(v => v.IsString && regex.IsMatch(v.AsString));
            }
            return Candidates(values).Any(v => Same(v, wanted));
        }

        static bool MatchOperator(List<BsonValue> values, string op, BsonValue arg, BsonDocument ops)
        {
            switch (op)
            {
                case "$eq": return MatchEquals(values, arg);
                case "$ne": return !MatchEquals(values, arg);
                case "$gt": return Candidates(values).Any(v => Comparable(v, arg) && v.CompareTo(arg) > 0);
                case "$gte": return Candidates(values).Any(v => Comparable(v, arg) && v.CompareTo(arg) >= 0);
                case "$lt": return Candidates(values).Any(v => Comparable(v, arg) && v.CompareTo(arg) < 0);
                case "$lte": return Candidates(values).Any(v => Comparable(v, arg) && v.CompareTo(arg) <= 0);
                case "$in": return arg.AsBsonArray.Any(a => MatchEquals(values, a));
                case "$nin": return !arg.AsBsonArray.Any(a => MatchEquals(values, a));
                case "$exists": return (values.Count > 0) == arg.ToBoolean();
                case "$not": return !MatchCondition(values, arg);
                case "$regex":
                    string options = ops.GetValue("$options", "").AsString;
                    return MatchEquals(values, arg is BsonRegularExpression r ? new BsonRegularExpression(r.Pattern, r.Options + options) : new BsonRegularExpression(arg.AsString, options));
                case "$options": return true;
                default: throw new CommandException(2, "BadValue", "unsupported query operator " + op + " (MongoStandIn)");
            }
        }

        public static IEnumerable<BsonDocument> Sort(IEnumerable<BsonDocument> docs, BsonDocument sort)
        {
            if (sort.ElementCount == 0) return docs;
            var comparer = Comparer<BsonDocument>.Create((x, y) =>
            {
                foreach (BsonElement key in sort)
                {
                    int c = SortKey(x, key.Name).CompareTo(SortKey(y, key.Name));
                    if (c != 0) return key.Value.ToInt32() < 0 ? -c : c;
                }
                return 0;
            });
            return docs.OrderBy(d => d, comparer); // stable, like the server for equal keys in insertion order
        }

        static BsonValue SortKey(BsonDocument doc, string path)
        {
            List<BsonValue> values = Values(doc, path);
            return values.Count > 0 ? values[0] : BsonNull.Value;
        }

        // true/false for a 1/0 (or boolean) flag, null for a computed field such as "$path".
        static bool? Flag(BsonValue v)
        {
            if (v.IsBoolean) return v.AsBoolean;
            if (v.IsNumeric) return v.ToDouble() != 0;
            return null;
        }

        // Inclusion ({a:1, b:"$c.d"}) or exclusion ({a:0}) projections; _id is kept unless excluded.
        public static BsonDocument Project(BsonDocument doc, BsonDocument projection)
        {
            if (projection.ElementCount == 0) return doc;
            bool? idFlag = projection.Contains("_id") ? Flag(projection["_id"]) : true;
            bool inclusion = projection.Any(e => e.Name != "_id" && Flag(e.Value) != false);
            if (!inclusion)
            {
                foreach (BsonElement e in projection) if (e.Name != "_id") RemovePath(doc, e.Name);
                if (idFlag == false) doc.Remove("_id");
                return doc;
            }
            var result = new BsonDocument();
            if (idFlag == null) result["_id"] = Evaluate(doc, projection["_id"]);
            else if (idFlag == true && doc.Contains("_id")) result["_id"] = doc["_id"];
            foreach (BsonElement e in projection)
            {
                if (e.Name == "_id") continue;
                if (Flag(e.Value) == null) { SetPath(result, e.Name, Evaluate(doc, e.Value)); continue; }
                List<BsonValue> values = Values(doc, e.Name);
                if (values.Count > 0) SetPath(result, e.Name, values[0]);
            }
            return result;
        }

        public static void EnsureIdFirst(BsonDocument doc)
        {
            BsonValue id = doc.Contains("_id") ? doc["_id"] : ObjectId.GenerateNewId();
            doc.Remove("_id");
            doc.InsertAt(0, new BsonElement("_id", id));
        }

        // The document an upsert starts from: the equality conditions of its query.
        public static BsonDocument UpsertSeed(BsonDocument query)
        {
            var seed = new BsonDocument();
            foreach (BsonElement e in query)
            {
                if (e.Name == "$and") foreach (BsonValue part in e.Value.AsBsonArray) seed.Merge(UpsertSeed(part.AsBsonDocument), true);
                else if (e.Name.StartsWith("$", StringComparison.Ordinal)) continue;
                else if (!IsOperatorDocument(e.Value)) SetPath(seed, e.Name, e.Value.DeepClone());
                else if (e.Value.AsBsonDocument.TryGetValue("$eq", out BsonValue eq)) SetPath(seed, e.Name, eq.DeepClone());
            }
            return seed;
        }

        // Returns the updated copy: either a replacement document (keeping _id) or the result of $-operators.
        public static BsonDocument ApplyUpdate(BsonDocument doc, BsonDocument update)
        {
            if (!IsOperatorDocument(update))
            {
                var replacement = new BsonDocument();
                if (doc.Contains("_id")) replacement["_id"] = doc["_id"];
                foreach (BsonElement e in update) if (e.Name != "_id" || !replacement.Contains("_id")) replacement[e.Name] = e.Value.DeepClone();
                return replacement;
            }
            var result = (BsonDocument)doc.DeepClone();
            foreach (BsonElement op in update)
                foreach (BsonElement field in op.Value.AsBsonDocument)
                {
                    List<BsonValue> current = Values(result, field.Name);
                    switch (op.Name)
                    {
                        case "$set": SetPath(result, field.Name, field.Value.DeepClone()); break;
                        case "$unset": RemovePath(result, field.Name); break;
                        case "$inc": SetPath(result, field.Name, current.Count == 0 ? field.Value : Add(current[0], field.Value)); break;
                        default: throw new CommandException(9, "FailedToParse", "unsupported update operator " + op.Name + " (MongoStandIn)");
                    }
                }
            return result;
        }

        static BsonValue Add(BsonValue a, BsonValue b)
        {
            if (!a.IsNumeric || !b.IsNumeric) throw new CommandException(14, "TypeMismatch", "cannot apply $inc to a non-numeric value");
            if (a.IsDouble || b.IsDouble) return a.ToDouble() + b.ToDouble();
            long sum = a.ToInt64() + b.ToInt64();
            if (a.IsInt32 && b.IsInt32 && sum >= int.MinValue && sum <= int.MaxValue) return (int)sum;
            return sum;
        }

        static void SetPath(BsonDocument doc, string path, BsonValue value)
        {
            string[] parts = path.Split('.');
            BsonValue current = doc;
            for (int i = 0; i < parts.Length; i++)
            {
                bool last = i == parts.Length - 1;
                if (current is BsonDocument d)
                {
                    if (last) { d[parts[i]] = value; return; }
                    if (!d.TryGetValue(parts[i], out BsonValue next)) d[parts[i]] = next = new BsonDocument();
                    current = next;
                }
                else if (current is BsonArray array && int.TryParse(parts[i], out int index) && index >= 0)
                {
                    while (array.Count <= index) array.Add(last ? BsonNull.Value : new BsonDocument());
                    if (last) { array[index] = value; return; }
                    current = array[index];
                }
                else throw new CommandException(28, "PathNotViable", "cannot set '" + path + "': a parent is not a document");
            }
        }

        static void RemovePath(BsonDocument doc, string path)
        {
            int dot = path.LastIndexOf('.');
            List<BsonValue> parents = dot < 0 ? new List<BsonValue> { doc } : Values(doc, path.Substring(0, dot));
            string leaf = path.Substring(dot + 1);
            foreach (BsonValue parent in parents)
            {
                if (parent is BsonDocument d) d.Remove(leaf);
                else if (parent is BsonArray a && int.TryParse(leaf, out int i) && i >= 0 && i < a.Count) a[i] = BsonNull.Value;
            }
        }

        // Aggregation: $match, $sort, $skip, $limit, $project, $count and $group (as CountDocuments sends it, and a bit more).
        public static IEnumerable<BsonDocument> Pipeline(IEnumerable<BsonDocument> docs, BsonArray stages)
        {
            foreach (BsonValue stageValue in stages)
            {
                BsonElement stage = stageValue.AsBsonDocument.GetElement(0);
                BsonValue arg = stage.Value;
                switch (stage.Name)
                {
                    case "$match": docs = docs.Where(d => Matches(d, arg.AsBsonDocument)).ToList(); break;
                    case "$sort": docs = Sort(docs, arg.AsBsonDocument).ToList(); break;
                    case "$skip": docs = docs.Skip(arg.ToInt32()).ToList(); break;
                    case "$limit": docs = docs.Take(arg.ToInt32()).ToList(); break;
                    case "$project": docs = docs.Select(d => Project(d, arg.AsBsonDocument)).ToList(); break;
                    case "$count":
                        int count = docs.Count();
                        docs = count == 0 ? new List<BsonDocument>() : new List<BsonDocument> { new BsonDocument(arg.AsString, count) };
                        break;
                    case "$group": docs = Group(docs, arg.AsBsonDocument); break;
                    default: throw new CommandException(2, "BadValue", "unsupported aggregation stage " + stage.Name + " (MongoStandIn)");
                }
            }
            return docs;
        }

        static List<BsonDocument> Group(IEnumerable<BsonDocument> docs, BsonDocument spec)
        {
            var keys = new List<BsonValue>();
            var members = new Dictionary<BsonValue, List<BsonDocument>>();
            foreach (BsonDocument doc in docs)
            {
                BsonValue key = Evaluate(doc, spec.GetValue("_id", BsonNull.Value));
                if (!members.TryGetValue(key, out var list)) { members[key] = list = new List<BsonDocument>(); keys.Add(key); }
                list.Add(doc);
            }
            var output = new List<BsonDocument>();
            foreach (BsonValue key in keys)
            {
                var result = new BsonDocument("_id", key);
                List<BsonDocument> group = members[key];
                foreach (BsonElement field in spec)
                {
                    if (field.Name == "_id") continue;
                    BsonElement acc = field.Value.AsBsonDocument.GetElement(0);
                    List<BsonValue> values = group.Select(d => Evaluate(d, acc.Value)).ToList();
                    switch (acc.Name)
                    {
                        case "$sum": result[field.Name] = Sum(values); break;
                        case "$count": result[field.Name] = group.Count; break;
                        default: throw new CommandException(2, "BadValue", "unsupported $group accumulator " + acc.Name + " (MongoStandIn)");
                    }
                }
                output.Add(result);
            }
            return output;
        }

        static BsonValue Sum(IEnumerable<BsonValue> values)
        {
            long integral = 0;
            double fractional = 0;
            bool anyDouble = false, anyLong = false;
            foreach (BsonValue v in values)
            {
                if (v.IsInt32) integral += v.AsInt32;
                else if (v.IsInt64) { integral += v.AsInt64; anyLong = true; }
                else if (v.IsNumeric) { fractional += v.ToDouble(); anyDouble = true; }
            }
            if (anyDouble) return integral + fractional;
            if (anyLong || integral > int.MaxValue || integral < int.MinValue) return integral;
            return (int)integral;
        }

        // "$path" reads a field, a document evaluates each of its fields, anything else is a constant.
        static BsonValue Evaluate(BsonDocument doc, BsonValue expression)
        {
            if (expression.IsString && expression.AsString.StartsWith("$", StringComparison.Ordinal))
            {
                List<BsonValue> values = Values(doc, expression.AsString.Substring(1));
                return values.Count > 0 ? values[0] : BsonNull.Value;
            }
            if (expression is BsonDocument d)
            {
                if (IsOperatorDocument(d)) throw new CommandException(2, "BadValue", "expression operators are not supported by MongoStandIn");
                var result = new BsonDocument();
                foreach (BsonElement e in d) result[e.Name] = Evaluate(doc, e.Value);
                return result;
            }
            return expression;
        }
    }
}
