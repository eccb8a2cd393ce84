using UnityEngine;

// The UI world for the ui tests: the MUISystem root (its camera at the origin looking down +z, one UI pixel
// per screen pixel on the 1024x768 screen) and elements on the HUD layer in front of it.
static class UiKit
{
	public static MUISystem System()
	{
		World.Fresh();
		var go = new GameObject("UI");
		go.AddComponent<MUISystem>();
		return go.GetComponent<MUISystem>();
	}

	// An inactive object on the HUD layer holding T, at (x, y) in local units one unit before the camera:
	// set its fields, then activate it.
	public static T Make<T>(Transform parent = null, float x = 0f, float y = 0f) where T : Component
	{
		var go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		go.layer = LayerMask.NameToLayer("HUD");
		go.transform.SetParent(parent, false);
		go.transform.localPosition = new Vector3(x, y, parent == null ? 1f : 0f);
		return go.AddComponent<T>();
	}

	public static T On<T>(T c) where T : Component { c.gameObject.SetActive(true); return c; }

	public static MUITextureAsset Texture(int w, int h)
	{
		var t = ScriptableObject.CreateInstance<MUITextureAsset>();
		t.texture = new Texture2D(w, h);
		return t;
	}

	// Puts the mouse over a world point.
	public static void Mouse(Vector3 p) { Mouse(p.x, p.y); }
	public static void Mouse(float x, float y) { Input.mousePosition = new Vector3(512f + x * 100f, 384f + y * 100f, 0f); }

	public static void Press(bool down) { Input.SetMouseButton(0, down); Engine.Step(); }
	public static void Click() { Press(true); Press(false); }
}
