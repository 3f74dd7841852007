/*
 * Lists each top-level property of oldData whose value differs in newData, written like name" : "a
 * -> b.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FensaTix.Utility
{
  public class LoggingUtility
  {
    public static List<string> GetOldToNewValueString(JObject oldData, JObject newData)
    {
      List<string> changesList = new List<string>();
      if (!JToken.DeepEquals(oldData, newData))
      {
        // Properties found only in newData are not reported. A property missing from newData shows
        // nothing after the arrow.
        foreach (var prop in oldData)
        {
          var updProp = newData.Property(prop.Key);
          var newValue = updProp?.Value;
          if (!JToken.DeepEquals(prop.Value, newValue))
          {
            var OldValue = prop.Key + "\"" + " : " + "\"" + prop.Value + " -> " + newValue;
            changesList.Add(OldValue);
          }
        }
      }
      return changesList;
    }
  }
}
