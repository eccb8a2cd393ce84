using UnityEngine;

// The ui tests' world: MUISystem's camera at the origin looking down +z (a UI pixel a screen pixel), elements on HUD.
static class UiKit
{
	public static MUISystem System()
	{
		World.Fresh();
		return new GameObject("UI").AddComponent<MUISystem>();
	}

	// T on an inactive HUD object at (x, y), 1 before the camera unless parented: set it up, then On.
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

	public static MUIImage Image(GameObject go, float w, float h, TextAnchor anchor = TextAnchor.MiddleCenter)
	{
		MUIImage image = go.GetComponent<MUIImage>() ?? go.AddComponent<MUIImage>();
		image.width = w;
		image.height = h;
		image.anchorFrom = anchor;
		return image;
	}

	public static void Mouse(Vector3 p) { Mouse(p.x, p.y); }
	public static void Mouse(float x, float y) { Input.mousePosition = new Vector3(512f + x * 100f, 384f + y * 100f, 0f); }
	public static void Press(bool down) { Input.SetMouseButton(0, down); Engine.Step(); }
	public static void Click() { Press(true); Press(false); }
}
