// Part of the engine stand-in (stands in for UnityEngine.LayerMask): a bit mask of layers 0..31.
namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;
	}
}
