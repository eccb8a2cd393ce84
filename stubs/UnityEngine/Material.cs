// Part of the engine stand-in: Material, a shader plus named properties (colors, textures and
// their offsets and scales). It keeps what it is given and draws nothing. The property table is replaced
// on each change, so a copy made by Instantiate keeps its own values.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		Dictionary<string, object> props = new Dictionary<string, object>();
		int queue = -1;

		public Material(Shader shader)
		{
			this.shader = shader;
			name = "";
		}

		public Material(Material source)
		{
			shader = source.shader;
			props = new Dictionary<string, object>(source.props);
			queue = source.queue;
			name = source.name;
		}

		public Shader shader { get; set; }

		// The queue set on the material, else the shader's.
		public int renderQueue { get { return queue >= 0 || shader == null ? queue : shader.renderQueue; } set { queue = value; } }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

		void Set(string key, object value) { props = new Dictionary<string, object>(props) { [key] = value }; }
		T Get<T>(string key, T unset) { return props.TryGetValue(key, out object v) && v is T t ? t : unset; }

		// A color never set reads white, the shaders' usual default.
		public void SetColor(string propertyName, Color value) { Set("c:" + propertyName, value); }
		public Color GetColor(string propertyName) { return Get("c:" + propertyName, Color.white); }
		public void SetTexture(string propertyName, Texture value) { Set("t:" + propertyName, value); }
		public Texture GetTexture(string propertyName) { return Get<Texture>("t:" + propertyName, null); }
		public void SetTextureOffset(string propertyName, Vector2 offset) { Set("o:" + propertyName, offset); }
		public Vector2 GetTextureOffset(string propertyName) { return Get("o:" + propertyName, Vector2.zero); }
		public void SetTextureScale(string propertyName, Vector2 scale) { Set("s:" + propertyName, scale); }
		public Vector2 GetTextureScale(string propertyName) { return Get("s:" + propertyName, Vector2.one); }
	}
}
