/*
 * NUnit fixture checking the angle functions and the degree/radian conversions in Measurements.
 * Angles builds vector pairs with Vector(from, to) in known directions. For each pair it compares
 * ShortAngle, Angle(v,u) and Angle(u,v) in degrees. The two Angle calls with swapped order sum to
 * 360 unless the angle is 0 or 180, where the cross product is zero and both give the short angle.
 * The conversion tests feed multiples of π or of 90 degrees.
 */
using System;
using NUnit.Framework;
using Geometry;

namespace Geometry.NUnit
{
	[TestFixture()]
	public class Test_Angles
	{
		[Test()]
		public void Angles()
		{
			{
				// Both vectors point along +X with different lengths and origins; only the
				// difference of the points matters, so every angle is 0.
				var v = new Vector (new Point (3, 1), new Point (6, 1));
				var u = new Vector (new Point (2, 2), new Point (4, 2));
				double angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				var angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				var angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(0, angle);
				Assert.AreEqual(0, angle2);
				Assert.AreEqual(0, angle3);

				// u=(2,2): the cross product's Z is 3·2=6 > 0, so Angle(v,u) keeps 45 and the
				// swapped call gives 360-45.
				u = new Vector (new Point (2, 2), new Point (4, 4));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(45, angle, 1e-4);
				Assert.AreEqual(45, angle2, 1e-4);
				Assert.AreEqual(315, angle3);

				// u=(0,2) is perpendicular to v; the dot product is 0, giving exactly 90.
				u = new Vector (new Point (2, 2), new Point (2, 4));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(90, angle);
				Assert.AreEqual(90, angle2);
				Assert.AreEqual(270, angle3);

				// u=(-1,1): cosine is -3/(3·√2) = -1/√2, so 135.
				u = new Vector (new Point (2, 2), new Point (1, 3));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(135, angle);
				Assert.AreEqual(135, angle2);
				Assert.AreEqual(225, angle3);

				// u=(-2,0) is opposite to v; the cross product is zero, so both orders stay at
				// 180.
				u = new Vector (new Point (2, 2), new Point (0, 2));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(180, angle);
				Assert.AreEqual(180, angle2);
				Assert.AreEqual(180, angle3);

				// u=(-1,-1) lies below v and cross Z is -3, so Angle(v,u) becomes 360-135 while
				// the swapped order gets 135.
				u = new Vector (new Point (2, 2), new Point (1, 1));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(135, angle);
				Assert.AreEqual(225, angle2);
				Assert.AreEqual(135, angle3);

				// u=(0,-2) is clockwise from v, so 270 one way and 90 the other.
				u = new Vector (new Point (2, 2), new Point (2, 0));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(90, angle);
				Assert.AreEqual(270, angle2);
				Assert.AreEqual(90, angle3);

				// u=(√3,1) has length 2 and cosine 3√3/6 = √3/2, i.e. 30 degrees; tolerances
				// absorb the rounding of square roots.
				u = new Vector (new Point (2, 2), new Point (2 + Math.Sqrt (3), 3));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(30, angle, 1e-4);
				Assert.AreEqual(30, angle2, 1e-4);
				Assert.AreEqual(330, angle3, 1e-3);

				// u=(5,5√3) has length 10 and cosine 15/30 = 0.5.
				u = new Vector (new Point (2, 2), new Point (7, 2 + 5 * Math.Sqrt (3)));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(60, angle, 1e-4);
				Assert.AreEqual(60, angle2, 1e-4);
				Assert.AreEqual(300, angle3);

				// u=(-12,12√3) has length 24 and cosine -36/72 = -0.5.
				u = new Vector (new Point (2, 2), new Point (-10, 2 + 12 * Math.Sqrt (3)));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(120, angle, 1e-4);
				Assert.AreEqual(120, angle2, 1e-4);
				Assert.AreEqual(240, angle3);

				// u=(-10√3,10) has length 20 and cosine -√3/2.
				u = new Vector (new Point (2, 2), new Point (2 - Math.Sqrt (3) * 10, 12));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(150, angle, 1e-4);
				Assert.AreEqual(150, angle2, 1e-4);
				Assert.AreEqual(210, angle3, 1e-4);

				// Shared origin (2,1): v=(3,0) and u=(-1,1), the same 135 as the earlier pair.
				u = new Vector (new Point (2, 1), new Point (1, 2));
				v = new Vector (new Point (2, 1), new Point (5, 1));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(135, angle, 1e-4);
				Assert.AreEqual(135, angle2, 1e-4);
				Assert.AreEqual(225, angle3);

				// Identical vectors give a cosine of 1 and a zero cross product.
				u = new Vector (new Point (10, 10), new Point (20, 10));
				v = new Vector (new Point (10, 10), new Point (20, 10));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(0, angle);
				Assert.AreEqual(0, angle2);
				Assert.AreEqual(0, angle3);

				// u=(2,4) with v along +X, so the expected angle is atan2(4,2), about 63.43
				// degrees.
				u = new Vector (new Point (1, 1), new Point (3, 5));
				v = new Vector (new Point (1, 1), new Point (4, 1));
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(Measurements.RadiansToDegrees(Math.Atan2(4, 2)), angle);
				Assert.AreEqual(Measurements.RadiansToDegrees(Math.Atan2(4, 2)), angle2);
				Assert.AreEqual(Measurements.RadiansToDegrees(2 * Math.PI - Math.Atan2(4, 2)), angle3);

				// OX_Unit_Vector is (1,0,0); against (100,100) the angle is 45 within 1e-10.
				u = new Vector (new Point (100, 100), new Point (200, 200));
				v = Vector.OX_Unit_Vector;
				angle = Measurements.RadiansToDegrees(Measurements.ShortAngle(v, u));
				angle2 = Measurements.RadiansToDegrees(Measurements.Angle(v, u));
				angle3 = Measurements.RadiansToDegrees(Measurements.Angle(u, v));
				Assert.AreEqual(45, angle, 1e-10);
				Assert.AreEqual(45, angle2, 1e-10);
				Assert.AreEqual(315, angle3, 1e-10);
			}
		}

		[Test()]
		public void RadiansToDegrees()
		{
			// RadiansToDegrees computes radians/π·180, so multiples of π map to whole degrees.
			Assert.AreEqual(0, Measurements.RadiansToDegrees(0));
			Assert.AreEqual(90, Measurements.RadiansToDegrees(Math.PI / 2));
			Assert.AreEqual(180, Measurements.RadiansToDegrees(Math.PI));
			Assert.AreEqual(270, Measurements.RadiansToDegrees(3 * Math.PI / 2));
			Assert.AreEqual(360, Measurements.RadiansToDegrees(2 * Math.PI));
		}

		[Test()]
		public void DegreesToRadians()
		{
			// DegreesToRadians computes degrees/180·π.
			Assert.AreEqual(0, Measurements.DegreesToRadians(0));
			Assert.AreEqual(Math.PI / 2, Measurements.DegreesToRadians(90));
			Assert.AreEqual(Math.PI, Measurements.DegreesToRadians(180));
			Assert.AreEqual(3 * Math.PI / 2, Measurements.DegreesToRadians(270));
			Assert.AreEqual(2 * Math.PI, Measurements.DegreesToRadians(360));
		}
	}
}
