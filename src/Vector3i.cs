/*
 * Mutable class holding three ints, set by constructor, write-only indexer or Set and scaled in
 * place; instances are shared by reference, and the copy constructor gives an independent one.
 */
using UnityEngine;

public class Vector3i
{
	// Simple modification that makes vectors represent integers instead of floats.
	public int x;
	public int y;
	public int z;
	
	public Vector3i(int x, int y, int z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	/// <summary>
	/// z is set to 0.
	/// </summary>
	public Vector3i(int x, int y)
	{
		this.x = x;
		this.y = y;
		this.z = 0;
	}

	public Vector3i(Vector3i vector)
	{
		this.x = vector.x;
		this.y = vector.y;
		this.z = vector.z;
	}

	public int this[int index]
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
					throw new System.IndexOutOfRangeException("Invalid Vector3i index!");
			}
		}
	}
	
	public void Set(int new_x, int new_y, int new_z)
	{
		x = new_x;
		y = new_y;
		z = new_z;
	}

	/// <summary>
	/// Multiplies component by component in the default unchecked context, so overflow wraps
	/// around; (2,3,4) scaled by (5,0,-1) gives (10,0,-4).
	/// </summary>
	public void Scale(Vector3i scale)
	{
		x *= scale.x;
		y *= scale.y;
		z *= scale.z;
	}
}
