// Part of the engine stand-in: GL, the low-level render state. Nothing is drawn; the state set is kept.
namespace UnityEngine
{
	public static class GL
	{
		// Whether front and back faces swap (used by mirrored cameras).
		public static bool invertCulling;

		public static void SetRevertBackfacing(bool revertBackFaces) { invertCulling = revertBackFaces; }
	}
}
