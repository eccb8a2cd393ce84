/*
 * Checks Vector2d.Normalize. (3, 4), of length 5, becomes (0.6, 0.8), while a vector only 1e-9
 * long becomes zero instead.
 */
using UnityEngine;
using Xunit;

public class Vector2dTests
{
	[Fact]
	public void NormalizeScalesToUnitLengthAndZeroesTinyVectors()
	{
		var v = new Vector2d(3, 4);
		v.Normalize();
		Assert.Equal(0.6, v.x, 6);
		Assert.Equal(0.8, v.y, 6);

		var tiny = new Vector2d(1e-9, 0);
		tiny.Normalize();
		Assert.Equal(0.0, tiny.x);
		Assert.Equal(0.0, tiny.y);
	}
}
