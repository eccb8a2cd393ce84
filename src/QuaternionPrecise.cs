/*
 * Double-precision quaternion that converts from and to Unity's float Quaternion, with
 * normalization and snapping of near-whole values.
 */
using UnityEngine;

public class QuaternionPrecise
{
	public double x;
	public double y;
	public double z;
	public double w;
	/// <summary>
	/// Write-only index: 0 to 3 set x, y, z and w, and any other index throws.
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
				case 3:
					w = value;
					break;
				default:
					throw new System.IndexOutOfRangeException("Invalid QuaternionPrecise index!");
			}
		}
	}
	public QuaternionPrecise(double x, double y, double z, double w)
	{
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}
	public QuaternionPrecise(Quaternion quaternion)
	{
		x = quaternion.x;
		y = quaternion.y;
		z = quaternion.z;
		w = quaternion.w;
	}
	/// <summary>
	/// The axis vector is copied as given into x, y and z, with no sine or normalization applied.
	/// </summary>
	public QuaternionPrecise(Vector3d axis, double w)
	{
		x = axis.x;
		y = axis.y;
		z = axis.z;
		this.w = w;
	}
	// Divides by the 4D length when it exceeds 0.00001; a shorter one becomes all zeros, as Vector4d.
	public void Normalize()
	{
		double length = System.Math.Sqrt(x * x + y * y + z * z + w * w);
		if (length > 0.000010)
		{
			Set(x / length, y / length, z / length, w / length);
		}
		else
		{
			Set(0, 0, 0, 0);
		}
	}
	public void Set(double new_x, double new_y, double new_z, double new_w)
	{
		x = new_x;
		y = new_y;
		z = new_z;
		w = new_w;
	}
	public void CopyToQuaternion(ref Quaternion quaternion)
	{
		// Narrowing to float loses precision beyond about seven significant digits.
		quaternion.x = (float)x;
		quaternion.y = (float)y;
		quaternion.z = (float)z;
		quaternion.w = (float)w;
	}
	public void RoundNearIntValues()
	{
		x = RoundNearInt(x);
		y = RoundNearInt(y);
		z = RoundNearInt(z);
		w = RoundNearInt(w);
	}
	private static double RoundNearInt(double v)
	{
		double i = System.Math.Round(v);
		// Values within 0.00001 of a whole number snap to it: 0.9999995 becomes 1, while 0.99
		// stays.
		return (v - i < 0.000010 && v - i > -0.000010) ? i : v;
	}
}
