// Part of the engine stand-in: textures (Texture, Texture2D, Cubemap). Nothing is uploaded or drawn: a
// texture keeps its size, and a cubemap's pixels set are the pixels read back.
using System;

namespace UnityEngine
{
	public enum TextureFormat { RGBA32 = 4 }
	public enum CubemapFace { PositiveX, NegativeX, PositiveY, NegativeY, PositiveZ, NegativeZ }

	public class Texture : Object
	{
		protected int w, h;
		public virtual int width { get { return w; } set { w = value; } }
		public virtual int height { get { return h; } set { h = value; } }
	}

	public class Texture2D : Texture
	{
		Texture2D() : this(0, 0) { }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			w = width;
			h = height;
		}
	}

	public class Cubemap : Texture
	{
		Color[][] faces = new Color[6][];
		public TextureFormat format;

		public Cubemap(int size, TextureFormat format, bool mipmap)
		{
			w = h = size;
			this.format = format;
			for (int i = 0; i < 6; i++) faces[i] = new Color[size * size];
		}

		public Color[] GetPixels(CubemapFace face) { return (Color[])faces[(int)face].Clone(); }
		public void SetPixels(Color[] colors, CubemapFace face)
		{
			var copy = (Color[][])faces.Clone();
			copy[(int)face] = (Color[])colors.Clone();
			faces = copy;
		}
		// Nothing is uploaded: the pixels are already where they are read from.
		public void Apply() { }
	}
}
