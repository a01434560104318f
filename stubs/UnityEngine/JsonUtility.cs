// Stand-in for Unity's JsonUtility: public and [SerializeField] fields of plain values, enums,
// strings, one-dimensional arrays, lists and [Serializable] classes; object references are left out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            return obj == null ? "" : Write(obj).ToJsonString();
        }

        public static T FromJson<T>(string json)
        {
            object obj = Activator.CreateInstance(typeof(T), true);
            FromJsonOverwrite(json, obj);
            return (T)obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            Read((JsonObject)JsonNode.Parse(json), objectToOverwrite);
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && Serializable(f.FieldType))
                        yield return f;
        }

        private static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string))
                return true;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return Serializable(t.GetGenericArguments()[0]);
            return t.IsClass && t.IsDefined(typeof(SerializableAttribute)) && !typeof(Object).IsAssignableFrom(t);
        }

        private static JsonObject Write(object obj)
        {
            JsonObject o = new JsonObject();
            foreach (FieldInfo f in Fields(obj.GetType()))
                o[f.Name] = Value(f.GetValue(obj));
            return o;
        }

        private static JsonNode Value(object v)
        {
            switch (v)
            {
                case null:
                    return null;
                case string s:
                    return JsonValue.Create(s);
                case Enum e:
                    return JsonValue.Create(System.Convert.ToInt64(e));
                case IList list:
                    return new JsonArray(list.Cast<object>().Select(Value).ToArray());
            }
            if (v.GetType().IsPrimitive)
                return JsonSerializer.SerializeToNode(v);
            return Write(v);
        }

        private static void Read(JsonObject o, object obj)
        {
            foreach (FieldInfo f in Fields(obj.GetType()))
                if (o.TryGetPropertyValue(f.Name, out JsonNode node))
                    f.SetValue(obj, Convert(node, f.FieldType, f.GetValue(obj)));
        }

        private static object Convert(JsonNode node, Type t, object current)
        {
            if (node == null)
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsEnum)
                return Enum.ToObject(t, node.GetValue<long>());
            if (t.IsPrimitive || t == typeof(string))
                return node.Deserialize(t);
            if (t.IsArray)
            {
                JsonArray a = node.AsArray();
                Array arr = Array.CreateInstance(t.GetElementType(), a.Count);
                for (int i = 0; i < a.Count; i++)
                    arr.SetValue(Convert(a[i], t.GetElementType(), null), i);
                return arr;
            }
            if (typeof(IList).IsAssignableFrom(t))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (JsonNode e in node.AsArray())
                    list.Add(Convert(e, t.GetGenericArguments()[0], null));
                return list;
            }
            object inner = current ?? Activator.CreateInstance(t, true);
            Read(node.AsObject(), inner);
            return inner;
        }
    }
}
