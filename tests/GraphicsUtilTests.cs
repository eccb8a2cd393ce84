/*
 * Tests Util's helpers: the order of recursive deactivation, deferred destruction, placing a
 * transform from a matrix, normalizing a quaternion, stamping the current time into PlayerPrefs,
 * and debug drawing recorded in Debug.drawnLines.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GraphicsUtilTests
{
	class EnableOrder : MonoBehaviour
	{
		/// <summary>
		/// Static and shared across tests, so it is cleared before each check.
		/// </summary>
		public static List<string> seen = new List<string>();
		void OnDisable() { seen.Add(name); }
	}

	[Fact]
	public void UtilDestroysActivatesPlacesAndStampsTime()
	{
		World.Fresh();
		var parent = new GameObject("parent", typeof(EnableOrder));
		new GameObject("child", typeof(EnableOrder)).transform.parent = parent.transform;
		EnableOrder.seen.Clear();
		// Recursive deactivation disables the child before its parent.
		Util.SetActive(parent, false, true);
		Assert.Equal(new[] { "child", "parent" }, EnableOrder.seen);
		Util.SetActive(parent, true, true);
		Assert.True(parent.transform.GetChild(0).gameObject.activeInHierarchy);

		var doomed = new GameObject("doomed");
		// SafeDestroy takes effect only after the step, and a null argument is accepted.
		Util.SafeDestroy(doomed);
		Assert.True(doomed != null);
		Engine.Step();
		Assert.True(doomed == null);
		Util.SafeDestroy((GameObject)null);

		var t = new GameObject("placed").transform;
		Util.TransformFromMatrix(Matrix4x4.TRS(new Vector3(1, 2, 3), Quaternion.identity, new Vector3(2, 2, 2)), t);
		Assert.Equal(new Vector3(1, 2, 3), t.position);
		Assert.Equal(2f, t.localScale.y, 4);
		var q = new Quaternion(0, 0, 0, 2);
		Util.NormalizeQuaternion(ref q);
		Assert.Equal(1f, q.w);

		Util.TimePrefRefresh("lastVisit");
		Assert.True(System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("lastVisit")) < System.TimeSpan.FromMinutes(1));
	}

	[Fact]
	public void DrawingSendsEachEdgeToDebugDrawLine()
	{
		World.Fresh();
		// The first edge of this diamond runs from (1,0) to (2,1), and four edges are drawn in
		// all.
		new Util.DrawArea(Vector3.zero, Vector3.one).DrawDiamond(Vector3.zero, new Vector3(2, 2, 0), Color.white);
		Assert.Equal((new Vector3(1, 0, 0), new Vector3(2, 1, 0)), Debug.drawnLines[0]);
		Assert.Equal(4, Debug.drawnLines.Count);

		Debug.drawnLines.Clear();
		// With size 1, every edge drawn is 2 long, and all the edges share 8 corners.
		Util.Draw3DGrid(Vector3.zero, 1, Color.white);
		var corners = new HashSet<Vector3>();
		foreach (var line in Debug.drawnLines)
		{
			corners.Add(line.start);
			corners.Add(line.end);
			Assert.Equal(2f, (line.end - line.start).magnitude, 4);
		}
		Assert.Equal(8, corners.Count);
	}
}
