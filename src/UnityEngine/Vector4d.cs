/*
 * Double-precision 4D vector struct declared in the UnityEngine namespace, so code using that
 * namespace finds it beside Vector4. The shorter constructors set the omitted components to 0, and
 * the indexer, Set, Scale and Normalize change the vector in place.
 */
using UnityEngine;

namespace UnityEngine
{
    public partial struct Vector4d
    {
        /// <summary>
        /// The f suffix makes this a float literal widened to double, so the threshold is the float
        /// nearest to 0.00001.
        /// </summary>
        public const double kEpsilon = 0.00001f;

        // Simple improvement that represents vector4 as doubles.
        public double x;
        public double y;
        public double z;
        public double w;

        public Vector4d(double x, double y, double z, double w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Vector4d zero
        {
            get { return new Vector4d(0, 0, 0, 0); }
        }

        public double Magnitude
        {
            get { return System.Math.Sqrt(x * x + y * y + z * z + w * w); }
        }

        /// <summary>
        /// w is set to 0.
        /// </summary>
        public Vector4d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = 0;
        }

        /// <summary>
        /// z and w are set to 0.
        /// </summary>
        public Vector4d(double x, double y)
        {
            this.x = x;
            this.y = y;
            this.z = 0;
            this.w = 0;
        }

        /// <summary>
        /// Indices 0 to 3 set x, y, z and w; any other index throws IndexOutOfRangeException.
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
                        throw new System.IndexOutOfRangeException("Invalid Vector4d index!");
                }
            }
        }

        public void Set(double new_x, double new_y, double new_z, double new_w)
        {
            x = new_x;
            y = new_y;
            z = new_z;
            w = new_w;
        }

        /// <summary>
        /// Multiplies component by component; (1,2,3,4) scaled by (2,2,0,1) gives (2,4,0,4).
        /// </summary>
        public void Scale(Vector4d scale)
        {
            x *= scale.x;
            y *= scale.y;
            z *= scale.z;
            w *= scale.w;
        }


        /// <summary>
        /// Divides all four components by the 4D length when it exceeds kEpsilon and otherwise
        /// zeroes the vector; (1,1,1,1) has length 2 and becomes (0.5,0.5,0.5,0.5).
        /// </summary>
        public void Normalize()
        {
            double length = Magnitude;
            if (length > kEpsilon)
            {
                x /= length;
                y /= length;
                z /= length;
                w /= length;
            }
            else
            {
                // A struct method may assign to this, which replaces all four fields at once.
                this = zero;
            }
        }
    }
}
