/*
 * Keeps a list of nodes and, after every node change, rebuilds an array of sampled points using
 * the current Type, NumSlices and Loop. Changing those fields alone does not rebuild the array.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spline : MonoBehaviour {
	
	public enum SplineType {
		Linear,
		CatmullRom,
		Bezier,
	}
	
	public SplineType Type;
	public int NumSlices;
	public bool Loop;
	
	private List<Vector3> nodes = new List<Vector3>();
	private Vector3[] interpolatedPoints = new Vector3[0];
	
	public void AddNode(Vector3 node) {
		nodes.Add(node);
		Refresh();
	}
	
	public void ClearNodes() {
		nodes.Clear();
		Refresh();
	}
	
	public void UpdateNode(int index, Vector3 newPosition) {
		nodes[index] = newPosition;
		Refresh();
	}
	
	public void RemoveNodeAtIndex(int index) {
		nodes.RemoveAt(index);
		Refresh();
	}
	
	private void Refresh() {
		InterpolatedPoints = Interpolate(nodes, Type, NumSlices, Loop);
	}
	
	// slices points per segment plus the last; Loop adds a segment back to the first node. Bezier uses all nodes as one curve's control points.
	internal static Vector3[] Interpolate(IList<Vector3> nodes, SplineType type, int slices, bool loop) {
		int n = nodes.Count;
		// Fewer than two nodes are returned as a copy.
		if (n < 2)
			return new List<Vector3>(nodes).ToArray();
		slices = Mathf.Max(1, slices);
		int segments = loop ? n : n - 1;
		Vector3[] points = new Vector3[segments * slices + 1];
		for (int i = 0; i < points.Length; i++) {
			// Example: 4 nodes, 3 slices and no loop give 3 segments and 10 points. The last
			// point, i = 9, is clamped to segment 2 with t = 1, which is the last node.
			int s = Mathf.Min(i / slices, segments - 1);
			float t = (float)i / slices - s;
			Vector3 p1 = Node(nodes, s, loop), p2 = Node(nodes, s + 1, loop);
			if (type == SplineType.Linear)
				points[i] = p1 + (p2 - p1) * t;
			else if (type == SplineType.CatmullRom)
				points[i] = CatmullRom(Node(nodes, s - 1, loop), p1, p2, Node(nodes, s + 2, loop), t);
			else
				points[i] = Bezier(nodes, loop, (float)i / (points.Length - 1));
		}
		return points;
	}
	
	private static Vector3 Node(IList<Vector3> nodes, int i, bool loop) {
		int n = nodes.Count;
		// With Loop, indices wrap, so -1 with 4 nodes becomes 3. Without it, indices are clamped,
		// which repeats the end nodes as CatmullRom's outer points.
		return loop ? nodes[(i % n + n) % n] : nodes[Mathf.Clamp(i, 0, n - 1)];
	}
	
	internal static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t) {
		// At t = 0 this gives p1, and at t = 1 it gives p2.
		return (p1 * 2 + (p2 - p0) * t + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (t * t) + (p1 * 3 - p0 - p2 * 3 + p3) * (t * t * t)) * 0.5f;
	}
	
	/// <summary>
	/// Blends neighbouring points in repeated passes until one point is left. Loop appends the
	/// first node, so the curve ends where it starts. Interpolate passes t from 0 to 1 across all
	/// the points.
	/// </summary>
	private static Vector3 Bezier(IList<Vector3> nodes, bool loop, float t) {
		List<Vector3> p = new List<Vector3>(nodes);
		if (loop)
			p.Add(nodes[0]);
		for (int k = p.Count - 1; k > 0; k--)
			for (int i = 0; i < k; i++)
				p[i] += (p[i + 1] - p[i]) * t;
		return p[0];
	}
	
	void OnDrawGizmos() {
		return;
	}
	
	public Vector3[] InterpolatedPoints { get { return interpolatedPoints; } set { interpolatedPoints = value; } }
}
