// Part of the engine stand-in (stands in for UnityEngine.TouchScreenKeyboard and TouchScreenKeyboardType):
// the on-screen keyboard of touch devices; none is shown here.
namespace UnityEngine
{
	public class TouchScreenKeyboard
	{
	}

	public enum TouchScreenKeyboardType
	{
		Default
	}
}
