/*
 * Gradient (Perlin) noise in one, two or three dimensions over a permutation table shuffled when
 * the instance is made. Values lie roughly in -1..1, vary smoothly, and are 0 at whole-number
 * coordinates; the omitted coordinates of the shorter forms count as 0.
 */
using UnityEngine;

public class PerlinC
{
	private int[] perm = new int[512];

	public PerlinC()
	{
		for (int i = 0; i < 256; i++)
			perm[i] = i;

		for (int i = 255; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			int t = perm[i];
			perm[i] = perm[j];
			perm[j] = t;
		}

		for (int i = 0; i < 256; i++)
			perm[i + 256] = perm[i];
	}

	public float Noise(float x, float y = 0f, float z = 0f)
	{
		float fx = (float)System.Math.Floor(x);
		float fy = (float)System.Math.Floor(y);
		float fz = (float)System.Math.Floor(z);
		int X = (int)fx & 255;
		int Y = (int)fy & 255;
		int Z = (int)fz & 255;
		x -= fx;
		y -= fy;
		z -= fz;

		float u = Fade(x);
		float v = Fade(y);
		float w = Fade(z);

		int A = perm[X] + Y, AA = perm[A] + Z, AB = perm[A + 1] + Z;
		int B = perm[X + 1] + Y, BA = perm[B] + Z, BB = perm[B + 1] + Z;

		return Lerp(w, Lerp(v, Lerp(u, Grad(perm[AA], x, y, z), Grad(perm[BA], x - 1, y, z)),
		                       Lerp(u, Grad(perm[AB], x, y - 1, z), Grad(perm[BB], x - 1, y - 1, z))),
		               Lerp(v, Lerp(u, Grad(perm[AA + 1], x, y, z - 1), Grad(perm[BA + 1], x - 1, y, z - 1)),
		                       Lerp(u, Grad(perm[AB + 1], x, y - 1, z - 1), Grad(perm[BB + 1], x - 1, y - 1, z - 1))));
	}

	private static float Fade(float t)
	{
		return t * t * t * (t * (t * 6 - 15) + 10);
	}

	private static float Lerp(float t, float a, float b)
	{
		return a + t * (b - a);
	}

	// One of twelve edge directions of a cube, chosen by the hash, dotted with (x,y,z).
	private static float Grad(int hash, float x, float y, float z)
	{
		int h = hash & 15;
		float u = h < 8 ? x : y;
		float v = h < 4 ? y : (h == 12 || h == 14 ? x : z);
		return ((h & 1) == 0 ? u : -u) + ((h & 2) == 0 ? v : -v);
	}
}
