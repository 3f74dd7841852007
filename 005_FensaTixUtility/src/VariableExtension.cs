/*
 * Stateless extension helpers shared across the program, grouped by the type they extend: enums,
 * strings, dates, exceptions, stack traces, streams, dictionaries and plain objects. The object
 * helpers that read, reshape or copy values mostly go through JSON: ConvertModelToString on
 * TORTELIOUtility turns the object into text and ConvertJsonToType reads it back as a dictionary
 * or target class, so matching is by serialized property name rather than by compile-time type.
 * The date helpers snap a value to a day or hour boundary by subtracting its own components,
 * keeping its Kind. The dictionary helpers build on ForEach and ForEachOrBreak further down.
 */
using FensaTix.Utility.ViewModel;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Dynamic;
using Newtonsoft.Json;
using System.Collections;

namespace FensaTix.Utility
{
    public static class VariableExtension
    {
        /// <summary>
        /// For a value with no named member, Enum.GetName returns null.
        /// </summary>
        public static string GetEnumName(this Enum enumProp) //Use to get Enum name (string) eg: PersonId => "PersonId"
        {
            return Enum.GetName(enumProp.GetType(), enumProp);
        }

        /// <summary>
        /// Converts through the enum's underlying value, so a long-backed value outside the int
        /// range throws OverflowException.
        /// </summary>
        public static int GetEnumInteger(this Enum enumProp) //Use to get Enum int eg: PersonId => 15
        {
            return Convert.ToInt32(enumProp);
        }

        /// <summary>
        /// Return description from attribute. Usage: Gender.Male.GetEnumDescription() => "Male"
        /// </summary>
        /// <param name="enum"></param>
        /// <returns></returns>
        public static string GetEnumDescription(this Enum @enum)
        {
            // Looks up the enum member whose name equals the value's text, e.g. the field "Male"
            // on the enum type.
            var attribute = @enum.GetType().GetField(@enum.ToString());
            var attributes = (DescriptionAttribute[])attribute.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Takes the first Description attribute; a member without one falls back to its own
            // name, e.g. [Description("Not given")] Unknown gives "Not given".
            return (attributes == null || attributes.Length == 0) ? @enum.ToString() : attributes[0].Description;
        }

        /// <summary>
        /// Usage: "Male".ParseToEnum<Gender>() => Gender.Male
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumName"></param>
        /// <returns></returns>
        public static T ParseToEnum<T>(this string enumName)
        {
            // Matching is case-sensitive; numeric text such as "1" is also accepted, and an
            // unknown name throws ArgumentException.
            return (T)Enum.Parse(typeof(T), enumName);
        }

        /// <summary>
        /// Get all enum names. Usage: typeof(Day).GetAllEnumNames(), same as Enum.GetNames(typeof(Day))
        /// </summary>
        /// <param name="enumType">typeof(Enum) </param>
        /// <returns></returns>
        public static IEnumerable<String> GetAllEnumNames(this Type enumType)
        {
            // Throws ArgumentException when the type passed is not an enum.
            return Enum.GetNames(enumType);
        }

        public static JsonResult ToJsonResult(this object @object)
        {
            // Wraps any object in an MVC JsonResult so an action can return it; serialization
            // happens when the result is executed.
            return new JsonResult(@object);
        }

        public static bool IsNull(this string value)
        {
            // Only null counts here; "" and whitespace give false, unlike IsNullOrEmpty below.
            return value == null;
        }

        public static bool IsNullOrEmpty(this string value)
        {
            // Whitespace-only text also counts as empty, e.g. "  " gives true; IsNotNullOrEmpty
            // and GetExceptionDetails rely on this.
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            // True only when the text has at least one non-whitespace character.
            return !IsNullOrEmpty(value);
        }

        public static string RemoveAllHyphen(this string value)
        {
            // Also lowercases, e.g. "AB-12-cd" gives "ab12cd"; null input throws.
            return value.ToLower().Replace("-", "");
        }

        public static Dictionary<string, object> ToDictionary(this object item)
        {
            // Goes through ParseTo's JSON round trip, so keys are serialized property names and
            // values are rebuilt from the JSON text.
            return ParseTo<Dictionary<string, object>>(item);
        }

        public static string EmptyStringIfNull(this string value)
        {
            // Null becomes ""; any other string, including whitespace, is returned as is.
            return value.DefaultValueIfNull("");
        }

        public static string DefaultValueIfNull(this string value, string defaultValue)
        {
            return value ?? defaultValue;
        }

        public static string DefaultValueIfEmptyOrNull(this string value, string defaultValue)
        {
            // Null is first mapped to "", so both null and "" yield defaultValue, while
            // whitespace-only text is kept, e.g. " " stays " ".
            var emptyOrNull = value.DefaultValueIfNull("");
            emptyOrNull = emptyOrNull == "" ? defaultValue : value;
            return emptyOrNull;
        }

        public static string AddSpaceInFrontCapital(this string value)
        {
            // Splits only at a lowercase-to-uppercase step: "PersonId" gives "Person Id", while
            // "IDNumber" is unchanged because its capitals follow capitals.
            return Regex.Replace(value, "([a-z])([A-Z])", "$1 $2"); // Will add space if got upper case letter not after space
        }

        public static string AddStringIfNotNull(this string value, string frontVal = null, string backVal = null)
        {
            // Null or "" is returned untouched without the affixes; otherwise a missing affix
            // counts as "", e.g. "5" with "(" and ")" gives "(5)".
            return string.IsNullOrEmpty(value) ? value : (frontVal.EmptyStringIfNull() + value + backVal.EmptyStringIfNull());
        }

        public static T ReparseToClass<T>(this object @object)
        {
            return TORTELIOUtility.ReparseToClass<T>(@object);
        }

        public static string Serialize(this object @object)
        {
            // Null short-circuits to "" instead of reaching the converter.
            return @object == null ? "" : TORTELIOUtility.ConvertModelToString(@object);
        }

        public static T Deserialize<T>(this string value)
        {
            // Null or "" gives default(T), e.g. null for a class or 0 for int; other text goes
            // straight to Newtonsoft.Json, which throws on malformed JSON.
            return string.IsNullOrEmpty(value) ? default(T) : JsonConvert.DeserializeObject<T>(value);
        }

        public static string GetExceptionDetails(this Exception exception)
        {
            // Builds the text in a fixed order: message, up to two levels of inner-exception
            // messages, then the stack trace, each section ending with a blank line and left out
            // when empty.
            var sExceptionDetails = "";
            if (!exception.Message.IsNullOrEmpty())
            {
                sExceptionDetails = sExceptionDetails + "Exception message:\n" + exception.Message + "\n\n";
            }

            // InnerException is an Exception, so this calls the object overload of IsNullOrEmpty,
            // which only tests for null; Message uses the string overload, which also skips
            // whitespace-only text.
            if (!exception.InnerException.IsNullOrEmpty() && !exception.InnerException.Message.IsNullOrEmpty())
            {
                sExceptionDetails = sExceptionDetails + "Inner exception message:\n" + exception.InnerException.Message + "\n\n";
                if (!exception.InnerException.InnerException.IsNullOrEmpty() && !exception.InnerException.InnerException.Message.IsNullOrEmpty())
                {
                    sExceptionDetails = sExceptionDetails + "Inner exception's inner exception message:\n" + exception.InnerException.InnerException.Message + "\n\n";
                }

            }

            // StackTrace is null for an exception that was never thrown, so that section is then
            // left out.
            if (!exception.StackTrace.IsNullOrEmpty())
            {
                sExceptionDetails = sExceptionDetails + "StackTrace:\n" + exception.StackTrace + "\n\n";
            }

            return sExceptionDetails;
        }
        
        public static string GetMethodName(this StackTrace value, int position = 0)
        {
            // Position 0 is the frame where the StackTrace was captured, e.g. new StackTrace()
            // inside Save gives "Save"; higher positions walk out to callers, and one past the
            // last frame makes GetFrame return null so the next line throws.
            var file = value.GetFrame(position);
            var methodName = file.GetMethod().Name;
            return methodName;
        }

        public static ResponseVM WriteExceptionLog(this Exception e, params object[] ParamsObject)
        {
            // Passes the exception and any extra context objects on unchanged.
            return TORTELIOUtility.WriteExceptionLog(e, ParamsObject);
        }

        public static string GetClassName(this StackTrace value, int position = 0)
        {
            var file = value.GetFrame(position);
            // Gives the simple name of the class declaring that frame's method, without its
            // namespace; positions work as in GetMethodName.
            var methodName = file.GetMethod().DeclaringType.Name;
            return methodName;
        }

        public static string ToDefaultString(this DateTime dateTimeToConvert)
        {
            // Pattern letters are case-sensitive: MM is month, mm minutes and HH a 24-hour clock.
            return dateTimeToConvert.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string ToDefaultStringZeroTime(this DateTime dateTimeToConvert)
        {
            // The zeros are literal text, so the time part never reflects the input's time; the
            // value itself is not changed.
            return dateTimeToConvert.ToString("yyyy-MM-dd 00:00:00");
        }

        public static string ToShortString(this DateTime dateTimeToConvert)
        {
            return dateTimeToConvert.ToString("yyyy-MM-dd");
        }

        public static string ToPythonDateString(this DateTime dateTimeToConvert)
        {
            // The T is literal, giving an ISO-8601-style timestamp with no offset or fraction.
            return dateTimeToConvert.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        public static DateTime GetEndOfLastHourDateTime(this DateTime dateTime)
        {
            // Subtracts the value's own minutes, then its seconds plus one, then its milliseconds,
            // e.g. 14:35:20.500 gives 13:59:59.000 and 14:00:00.000 gives 13:59:59, the last whole
            // second before the current hour.
            DateTime endDateTime = dateTime.AddMinutes(-dateTime.Minute);
            endDateTime = endDateTime.AddSeconds(-(dateTime.Second + 1));
            return endDateTime.AddMilliseconds(-dateTime.Millisecond);
        }

        public static DateTime GetStartOfDayDateTime(this DateTime dateTime)
        {
            // Removes hours, minutes, seconds and milliseconds one by one, so 14:35:20.500 becomes
            // midnight of the same day with the Kind unchanged.
            DateTime startDateTime = dateTime.AddHours(-dateTime.Hour);
            startDateTime = startDateTime.AddMinutes(-dateTime.Minute);
            startDateTime = startDateTime.AddSeconds(-dateTime.Second);
            return startDateTime.AddMilliseconds(-dateTime.Millisecond);
        }
        
        public static DateTime GetStartOfDayDateTime(this DateTime? dateTime)
        {
            // Reads .Value, so a null argument throws InvalidOperationException; otherwise this
            // matches the non-nullable overload.
            DateTime startDateTime = dateTime.Value;
            startDateTime = startDateTime.AddHours(-dateTime.Value.Hour);
            startDateTime = startDateTime.AddMinutes(-dateTime.Value.Minute);
            startDateTime = startDateTime.AddSeconds(-dateTime.Value.Second);
            return startDateTime.AddMilliseconds(-dateTime.Value.Millisecond);
        }

        public static DateTime GetEndOfDayDateTime(this DateTime dateTime)
        {
            // Snaps to midnight as GetStartOfDayDateTime does, then adds a day and steps back one
            // second, so any time on a day gives 23:59:59 of that same day.
            DateTime endDateTime = dateTime.AddHours(-dateTime.Hour);
            endDateTime = endDateTime.AddMinutes(-dateTime.Minute);
            endDateTime = endDateTime.AddSeconds(-dateTime.Second);
            endDateTime = endDateTime.AddMilliseconds(-dateTime.Millisecond);
            endDateTime = endDateTime.AddDays(1);
            return endDateTime.AddSeconds(-1);
        }
        
        public static DateTime GetEndOfDayDateTime(this DateTime? dateTime)
        {
            // Same steps as the overload above; a null argument throws InvalidOperationException
            // at .Value.
            DateTime endDateTime = dateTime.Value;
            endDateTime = endDateTime.AddHours(-dateTime.Value.Hour);
            endDateTime = endDateTime.AddMinutes(-dateTime.Value.Minute);
            endDateTime = endDateTime.AddSeconds(-dateTime.Value.Second);
            endDateTime = endDateTime.AddMilliseconds(-dateTime.Value.Millisecond);
            endDateTime = endDateTime.AddDays(1);
            return endDateTime.AddSeconds(-1);
        }

        public static DateTime ToNewDateTimeUTCKind(this DateTime thisDateTime)
        {
            // Copies the fields to whole seconds, dropping milliseconds, and only relabels the
            // Kind as Utc without shifting the clock, e.g. 14:35:20.500 Local becomes 14:35:20
            // Utc.
            return new DateTime(thisDateTime.Year, thisDateTime.Month, thisDateTime.Day, thisDateTime.Hour, thisDateTime.Minute, thisDateTime.Second, DateTimeKind.Utc);
        }

        public static string ReturnOnlyDomain(this string url)
        {
            // What follows the host from the first slash on is dropped, and a port such as
            // ":8080" is kept. Null gives "".
            return (url ?? "").Replace("http://", "").Replace("https://", "").Split('/')[0];
        }

        public static IEnumerable<T> Safe<T>(this IEnumerable<T> enumerableType)
        {
            // Null becomes an empty sequence; as an iterator, nothing runs until the caller
            // enumerates.
            if (enumerableType == null) yield break;
            foreach (var i in enumerableType)
            {
                yield return i;
            }
        }

        public static bool IsNullOrEmpty(this Object o)
        {
            // Only null counts; this is the overload chosen for non-string arguments such as the
            // Exception in GetExceptionDetails.
            return o == null;
        }

        public static bool IsList(this Object o)
        {
            if (o == null) return false;
            // Requires the exact generic definition List<T>: a T[] or an ArrayList gives false,
            // and so does any class derived from List<T>.
            return o is IList &&
                   o.GetType().IsGenericType &&
                   o.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(List<>));
        }
        public static bool IsDictionary(this Object o)
        {
            if (o == null) return false;
            // Same test for Dictionary<TKey,TValue>: other IDictionary types such as Hashtable or
            // SortedDictionary give false.
            return o is IDictionary &&
                    o.GetType().IsGenericType && 
                    o.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(Dictionary<,>));
        }

        public static bool TryGetValueOfProperty<T>(this Object @object, string propertyName, out T value)
        {
            try
            {
                // Round-trips the object through JSON into a string-keyed dictionary, so anonymous
                // and dynamic objects work too, then converts the named entry with
                // Convert.ChangeType; a missing key, a failed conversion or any serialization
                // error lands in the catch.
                var json = TORTELIOUtility.ConvertModelToString(@object);
                var dictionary = TORTELIOUtility.ConvertJsonToType<Dictionary<string, object>>(json);
                value = (T)Convert.ChangeType(dictionary[propertyName], typeof(T));
                return true;
            }
            catch
            {
                // On failure the out value is default(T), e.g. 0 for int, so callers must test the
                // return value rather than the out value.
                value = default(T);
                return false;
            }
        }

        public static T GetValueOfProperty<T>(this Object @object, string propertyName)
        {
            try
            {
                // Same lookup as TryGetValueOfProperty, but a failure cannot be told from a stored
                // default: a missing key and a stored 0 both give 0 for int.
                var json = TORTELIOUtility.ConvertModelToString(@object);
                var dictionary = TORTELIOUtility.ConvertJsonToType<Dictionary<string, object>>(json);
                return (T)Convert.ChangeType(dictionary[propertyName], typeof(T));        
            }
            catch
            {
                return default(T);
            }
        }

        public static IEnumerable<T> GetListOfValueOfProperty<T>(this Object @object, string propertyName)
        {
            try
            { 
                // Expects the object to serialize to a JSON array of objects; each element's named
                // entry is converted to T.
                var json = TORTELIOUtility.ConvertModelToString(@object);
                var dictionary = TORTELIOUtility.ConvertJsonToType<List<Dictionary<string, object>>>(json);
                return dictionary.Select(s => (T)Convert.ChangeType(s[propertyName], typeof(T)));
            }
            catch
            {
                // Null, not an empty sequence, when the JSON step throws.
                return null;
            }
        }

        

        /// <summary>
        /// This will always work even though object type is dynamic
        /// example class A {public string Name {get;set;}} and dynamic object = new {Name = "qwe"}
        /// then it still can get the Name value out without exception
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="object"></param>
        /// <returns></returns>
        public static T ParseTo<T>(this Object @object) where T : new()
        {
            // The new() constraint means T needs a public parameterless constructor; ToDictionary
            // above reuses this with T as Dictionary<string, object>.
            var serializedObject = TORTELIOUtility.ConvertModelToString(@object);
            var parsedObject = TORTELIOUtility.ConvertJsonToType<T>(serializedObject);
            return parsedObject; 
        }

        public static void SetValueOfProperty(this Object @object, string propertyName, Object newPropertyValue)
        {
            // Scans public properties for an exact, case-sensitive name match; no match leaves the
            // object unchanged, and a property without a setter throws at SetValue.
            var props = @object.GetType().GetProperties();
            foreach (var prop in props)
            {
                if (prop.Name == propertyName)
                {
                    if (prop.PropertyType.Name == "Boolean") // will throw exception if type is string and new Value is type boolean
                    {
                        // Only bool targets are converted, e.g. "true" or 1 becomes true; for
                        // other property types the value must already be assignable, or SetValue
                        // throws ArgumentException.
                        newPropertyValue = Convert.ToBoolean(newPropertyValue);
                    }
                    prop.SetValue(@object, newPropertyValue, null);
                }
            }
        }


        public static Dictionary<string, object> TryConvertStringOrObjectToDictionary(this Object @object)
        {
            // Null input throws at GetType.
            Type type = @object.GetType();
            TypeCode typeCode = Type.GetTypeCode(type);

            // Only text holding a JSON object is accepted; text holding an array or a scalar makes
            // JObject.Parse throw.
            if (typeCode == TypeCode.String)
            {
                @object = Newtonsoft.Json.Linq.JObject.Parse(@object.ToString()); // Parse it into a JObject if it's a string so it can be converted into a dictionary.
            }
            
            // Serializing then deserializing gives string keys for either input; nested objects
            // come back as Newtonsoft JObject or JArray values, not dictionaries.
            var dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(@object));

            return dictionary;
        }

        public static T MergeLeft<T, K, V>(this T me, params IDictionary<K, V>[] others)
            where T : IDictionary<K, V>, new()
        {
            // Builds a fresh map so me is left unchanged; entries are copied me first, then each
            // of others in order, and a later key overwrites an earlier one, e.g. {a:1,b:2} merged
            // with {b:3} gives {a:1,b:3}.
            T newMap = new T();
            List<IDictionary<K, V>> list = new List<IDictionary<K, V>>(); //To accept more than 2 dictionary
            list.Add(me);
            foreach (IDictionary<K, V> src in list.Concat(others)) // It just means combine list and others
                foreach (KeyValuePair<K, V> p in src)
                    newMap[p.Key] = p.Value;

            return newMap;
        }

        public static object RemoveNullProperties(this object @object)
        {
           // Null input throws here.
           var type = @object.GetType();

            // An ExpandoObject seen as a dictionary lets property names be added at run time;
            // callers can use the result as dynamic or serialize it.
            var expandoObject = new ExpandoObject() as IDictionary<string, Object>;

            foreach (PropertyInfo property in type.GetProperties())
            {
                var propertyValue = property.GetValue(@object);

                // Null, empty and whitespace strings are skipped along with other nulls, while 0
                // and false are kept, e.g. {Name="", Age=0, Note=null} gives only Age.
                if (propertyValue is string && string.IsNullOrWhiteSpace(propertyValue.ToString()))
                {
                    continue;
                }

                if (propertyValue == null)
                {
                    continue;
                }

                expandoObject.Add(property.Name, propertyValue);
            }

            return expandoObject;
        }

        public static int ToInt(this long value)
        {
            // In an unchecked context the cast keeps the low 32 bits, so 4294967301 gives 5 rather
            // than throwing.
            return (int)value;
        }

        /// <summary>
        /// Read InputStream to string (this is only valid for small word count). Usage: function.InputStream.InputStreamToString()
        /// </summary>
        /// <param name="inputStream"></param>
        /// <returns></returns>
        public static object InputStreamToString(this System.IO.Stream inputStream)
        {
            try
            {
                // Reset the stream to the beginning before reading it
                System.IO.Stream stream = inputStream;
                // Seek needs a seekable stream; a forward-only one throws NotSupportedException,
                // which the catch turns into null.
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                // Reads as UTF-8 unless a byte-order mark says otherwise; the reader is not
                // disposed, so the stream stays open for the caller.
                string requestBodyText = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8, true).ReadToEnd();
                return requestBodyText;
            }
            catch
            {
                return null;
            }
        }

        public static string GetJoinString(this IEnumerable<string> value, string joinSeparator = ",")
        {
            // An empty sequence gives ""; null items become empty slots, e.g. {"a", null, "b"}
            // gives "a,,b".
            return string.Join(joinSeparator, value);
        }

        public static string GetJoinString(this IEnumerable<long> value, string joinSeparator = ",")
        {
            return string.Join(joinSeparator, value);
        }

        public static string GetJoinString(this IEnumerable<int> value, string joinSeparator = ",")
        {
            return string.Join(joinSeparator, value);
        } 


        /// <summary>
        /// Returns filtered data table results just like LINQ Where().
        /// </summary>
        public static IQueryable<DataRow> WhereByMapping(this IQueryable<DataRow> source, DataRow parentSource, Dictionary<string, string> dictcolumnMapping)
        {
            // Each mapping key names a column in parentSource and its value a column in the rows;
            // the Where calls are chained, so a row must match every pair, and each lambda
            // captures that iteration's own map.
            foreach (var map in dictcolumnMapping)
            {
                // DBNull.Value is not null but prints as "", so rows with a database null in the
                // mapped column are dropped; the compare ignores case, e.g. "abc" matches "ABC".
                source = source.Where(r => r[map.Value] != null
                                     && r[map.Value].ToString() != ""
                                     && parentSource[map.Key].ToString().ToUpper() == r[map.Value].ToString().ToUpper());
            }
            // Nothing is evaluated until the returned query is enumerated.
            return source;
        }

        /// <summary>
        /// Use to replace null or empty string with other value.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defVal">Default value</param>
        /// <returns></returns>
        public static string DefaultStringIfNullOrEmpty(this string value, string defVal)
        {
            // Unlike IsNullOrEmpty above, whitespace-only text is kept, e.g. " " is returned
            // unchanged.
            return string.IsNullOrEmpty(value) ? defVal : value;
        }

        /// <summary>
        /// Check is the server Central
        /// </summary>
        /// <param name="serverGuid"></param>
        /// <returns></returns>
        public static bool IsCentralServer(this string serverGuid)
        {
            // An ordinal, case-sensitive comparison, so the same GUID written in different case
            // does not match.
            return serverGuid == TORTELIOUtility.TORTELIOServerGUID;
        }

        /// <summary>
        /// Pulsar doesn't allow dash in name, so remove it.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string ForPulsarTopic(this string s)
        {
            // Same result as RemoveAllHyphen, e.g. "AB-12" gives "ab12".
            return s.ToLower().Replace("-", "");
        }

        public static void AddOrReplace<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key, TValue value)
        {
            // Replaces an existing key's value instead of letting Add throw ArgumentException.
            if (dic.ContainsKey(key))
                dic[key] = value;
            else
                dic.Add(key, value);
        }

        public static Dictionary<TKey, TElement> ToDictionary<TSourceKey, TSourceElement, TKey, TElement>(
            this IDictionary<TSourceKey, TSourceElement> dic,
            Func<TSourceKey, TKey> keySelector,
            Func<TSourceElement, TElement> elementSelector)
        {
            // Projects keys and values into a new Dictionary; two source keys that project to the
            // same key throw ArgumentException. Calling ToDictionary() with no selectors binds to
            // the object overload above instead.
            return dic
                .Select(kvp => new KeyValuePair<TKey, TElement>(keySelector(kvp.Key), elementSelector(kvp.Value)))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        public static void AddRangeNewAndOverride<TKey, TValue>(this IDictionary<TKey, TValue> dic, IDictionary<TKey, TValue> dicToAdd)
        {
            // Adds missing keys and overwrites existing ones, so dicToAdd wins, e.g. {a:1} with
            // {a:2,b:3} becomes {a:2,b:3}; AddRangeOverride gives the same outcome.
            dicToAdd.ForEach(x =>
            { if (!dic.ContainsKey(x.Key)) dic.Add(x.Key, x.Value); else dic[x.Key] = x.Value; });
            return;
        }

        public static void AddRangeOverride<TKey, TValue>(this IDictionary<TKey, TValue> dic, IDictionary<TKey, TValue> dicToAdd)
        {
            // On a standard dictionary the indexer both adds a missing key and overwrites an
            // existing one.
            dicToAdd.ForEach(x =>
            { dic[x.Key] = x.Value; });
            return;
        }

        public static void AddRangeNewOnly<TKey, TValue>(this IDictionary<TKey, TValue> dic, IDictionary<TKey, TValue> dicToAdd)
        {
            // Existing keys keep their values, e.g. {a:1} with {a:2,b:3} becomes {a:1,b:3}.
            dicToAdd.ForEach(x =>
            { if (!dic.ContainsKey(x.Key)) dic.Add(x.Key, x.Value); });
            return;
        }

        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dic, IDictionary<TKey, TValue> dicToAdd)
        {
            // Add throws ArgumentException on a key already in dic; entries handled before that
            // one stay added.
            dicToAdd.ForEach(x => dic.Add(x.Key, x.Value));
            return;
        }

        public static bool ContainsKeys<TKey, TValue>(
            this IDictionary<TKey, TValue> dic,
            IEnumerable<TKey> keys)
        {
            bool result = false;

            keys.ForEachOrBreak(x =>
            {
                result = dic.ContainsKey(x);
                return result;
            });

            return result;
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Runs the action eagerly over the whole sequence; the AddRange helpers above use it.
            foreach (T element in source)
                action(element);
        }

        public static void ForEachOrBreak<T>(this IEnumerable<T> source, Func<T, bool> func)
        {
            foreach (T element in source)
            {
                // Stops right after the first element for which func returns true; that element
                // has already been handled and the rest are never visited.
                bool returnVal = func(element);
                if (returnVal)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Named by 003 (WashroomArea, CentralServer_*SupportRequest). An Olson (IANA) or Noda (tzdb) zone name gives
        /// its TimeZoneInfo, or null when the system knows no such zone.
        /// </summary>
        public static TimeZoneInfo OlsonTimeZoneToTimeZoneInfo(this string olsonName)
        {
            return TimeZoneInfo.TryFindSystemTimeZoneById(olsonName ?? "", out TimeZoneInfo timeZone) ? timeZone : null;
        }

        public static TimeZoneInfo NodaTimeZoneToTimeZoneInfo(this string nodaName)
        {
            // The same lookup as OlsonTimeZoneToTimeZoneInfo.
            return TimeZoneInfo.TryFindSystemTimeZoneById(nodaName ?? "", out TimeZoneInfo timeZone) ? timeZone : null;
        }

        public static DateTime ConvertUtcToTimeZone(this DateTime utcDateTime, TimeZoneInfo timeZone)
        {
            // An input whose Kind is Local throws ArgumentException while Unspecified is treated
            // as UTC, so ToNewDateTimeUTCKind can relabel a value first; a null zone throws
            // ArgumentNullException.
            return TimeZoneInfo.ConvertTimeFromUtc(utcDateTime, timeZone);
        }

        /// <summary>
        /// The exception's type, message, inner exceptions and stack trace as one text.
        /// </summary>
        public static string ProcessExceptionDetails(this Exception exception)
        {
            // Unlike GetExceptionDetails, which stops after two inner levels, this includes every
            // inner level and the exception type names.
            return exception.ToString();
        }
    }
}
