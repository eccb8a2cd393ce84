using UnityEngine;

public class QuaternionPrecise
{
	public double x;
	public double y;
	public double z;
	public double w;
	public double this[int index]
	{
		set
		{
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
	public QuaternionPrecise(Vector3d axis, double w)
	{
		x = axis.x;
		y = axis.y;
		z = axis.z;
		this.w = w;
	}
	public void Normalize()
	{
	}
	public void Set(double new_x, double new_y, double new_z, double new_w)
	{
	}
	public void CopyToQuaternion(ref Quaternion quaternion)
	{
	}
	public void RoundNearIntValues()
	{
	}
}
