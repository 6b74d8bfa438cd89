// Stand-in for part of the Unity engine, not Unity itself (see Object.cs and README.md).
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// JSON over an object's public fields, as Unity's: reading makes the object without calling
    /// a constructor and sets the fields that the text holds.
    /// </summary>
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            var fields = new Dictionary<string, object>();
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                fields[field.Name] = field.GetValue(obj);
            }
            return JsonSerializer.Serialize(fields);
        }

        public static T FromJson<T>(string json)
        {
            object obj = RuntimeHelpers.GetUninitializedObject(typeof(T));
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (document.RootElement.TryGetProperty(field.Name, out JsonElement value))
                    {
                        field.SetValue(obj, value.Deserialize(field.FieldType));
                    }
                }
            }
            return (T)obj;
        }
    }
}
