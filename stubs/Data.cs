// Stand-in for the Unity engine's PlayerPrefs (kept in one JSON file so that a save survives a
// restart) and JsonUtility (public fields through Newtonsoft.Json; engine objects as instance ids).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>The file that holds the saved values; PLAYERPREFS_FILE sets it.</summary>
        public static string FilePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.json";

        static Dictionary<string, string> Read()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
                : new Dictionary<string, string>();
        }

        static void Write(Dictionary<string, string> values)
        {
            // Each SetString, DeleteKey and DeleteAll rewrites the file at once, whereas Unity
            // keeps changes in memory until PlayerPrefs.Save or quit.
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
        }

        public static string GetString(string key)
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> values = Read();
            values[key] = value;
            Write(values);
        }

        public static void DeleteKey(string key)
        {
            Dictionary<string, string> values = Read();
            values.Remove(key);
            Write(values);
        }

        public static void DeleteAll() { Write(new Dictionary<string, string>()); }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new PublicFieldsResolver(),
            Converters = { new InstanceIdConverter() },
        };

        public static string ToJson(object obj) { return JsonConvert.SerializeObject(obj, settings); }

        /// <summary>An empty string gives null.</summary>
        public static T FromJson<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json, settings);
        }

        class PublicFieldsResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                // Only public instance fields are read and written; Unity's JsonUtility also takes
                // private fields marked SerializeField, which this stub skips.
                return objectType.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>().ToList();
            }
        }

        /// <summary>Writes an engine object as its instance id and reads back the live object.</summary>
        class InstanceIdConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType) { return typeof(Object).IsAssignableFrom(objectType); }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                if (value is null) writer.WriteNull();
                else writer.WriteValue(((Object)value).GetInstanceID());
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                return reader.TokenType == JsonToken.Null ? null : Object.FindById(Convert.ToInt32(reader.Value));
            }
        }
    }
}
