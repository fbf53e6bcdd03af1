/*
 * Thin static wrappers over System.Math, plus integer-power, factorial, angle-conversion and sign
 * helpers. PI2, PIPUL and PIPULPUL hold 2π, π/2 and π/4.
 */
using System;

namespace AcadLibCs3d
{
	public class MATH
	{
		public const double PI = 3.14159265358979323846;
		public const double PI2 = 6.28318530717958647692;
		public const double PIPUL = 1.57079632679489661923;
		public const double PIPULPUL = 0.78539816339744830962;

		public static double SIN(double t)
		{
			return Math.Sin(t);
		}
		public static double COS(double t)
		{
			return Math.Cos(t);
		}
		public static double TAN(double t)
		{
			return Math.Tan(t);
		}
		public static double ASIN(double t)
		{
			return Math.Asin(t);
		}
		public static double ACOS(double t)
		{
			return Math.Acos(t);
		}
		public static double ATAN(double t)
		{
			return Math.Atan(t);
		}

		public static double SQRT(double t)
		{
			return Math.Sqrt(t);
		}
		/// <summary>
		/// Multiplies t-1 times, so POW(2, 3) goes 2, 4, 8. t = 0 returns 1 even when s is 0.
		/// </summary>
		public static double POW(double s, uint t)
		{
			if (t == 0) return 1;
			double ret = s;
			for (uint i = 1; i < t; i++)
				ret *= s;
			return ret;
		}
		/// <summary>
		/// Returns 1 for 0 and 1. As a double the result stays finite only up to 170!, and 171!
		/// becomes infinity.
		/// </summary>
		public static double FACTORIAL(uint x)
		{
			double result = 1.0;
			for (uint i = 2; i <= x; i++)
				result *= i;
			return result;
		}

		public static double R2D(double t)
		{
			return t * (180.0 / MATH.PI);
		}
		public static double D2R(double t)
		{
			return t * (MATH.PI / 180.0);
		}
		/// <summary>
		/// Zero counts as positive and gives 1.0.
		/// </summary>
		public static double SIGN(double x)
		{
			return x >= 0.0 ? 1.0 : -1.0;
		}

		public static double NORM(double a, double b, double c, double d)
		{
			return Math.Sqrt(a * a + b * b + c * c + d * d);
		}
	};
}
