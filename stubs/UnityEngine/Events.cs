// Part of the engine stand-in (stands in for namespace UnityEngine.Events, which a file imports): its callback type.
namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
