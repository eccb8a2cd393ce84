/*
 * Mutable class holding three doubles. It is built from two or three doubles, a Unity Vector3 or
 * another Vector3d, and is changed in place through a write-only indexer, Set, Scale and
 * RoundNearIntValues. As a reference type, every holder of an instance sees those changes, so use
 * the copy constructor to get an independent value.
 */
using UnityEngine;

public class Vector3d
{
	// Simple modification that makes vectors represent doubles instead of floats.
	public double x;
	public double y;
	public double z;
	
	public Vector3d(double x, double y, double z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	/// <summary>
	/// z is set to 0.
	/// </summary>
	public Vector3d(double x, double y)
	{
		this.x = x;
		this.y = y;
		this.z = 0;
	}	

	/// <summary>
	/// Each float component widens to double exactly, keeping the float's rounding, so 0.1f becomes
	/// 0.100000001490116 rather than 0.1.
	/// </summary>
	public Vector3d(Vector3 vector)
	{
		this.x = vector.x;
		this.y = vector.y;
		this.z = vector.z;
	}

	// Copy constructor.	
	public Vector3d(Vector3d vector)
	{
		this.x = vector.x;
		this.y = vector.y;
		this.z = vector.z;
	}		

	/// <summary>
	/// Indices 0 to 2 set x, y and z; any other index throws IndexOutOfRangeException.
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
				case 2:
					z = value;
					break;
				default:
					throw new System.IndexOutOfRangeException("Invalid Vector3d index!");
			}
		}
	}
	
	public void Set(double new_x, double new_y, double new_z)
	{
		x = new_x;
		y = new_y;
		z = new_z;
	}

	public void Scale(Vector3d scale)
	{
		x *= scale.x;
		y *= scale.y;
		z *= scale.z;
	}
	
	/// <summary>
	/// Divides by the length when it exceeds 0.00001 and otherwise zeroes all three components.
	/// </summary>
	public void Normalize()
	{
		double length = System.Math.Sqrt(x * x + y * y + z * z);
		if (length > 0.000010)
		{
			x /= length;
			y /= length;
			z /= length;
		}
		else
		{
			Set(0, 0, 0);
		}
	}
	
	/// <summary>
	/// Replaces a component with its nearest integer when the two differ by less than 0.00001, so
	/// 3.000004 and 2.999999 both become 3.
	/// </summary>
	public void RoundNearIntValues()
	{
		double xInt = System.Math.Round(x);
		double yInt = System.Math.Round(y);
		double zInt = System.Math.Round(z);
		if (x - xInt < 0.000010 && x - xInt > -0.000010) x = xInt;
		if (y - yInt < 0.000010 && y - yInt > -0.000010) y = yInt;
		if (z - zInt < 0.000010 && z - zInt > -0.000010) z = zInt;
	}

}
