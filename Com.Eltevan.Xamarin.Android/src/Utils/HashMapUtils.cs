/*
 * Converts key/value models into a JSON object for the native SDK. A null input gives null rather
 * than an empty object, and an empty array gives an empty object.
 */
using System;
using Com.Eltevan.Android.Commons.Models;
using Com.Eltevan.Xamarin.Models;
using Org.Json;

namespace Com.Eltevan.Xamarin.Android.Utils
{
    public class HashMapUtils
    {
        public static JSONObject hashMapModelToJSONObject(INHashMap[] customData)
        {
            JSONObject customDataJson = new JSONObject();
            if (customData != null)
            {
                for (int i = 0; i < customData.Length; i++)
                {
                    // Pairs are added in array order, and with a repeated key JSONObject.put keeps
                    // the last value; for example, keys a and a with values 1 and 2 give {a: 2}.
                    customDataJson.Put(customData[i].key, (Java.Lang.Object)customData[i].value);
                }
                return customDataJson;
            }
            return null;
        }

        public static JSONObject hashMapModelToJSONObject(INHashMap customData)
        {
            JSONObject customDataJson = new JSONObject();
            if (customData != null)
            {
                customDataJson.Put(customData.key, (Java.Lang.Object)customData.value);
                return customDataJson;
            }
            return null;
        }
    }
}
