// Stand-in for the Unity engine: what its serializer does to script fields. Objects of a scene or
// a prefab come with their serialized fields filled (a null string is "", a list or array is empty),
// and Instantiate copies the serialized fields, pointing references inside the copied object at the
// copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>
	/// Lists of lists or of arrays pass this check and are filled and copied here, while Unity
	/// serializes neither.
	/// </summary>
	static class Serialization
	{
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly string[] identity = { "owner", "destroyed", "awoken", "started", "parentTransform", "children", "objectName" };

		static bool IsEngine(Type t) { return t.Assembly == typeof(Object).Assembly; }

		static IEnumerable<FieldInfo> AllFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Fields | BindingFlags.DeclaredOnly)) yield return f;
		}

		static bool IsSerializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsValueType && IsEngine(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType()) && !t.GetElementType().IsArray;
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
			// A script's own class or struct, even one marked [Serializable], is neither filled
			// nor copied here, while Unity serializes it.
			return false;
		}

		static IEnumerable<FieldInfo> ScriptFields(Type type)
		{
			return AllFields(type).Where(f => !IsEngine(f.DeclaringType) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly
				&& (f.IsPublic || f.IsDefined(typeof(SerializeField))) && IsSerializable(f.FieldType));
		}

		internal static void InitializeScene(List<GameObject> objects)
		{
			foreach (GameObject go in objects.ToList()) Initialize(go);
		}

		internal static void Initialize(GameObject go)
		{
			foreach (Component c in go.components.Where(x => !IsEngine(x.GetType())))
				foreach (FieldInfo f in ScriptFields(c.GetType()))
				{
					if (f.GetValue(c) != null) continue;
					if (f.FieldType == typeof(string)) f.SetValue(c, "");
					else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType.IsGenericType) f.SetValue(c, Activator.CreateInstance(f.FieldType));
				}
		}

		internal static void Copy(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool engine = IsEngine(from.GetType());
			IEnumerable<FieldInfo> fields = engine ? AllFields(from.GetType()).Where(f => !identity.Contains(f.Name)) : ScriptFields(from.GetType());
			foreach (FieldInfo f in fields) f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object) return RemapTarget(value, map);
			// Every listener is copied, those added by AddListener too, while Unity's Instantiate
			// keeps only the persistent calls.
			if (value is Events.UnityEvent e) return e.Copy(l => l.Target == null ? l : (Events.UnityAction)Delegate.CreateDelegate(typeof(Events.UnityAction), RemapTarget(l.Target, map), l.Method));
			if (value is Array a)
			{
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			if (value is IList l && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)Activator.CreateInstance(value.GetType());
				foreach (object x in l) n.Add(Remap(x, map));
				return n;
			}
			return value;
		}

		// A listener on an object of the copied tree, or a closure over such objects, calls the
		// copy: Unity points a prefab's persistent calls at the instance.
		static object RemapTarget(object target, Dictionary<Object, Object> map)
		{
			if (target is Object o) return map.TryGetValue(o, out Object copy) ? copy : o;
			if (target == null || !target.GetType().IsDefined(typeof(CompilerGeneratedAttribute), false)) return target;
			object closure = RuntimeHelpers.GetUninitializedObject(target.GetType());
			foreach (FieldInfo f in target.GetType().GetFields(Fields)) f.SetValue(closure, RemapTarget(f.GetValue(target), map));
			return closure;
		}
	}
}
