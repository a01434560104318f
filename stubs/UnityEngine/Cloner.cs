// Stand-in for Unity's Instantiate: copies an object with its children and components; references
// inside the copied hierarchy point at the copies, as Unity's serialized copy does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, map);
            copy.name = original.name + "(Clone)";
            if (parent != null)
                copy.transform.SetParent(parent, false);
            foreach (Component c in map.Values.OfType<Component>())
                Remap(c, map);
            foreach (Component c in map.Values.OfType<Component>().ToList())
                Engine.Wake(c);
            return copy;
        }

        private static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(original.name);
            go.tag = original.tag;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localScale = original.transform.localScale;
            if (!original.activeSelf)
                go.SetActive(false);
            map[original] = go;
            map[original.transform] = go.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component cc = c.Copy();
                cc.Attach(go);
                go.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        private static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly)
                        continue;
                    object v = f.GetValue(c);
                    if (v is Object o)
                        f.SetValue(c, map.TryGetValue(o, out Object m) ? m : o);
                    else if (v is Array a)
                    {
                        Array na = (Array)a.Clone();
                        for (int i = 0; i < na.Length; i++)
                            if (na.GetValue(i) is Object e && map.TryGetValue(e, out Object me))
                                na.SetValue(me, i);
                        f.SetValue(c, na);
                    }
                    else if (v is IList list && v.GetType().IsGenericType)
                    {
                        IList nl = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object e in list)
                            nl.Add(e is Object eo && map.TryGetValue(eo, out Object me) ? me : e);
                        f.SetValue(c, nl);
                    }
                }
            }
        }
    }
}
