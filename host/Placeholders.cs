// Fills what a scene file would have set and a builder left out: blank placeholders for null engine-typed fields,
// "" for strings, empty arrays and lists, and the scene's one component of its type for fields of the game's own types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Placeholders
{
    /// <summary>
    /// Types from this assembly count as the engine's: their fields are never walked, and Blank
    /// makes new instances of them instead of searching the scene.
    /// </summary>
    static readonly Assembly engine = typeof(Object).Assembly;

    public static void Fill(IEnumerable<GameObject> built)
    {
        // The array is taken once, so objects that Blank creates later are neither visited here
        // nor searched as part of the scene.
        GameObject[] all = built.ToArray();
        foreach (GameObject go in all)
            foreach (Component c in go.GetComponents<Component>())
                if (c.GetType().Assembly != engine) FillObject(c, c.GetType(), go, all);
    }

    static void FillObject(object target, Type type, GameObject owner, GameObject[] scene)
    {
        // Walks from the component's type up through its bases and stops at the first engine type;
        // DeclaredOnly takes each level's own fields, which also reaches private fields of base
        // classes.
        for (Type t = type; t != null && t.Assembly != engine && t != typeof(object); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (f.IsNotSerialized || f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                object value = f.GetValue(target);
                object filled = Value(f.FieldType, value, f.Name, owner, scene);
                // Existing strings, live objects, collections and class values come back as the
                // same reference and are filled in place, so only new values get written.
                if (!ReferenceEquals(filled, value)) f.SetValue(target, filled);
            }
    }

    static object Value(Type type, object value, string name, GameObject owner, GameObject[] scene)
    {
        if (type == typeof(string)) return value ?? "";
        // A value that passes the engine Object's truth test is kept; anything else, null
        // included, is replaced by what Blank returns.
        if (typeof(Object).IsAssignableFrom(type)) return value as Object ? value : Blank(type, name, owner, scene);
        if (type.IsArray)
        {
            // A null array becomes an empty one; each element is filled under the field name plus
            // its index, so element 2 of prizes is named prizes2.
            var array = (Array)value ?? Array.CreateInstance(type.GetElementType(), 0);
            for (int i = 0; i < array.Length; i++)
                array.SetValue(Value(type.GetElementType(), array.GetValue(i), name + i, owner, scene), i);
            return array;
        }
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            var list = (IList)value ?? (IList)Activator.CreateInstance(type);
            for (int i = 0; i < list.Count; i++) list[i] = Value(type.GetGenericArguments()[0], list[i], name + i, owner, scene);
            return list;
        }
        // A serializable game class is created when null, with a non-public constructor allowed,
        // and its fields are filled from the declared type up.
        if (type.IsClass && type.IsSerializable && type.Assembly != engine && !typeof(Delegate).IsAssignableFrom(type))
        {
            if (value == null) value = Activator.CreateInstance(type, true);
            FillObject(value, type, owner, scene);
        }
        return value;
    }

    static Object Blank(Type type, string name, GameObject owner, GameObject[] scene)
    {
        if (type.Assembly != engine)
        {
            // Only a component that is the one of its type, in its own prefab or else in the scene, is taken.
            Component[] inPrefab = Engine.IsPrefab(owner) ? owner.transform.root.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject.GetComponent(type)).Where(c => c != null).ToArray() : new Component[0];
            Component[] inScene = scene.Where(go => !Engine.IsPrefab(go)).Select(go => go.GetComponent(type)).Where(c => c != null).ToArray();
            // One match in the prefab wins; none there and one in the scene takes the scene's; two
            // in the prefab, or none there and two in the scene, gives null.
            return inPrefab.Length == 1 ? inPrefab[0] : inPrefab.Length == 0 && inScene.Length == 1 ? inScene[0] : null;
        }
        if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
        {
            var go = new GameObject(name);
            go.transform.SetParent(owner.transform, false);
            if (Engine.IsPrefab(owner)) Engine.MakePrefab(go);
            if (type == typeof(GameObject)) return go;
            // A Transform request gets the new object's own transform instead of adding another;
            // any other engine component is added to it.
            return typeof(Transform).IsAssignableFrom(type) ? go.transform : go.AddComponent(type);
        }
        // Any other engine Object, such as a material or a sprite, is made directly and named
        // after the field.
        var asset = (Object)Activator.CreateInstance(type, true);
        asset.name = name;
        return asset;
    }
}
