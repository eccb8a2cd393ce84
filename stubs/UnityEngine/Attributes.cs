// Part of the engine stand-in (stands in for UnityEngine's script attributes). They only mark code;
// RequireComponent keeps its types for AddComponent.
using System;

namespace UnityEngine
{
	public class HideInInspector : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		// The required types; this stand-in's attribute takes one, the others stay null.
		public Type m_Type0, m_Type1, m_Type2;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}

	public abstract class PropertyAttribute : Attribute
	{
	}

	public class RangeAttribute : PropertyAttribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}
}
