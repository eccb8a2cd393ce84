/*
 * Tests the double-precision vector, quaternion and matrix types: normalizing and rounding
 * near-integers in place, flat and row-column indexing, the row and column setters, the cutoff for
 * very small lengths, and index range checks.
 */
using UnityEngine;
using Xunit;

public class GraphicsMathTests
{
	[Fact]
	public void DoubleMathComputesInPlace()
	{
		World.Fresh();
		var v = new Vector3d(0, 3, 4);
		v.Normalize();
		// (0,3,4) has length 5, so z becomes 0.8. Values a few millionths off an integer round to
		// it, while 2.5 stays.
		Assert.Equal(0.8, v.z, 9);
		v.Set(2.999999, 3.000004, 2.5);
		v.RoundNearIntValues();
		Assert.Equal(new[] { 3.0, 3.0, 2.5 }, new[] { v.x, v.y, v.z });

		var q = new QuaternionPrecise(0, 0, 0, 0);
		q[3] = 2;
		q[0] = 2;
		// (2,0,0,2) normalizes to about 0.7071 in x and w.
		q.Normalize();
		q.RoundNearIntValues();
		var uq = Quaternion.identity;
		q.CopyToQuaternion(ref uq);
		Assert.Equal(0.7071068f, uq.x, 5);
		Assert.Equal(0.7071068f, uq.w, 5);

		var m = new Matrix4x4d();
		// Flat index 4 lands in m01, so flat order goes down columns first. SetColumn(0) then
		// overwrites the m10 that SetRow wrote (5 becomes 10).
		m[4] = 1;
		m[2, 3] = 2;
		m.SetRow(1, new Vector4d(5, 6, 7, 8));
		m.SetColumn(0, new Vector4d(9, 10, 11, 12));
		Assert.Equal(new[] { 1.0, 2.0, 9.0, 10.0, 6.0, 8.0 }, new[] { m.m01, m.m23, m.m00, m.m10, m.m11, m.m13 });
	}

	[Fact]
	public void NormalizeZeroesBelowTheThresholdAndIndexesOutOfRangeThrow()
	{
		World.Fresh();
		// A length of 1e-6 normalizes to zero, and a quaternion of length 2e-5 becomes identity (w
		// 1). Flat index 16, column 4 and component 4 all throw.
		var v = new Vector3d(1e-6, 0, 0);
		v.Normalize();
		var q = new QuaternionPrecise(0, 0, 0, 2e-5);
		q.Normalize();
		Assert.Equal(new[] { 0.0, 1.0 }, new[] { v.x, q.w });
		var m = new Matrix4x4d();
		Assert.Throws<System.IndexOutOfRangeException>(() => m[16] = 1);
		Assert.Throws<System.IndexOutOfRangeException>(() => m[0, 4] = 1);
		Assert.Throws<System.IndexOutOfRangeException>(() => q[4] = 1);
	}
}
