// Engine stand-in: UnityEngine.Object, the base of every engine object and asset. A destroyed object
// compares equal to null and converts to false, as in the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		int id = ++nextId;
		string objectName = "";
		internal bool destroyed;
		// Every object made since the world was fresh (Resources.FindObjectsOfTypeAll looks here).
		internal static readonly List<Object> loaded = new List<Object>();

		public Object() { loaded.Add(this); }

		public virtual string name { get { return objectName; } set { objectName = value; } }
		// A copy of the fields; a kind whose fields hold its own mutable collections copies those too.
		internal virtual Object CloneMembers()
		{
			Object o = (Object)MemberwiseClone();
			o.id = ++nextId;
			loaded.Add(o);
			return o;
		}
		public int GetInstanceID() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && IsNull(this); }
		public override int GetHashCode() { return id; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { if (!IsNull(o)) Engine.ScheduleDestroy(o, Time.time + t); }
		public static void DestroyImmediate(Object o) { DestroyImmediate(o, false); }
		public static void DestroyImmediate(Object o, bool allowDestroyingAssets) { if (!IsNull(o)) Engine.DestroyNow(o); }
		public static void DontDestroyOnLoad(Object o) { }

		// Copies the object; for a game object or component the whole hierarchy below it is copied and the
		// references inside it point at the copies.
		public static Object Instantiate(Object original)
		{
			if (original is GameObject || original is Component)
			{
				GameObject src = original is GameObject g ? g : ((Component)original).gameObject;
				GameObject copy = GameObject.CloneTree(src);
				if (original is GameObject) return copy;
				int index = src.components.IndexOf((Component)original);
				return copy.components[index];
			}
			Object o = original.CloneMembers();
			o.name = original.name + "(Clone)";
			return o;
		}
		public static Object Instantiate(Object original, Transform parent)
		{
			Object o = Instantiate(original);
			Transform t = o is GameObject g ? g.transform : (o as Component)?.transform;
			if (t != null) t.SetParent(parent, false);
			return o;
		}
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type)
		{
			IEnumerable<Object> live = type.IsSubclassOf(typeof(GameObject)) || type == typeof(GameObject)
				? Engine.objects.Where(g => g.activeInHierarchy)
				: Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components);
			return live.Where(o => type.IsInstanceOfType(o) && o).ToArray();
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
	}
}
