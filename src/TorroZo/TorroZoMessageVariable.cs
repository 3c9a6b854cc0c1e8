/*
 * Defines named message variables that carry a data object together with its type's full name, so
 * values that come back from JSON as strings, JObject or JArray can be restored to their declared
 * type with Type.GetType. GetMessageVariableDictionaryObject parses a JSON string into such a
 * dictionary and converts data where it can. GetDictionaryObject flattens a dictionary into a
 * name-to-value map and merges in any MetaData entries found on the values.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorroZo;

public class TorroZoMessageVariable
{
    public required string Name { get; set; }
    public required string VariableName { get; set; }
    public required string Description { get; set; }
    public required object Data { get; set; }
    /// <summary>
    /// This name is resolved with Type.GetType, which finds a bare full name only in the calling
    /// assembly or the core library; when it returns null, no type comparison matches.
    /// </summary>
    public required string DataFullClassName { get; set; }
}

public static class TorroZoMessageVariableExtensions
{
    public static object GetObjectValue(this Dictionary<string, TorroZoMessageVariable> dicValue, string key)
    {
        // This returns null for an empty dictionary, a missing or empty key, a null entry or null
        // Data; Data is returned without any type conversion.
        if (dicValue?.Count > 0 && key.IsNotNullOrEmpty() && dicValue.ContainsKey(key))
        {
            var messageVariable = dicValue[key];
            if (messageVariable?.Data != null)
            {
                return messageVariable.Data;
            }
        }

        return null;
    }

    public static Dictionary<string, object> GetDictionaryObject(
        this Dictionary<string, TorroZoMessageVariable> dicValue)
    {
        var returnValue = new Dictionary<string, object>();
        if (dicValue != null)
        {
            foreach (var key in dicValue.Keys)
            {
                var objValue = dicValue[key].Data;
                if (objValue != null)
                {
                    // Values that already have exactly the declared type are copied unchanged.
                    if (objValue.GetType() == Type.GetType(dicValue[key].DataFullClassName))
                    {
                        returnValue[key] = dicValue[key].Data;
                    }
                    else
                    {
                        if (objValue is string || objValue is JObject || objValue is JArray)
                        {
                            if (dicValue[key].DataFullClassName != typeof(string).FullName)
                            {
                                // JObject and JArray produce their JSON text through ToString,
                                // which is then deserialized into the declared type.
                                returnValue[key] = JsonConvert.DeserializeObject(objValue.ToString(),
                                    Type.GetType(dicValue[key].DataFullClassName));
                            }
                            else
                            {
                                returnValue[key] = dicValue[key].Data;
                            }
                        }
                        else
                        {
                            // Other mismatched values stay as they are; for example, a JSON number
                            // parsed as Int64 while Int32 is declared is kept as Int64.
                            returnValue[key] = dicValue[key].Data;
                        }
                    }

                    // MetaData is read from the original value, not the converted one, and its
                    // entries are added only under keys not yet present, so an earlier key wins
                    // over a later metadata key.
                    var metaData = ObjectUtils.GetPropertyValue(objValue, "MetaData") as Dictionary<string, object>;
                    if (metaData?.Count > 0)
                    {
                        foreach (var metaKey in metaData.Keys)
                        {
                            if (returnValue.ContainsKey(metaKey) == false)
                            {
                                returnValue.Add(metaKey,metaData[metaKey]);
                            }
                        }
                    }
                }
            }
        }

        return returnValue;
    }

    public static Dictionary<string, TorroZoMessageVariable> GetMessageVariableDictionaryObject(
        this string dictValueString)
    {
        var returnValue = new Dictionary<string, TorroZoMessageVariable>();
        if (dictValueString.IsNotNullOrEmpty())
        {
            var parsedDictionary = dictValueString
                .JsonDeserialize<Dictionary<string, TorroZoMessageVariable>>(throwExceptionIfUnableToSerialize: true);
            if ((parsedDictionary?.Count > 0) == false)
            {
                parsedDictionary =
                    dictValueString.JsonDeserialize<Dictionary<string, TorroZoMessageVariable>>(false);
            }

            if (parsedDictionary?.Count > 0)
            {
                foreach (var key in parsedDictionary.Keys)
                {
                    var objValue = parsedDictionary[key];
                    // Entries with null Data are left out of the result.
                    if (objValue.Data != null)
                    {
                        if (objValue.Data.GetType() == Type.GetType(objValue.DataFullClassName))
                        {
                            returnValue.Add(key, objValue);
                        }
                        else if (objValue.Data is string || objValue.Data is JObject || objValue.Data is JArray)
                        {
                            if (objValue.DataFullClassName != typeof(string).FullName)
                            {
                                // Data is converted in place on the parsed entry; values declared
                                // as string, or of any other mismatched kind, pass through
                                // unchanged.
                                objValue.Data = JsonConvert.DeserializeObject(objValue.Data.ToString(),Type.GetType(objValue.DataFullClassName));
                            }
                        }

                        // Entries already added in the exact-type branch are skipped here, because
                        // a second Add with the same key would throw.
                        if (returnValue.ContainsKey(key) == false)
                        {
                            returnValue.Add(key, objValue);
                        }
                    }
                }
            }
        }

        return returnValue;
    }
}
