// Part of the engine stand-in: LineRenderer, which keeps its points, widths and colors and draws nothing.
namespace UnityEngine
{
	public sealed class LineRenderer : Renderer
	{
		Vector3[] points = new Vector3[0];

		public bool useWorldSpace = true;
		public float startWidth = 1f, endWidth = 1f;
		public Color startColor = Color.white, endColor = Color.white;

		public int positionCount { get { return points.Length; } }

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}

		// The points kept up to the new count; new points start at the origin.
		public void SetVertexCount(int count)
		{
			var resized = new Vector3[count];
			System.Array.Copy(points, resized, System.Math.Min(count, points.Length));
			points = resized;
		}

		public void SetPosition(int index, Vector3 position)
		{
			var copy = (Vector3[])points.Clone();
			copy[index] = position;
			points = copy;
		}

		public Vector3 GetPosition(int index) { return points[index]; }
	}
}
