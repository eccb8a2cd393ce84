/// <summary>
/// Double-precision math constants: pi, degree and radian factors, infinities, and three tolerances
/// for tiny values, comparisons and rounding.
/// </summary>
public class Mathd
{
	public const double PI = 3.1415926535897931;
	public const double Infinity = double.PositiveInfinity;
	public const double NegativeInfinity = double.NegativeInfinity;
	public const double Deg2Rad = 0.017453292519943295;
	public const double Rad2Deg = 57.295779513082323;
	public const double Epsilon = 1E-200;
	public const double ComparisonEpsilon = 1E-14;
	public const double RoundingEpsilon = 1E-06;
}
