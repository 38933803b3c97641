/*
 * Converts and corrects polar readings: wraps radians into [0, 2π), builds a UTC DateTime from two
 * 32-bit words, turns ppm into a scale factor, and adjusts distance and angle in place. Both
 * corrections fold angles above π onto (0, π], correct the folded value, then fold the result
 * back.
 */
using System;

namespace Messages;

internal static class AngleMath
{
	private const double TwoPi = 2.0 * Math.PI;

	public static double NormalizeAngle(double angle)
	{
		// % keeps the dividend's sign, so -1 gives -1 here and then -1 + 2π ≈ 5.283.
		double num = angle % (2.0 * Math.PI);
		if (!(num < 0.0))
		{
			return num;
		}
		return num + (2.0 * Math.PI);
	}

	public static bool TryToDateTime(DataPairRecord time, TimeSpan offset, out DateTime result)
	{
		try
		{
			// Second is the high word and First the low word of the file time; the uint casts stop
			// a negative First from sign-extending over the high word.
			result = DateTime.FromFileTimeUtc((long)(uint)time.Second << 32 | (uint)time.First) - offset;
		}
		catch (ArgumentOutOfRangeException)
		{
			result = DateTime.MinValue;
			return false;
		}
		return true;
	}

	public static double ToScaleFactor(double ppm)
	{
		// Example: 100 ppm gives 1.0001.
		return ppm / 1000000.0 + 1.0;
	}

	private static void WrapToFullCircle(ref double angle)
	{
		// At most 20 turns are removed or added, and a result within 1e-15 of 2π snaps to 0.
		for (int i = 0; i < 20 && angle >= 2.0 * Math.PI; angle -= 2.0 * Math.PI, i++)
		{
		}
		for (int j = 0; j < 20 && angle < 0.0; angle += 2.0 * Math.PI, j++)
		{
		}
		if (Math.Abs(angle - 2.0 * Math.PI) < 1E-15)
		{
			angle = 0.0;
		}
	}

	private static double Azimuth(double y, double x)
	{
		// The origin yields 0 without calling Atan2; negative results gain 2π (4·asin(1)), giving
		// [0, 2π).
		double num = 0.0;
		if (y != 0.0 || x != 0.0)
		{
			num = Math.Atan2(y, x);
			if (num < 0.0)
			{
				num = 4.0 * Math.Asin(1.0) + num;
			}
		}
		return num;
	}

	public static void ProjectPolarCorrected(ref double distance, ref double angle)
	{
        double vb;
        double vc;
        // A non-positive distance or angle leaves both values unchanged.
        if (distance <= 0.0)
		{
			return;
		}
		if (angle > 0.0)
		{
			double num;
			if (angle > Math.PI)
			{
				num = 2.0 * Math.PI - angle;
			}
			else
			{
				num = angle;
			}
			double num2 = distance * Math.Sin(num);
			double num3 = distance * Math.Cos(num);
			double num4 = -0.00544364081387558 * num * num + 0.0171017019896531 * num - 0.013424821050095;
			double num5 = -0.0182449143622567 * num + 0.0286590444629203;
			vb = num2 - num4;
			vc = num3 - num5;
			double num6 = Azimuth(vc, vb);
			// A zero azimuth keeps the input angle, but distance still becomes the corrected
			// vector length.
			if (num6 != 0.0)
			{
				num = 1.5707963267948966 - num6;
				if (angle > Math.PI)
				{
					angle = Math.PI * 2.0 - num;
				}
				else
				{
					angle = num;
				}
				WrapToFullCircle(ref angle);
			}
			distance = Math.Sqrt(vb*vb + vc*vc);
		}
    }

	public static void ApplyDistortion(ref double distance, ref double angle, bool useFirstSet)
	{
        double c3;
        double c4;
        if (distance <= 0.0)
		{
			return;
		}
		if (angle > 0.0)
		{
			double num;
			if (angle > Math.PI)
			{
				num = 2.0 * Math.PI - angle;
			}
			else
			{
				num = angle;
			}
			double c8;
			double c7;
			if (useFirstSet)
			{
				c7 = -0.0120774850901667;
				c8 = 0.0379298060376605;
				c3 = 0.029799;
				c4 = 0.015;
			}
			else
			{
				c7 = -0.0154818768605492;
				c8 = 0.0486568492020542;
				c3 = 0.038228;
				c4 = 0.022;
			}
			// The angle shift shrinks as distance grows; the distance change is then a quadratic
			// in the already shifted angle.
			num += c4 * Math.Cos(num) / distance;
			double num2 = c7 * num * num + c8 * num - c3;
			distance += num2;
			if (angle > Math.PI)
			{
				angle = Math.PI * 2.0 - num;
			}
			else
			{
				angle = num;
			}
			WrapToFullCircle(ref angle);
		}
	}
}
