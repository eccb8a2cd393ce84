/*
 * Double-precision 2D vector struct, changed in place through a write-only indexer, Set, Scale and
 * Normalize; as a value type, changes affect only the variable they are called on.
 */
using UnityEngine;

public partial struct Vector2d
{
	public const double kEpsilon = 0.00001;
	
	// Simple modification that makes vectors represent doubles instead of floats.
	public double x;
	public double y;
	
	public Vector2d(double x, double y)
	{
		this.x = x;
		this.y = y;
	}

	public static Vector2d zero
	{
		get { return new Vector2d(0, 0); }
	}

	public double Magnitude
	{
		get { return System.Math.Sqrt(x * x + y * y); }
	}

	/// <summary>
	/// Index 0 sets x and 1 sets y; any other index throws IndexOutOfRangeException.
	/// </summary>
	public double this[int index]
	{
		set
		{
			switch (index)
			{
				case 0:
					x = value;
					break;
				case 1:
					y = value;
					break;
				default:
					throw new System.IndexOutOfRangeException("Invalid Vector2d index!");
			}
		}
	}
	
	public void Set(double new_x, double new_y)
	{
		x = new_x;
		y = new_y;
	}

	public void Scale(Vector2d scale)
	{
		x *= scale.x;
		y *= scale.y;
	}


	/// <summary>
	/// Divides both components by the length when it exceeds kEpsilon and otherwise sets the vector
	/// to zero, so it never divides by a near-zero length; (3,4) has length 5 and becomes
	/// (0.6,0.8).
	/// </summary>
	public void Normalize()
	{
		double length = Magnitude;
		if (length > kEpsilon)
		{
			x /= length;
			y /= length;
		}
		else
		{
			this = zero;
		}
	}
}
