// Part of the engine stand-in: textures (Texture, Texture2D, Cubemap) as plain pixel holders. Nothing is
// uploaded or drawn; the pixels set are the pixels read back.
using System;

namespace UnityEngine
{
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum CubemapFace { PositiveX, NegativeX, PositiveY, NegativeY, PositiveZ, NegativeZ }

	public class Texture : Object
	{
		protected int w, h;
		public virtual int width { get { return w; } set { w = value; } }
		public virtual int height { get { return h; } set { h = value; } }
		public FilterMode filterMode = FilterMode.Bilinear;
		public TextureWrapMode wrapMode = TextureWrapMode.Repeat;
		// Apply(..., true) marks a texture's pixels as no longer readable by scripts.
		public bool isReadable { get; protected set; } = true;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		TextureFormat textureFormat;

		Texture2D() : this(0, 0) { }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			w = width;
			h = height;
			textureFormat = format;
			pixels = new Color[width * height];
		}

		public TextureFormat format { get { return textureFormat; } }

		// The pixel array follows the size, which a loaded asset may set after construction.
		Color[] Pixels
		{
			get
			{
				if (pixels.Length != w * h) pixels = new Color[w * h];
				return pixels;
			}
		}

		public Color GetPixel(int x, int y) { return Pixels[Mathf.Clamp(y, 0, h - 1) * w + Mathf.Clamp(x, 0, w - 1)]; }
		public void SetPixel(int x, int y, Color color) { Replace(x, y, 1, 1, new[] { color }); }
		public Color[] GetPixels() { return GetPixels(0, 0, w, h); }
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			var block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				Array.Copy(Pixels, (y + j) * w + x, block, j * blockWidth, blockWidth);
			return block;
		}
		public void SetPixels(Color[] colors) { SetPixels(0, 0, w, h, colors); }
		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors) { Replace(x, y, blockWidth, blockHeight, colors); }

		// The pixel array is replaced, never changed in place, so a copy made by Instantiate keeps its own pixels.
		void Replace(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			var copy = (Color[])Pixels.Clone();
			for (int j = 0; j < blockHeight; j++)
				Array.Copy(colors, j * blockWidth, copy, (y + j) * w + x, blockWidth);
			pixels = copy;
		}

		public void Resize(int width, int height)
		{
			w = width;
			h = height;
			pixels = new Color[width * height];
		}

		// Nothing is uploaded: the pixels are already where they are read from.
		public void Apply() { Apply(true, false); }
		public void Apply(bool updateMipmaps) { Apply(updateMipmaps, false); }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { isReadable = !makeNoLongerReadable; }

		// Compression keeps the pixels and records the compressed format: DXT5 for formats with alpha, DXT1 otherwise.
		public void Compress(bool highQuality)
		{
			textureFormat = textureFormat == TextureFormat.RGB24 || textureFormat == TextureFormat.RGB565 || textureFormat == TextureFormat.DXT1
				? TextureFormat.DXT1 : TextureFormat.DXT5;
		}
	}

	public class Cubemap : Texture
	{
		Color[][] faces = new Color[6][];
		public TextureFormat format;

		Cubemap() : this(0, TextureFormat.RGBA32, false) { }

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
		public Color GetPixel(CubemapFace face, int x, int y) { return faces[(int)face][y * w + x]; }
		public void SetPixel(CubemapFace face, int x, int y, Color color)
		{
			Color[] pixels = GetPixels(face);
			pixels[y * w + x] = color;
			SetPixels(pixels, face);
		}
		public void Apply() { Apply(true, false); }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { isReadable = !makeNoLongerReadable; }
	}
}
