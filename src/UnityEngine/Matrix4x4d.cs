/*
 * Double-precision 4x4 matrix with write-only indexers and row and column setters.
 */
namespace UnityEngine
{
	public struct Matrix4x4d
	{
		/// <summary>
		/// Fields are named m&lt;row&gt;&lt;column&gt;.
		/// </summary>
		public double m00;
		public double m10;
		public double m20;
		public double m30;
		public double m01;
		public double m11;
		public double m21;
		public double m31;
		public double m02;
		public double m12;
		public double m22;
		public double m32;
		public double m03;
		public double m13;
		public double m23;
		public double m33;
		public double this[int row, int column]
		{
			set
			{
				if (row < 0 || row > 3 || column < 0 || column > 3)
				{
					throw new System.IndexOutOfRangeException("Invalid matrix index!");
				}
				// Example: row 1, column 2 maps to 1 + 2 * 4 = 9, which sets m12.
				this[row + column * 4] = value;
			}
		}
		// Column-major, as the fields: index = row + 4 * column.
		public double this[int index]
		{
			set
			{
				switch (index)
				{
					case 0: m00 = value; break;
					case 1: m10 = value; break;
					case 2: m20 = value; break;
					case 3: m30 = value; break;
					case 4: m01 = value; break;
					case 5: m11 = value; break;
					case 6: m21 = value; break;
					case 7: m31 = value; break;
					case 8: m02 = value; break;
					case 9: m12 = value; break;
					case 10: m22 = value; break;
					case 11: m32 = value; break;
					case 12: m03 = value; break;
					case 13: m13 = value; break;
					case 14: m23 = value; break;
					case 15: m33 = value; break;
					default:
						throw new System.IndexOutOfRangeException("Invalid matrix index!");
				}
			}
		}
		/// <summary>
		/// Column i gets v's x, y, z and w in rows 0 to 3, and SetRow fills across a row the same
		/// way. An index outside 0 to 3 throws through the indexer.
		/// </summary>
		public void SetColumn(int i, Vector4d v)
		{
			this[0, i] = v.x;
			this[1, i] = v.y;
			this[2, i] = v.z;
			this[3, i] = v.w;
		}
		public void SetRow(int i, Vector4d v)
		{
			this[i, 0] = v.x;
			this[i, 1] = v.y;
			this[i, 2] = v.z;
			this[i, 3] = v.w;
		}
	}
}
