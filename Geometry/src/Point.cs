/*
 * Point carries X, Y and Z coordinates together with a time T, a StrokeID and a dictionary of
 * named features. Every constructor goes through LoadMemberData, which always allocates a fresh
 * dictionary and copies any given entries. A copied point therefore never shares Features with its
 * source. The operators and Min/Max build new points from X, Y and Z only. They take T and
 * StrokeID from the first or only Point operand and start with empty Features.
 */
namespace Geometry
{
	using System;
	using System.Collections.Generic;

	public class Point
	{
		public double X;
		public double Y;
		public double Z;
		/// <summary>
		/// T is the time used when PointSet.Resample spaces samples in time.
		/// </summary>
		public double T;
		/// <summary>
		/// PathLength and Resample join consecutive points only when their StrokeID values match.
		/// </summary>
		public int StrokeID;
		public Dictionary<string, double> Features;

		public Point() {
			LoadMemberData(0, 0, 0, 0, 0, null);
		}

		public Point(double x, double y)
		{
			LoadMemberData(x, y, 0, 0, 0, null);
		}
		
		public Point(double x, double y, double z)
		{
			LoadMemberData(x, y, z, 0, 0, null);
		}

		public Point(double x, double y, double z, double t){
			LoadMemberData(x, y, z, t, 0, null);
		}

		public Point(double x, double y, double z, double t, int strokeID){
			LoadMemberData(x, y, z, t, strokeID, null);
		}

		public Point(Point p){
			LoadMemberData(p.X, p.Y, p.Z, p.T, p.StrokeID, p.Features);
		}

		public Point Clone(){
			return new Point(this);
		}

		/// <summary>
		/// Passing null features leaves an empty dictionary rather than null.
		/// </summary>
		private void LoadMemberData(double x, double y, double z, double t, int strokeID, Dictionary<string, double> features){
			X = x;
			Y = y;
			Z = z;
			T = t;
			StrokeID = strokeID;
			Features = new Dictionary<string, double>();
			if (features != null){
				foreach(var entry in features){
					Features.Add(entry.Key, entry.Value);
				}
			}
		}

		/// <summary>
		/// A new instance is built on each call, so callers may change the returned point.
		/// </summary>
		public static Point Zero{
			get{
				return new Point(0.0, 0.0, 0.0);
			}
		}

		/// <summary>
		/// Only X, Y and Z count; T is not treated as a coordinate.
		/// </summary>
		public double Norm{ 
			get{
				return System.Math.Sqrt(X * X + Y * Y + Z * Z);
			}
		}

		public static Point operator + (Point p1, Point p2)	{
			return new Point(p1.X + p2.X, p1.Y + p2.Y, p1.Z + p2.Z, p1.T, p1.StrokeID);
		}
			
		public static Point operator - (Point p1, Point p2){
			return new Point(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z, p1.T, p1.StrokeID);
		}
	
		/// <summary>
		/// Adds the scalar to each of X, Y and Z: (1,2,3) + 1 gives (2,3,4).
		/// </summary>
		public static Point operator + (Point p, double scalar)	{
			return new Point(p.X + scalar, p.Y + scalar, p.Z + scalar, p.T, p.StrokeID);
		}
	
		/// <summary>
		/// Divisors with a magnitude below 1e-5 throw DivideByZeroException.
		/// </summary>
		public static Point operator / (Point p, double scalar)	{
			if (System.Math.Abs(scalar) < 1e-5) {
				throw new DivideByZeroException(
					string.Format("Scalar is less than 10e-6 [{0}].", scalar)
				);
			}
			return new Point(p.X / scalar, p.Y / scalar, p.Z / scalar, p.T, p.StrokeID);
		}

		public static Point operator * (double scalar, Point p)	{
			return new Point(scalar * p.X, scalar * p.Y, scalar * p.Z, p.T, p.StrokeID);
		}

		/// <summary>
		/// Component-wise: Max((1,5,0),(3,2,0)) is (3,5,0).
		/// </summary>
		public static Point Max(Point p1, Point p2){
			return new Point(
				System.Math.Max(p1.X, p2.X),
				System.Math.Max(p1.Y, p2.Y),
				System.Math.Max(p1.Z, p2.Z),
				p1.T, p1.StrokeID
			);
		}

		public static Point Min(Point p1, Point p2){
			return new Point(
				System.Math.Min(p1.X, p2.X),
				System.Math.Min(p1.Y, p2.Y),
				System.Math.Min(p1.Z, p2.Z),
				p1.T, p1.StrokeID
			);
		}

		/// <summary>
		/// The .000 format prints three decimals with no leading zero for magnitudes below 1, so
		/// 0.5 shows as .500.
		/// </summary>
		public override string ToString()
		{
			return string.Format("X={0:.000}, Y={1:.000}, Z={2:.000}, T={3:.000}, StrokeID={4}", X, Y, Z, T, StrokeID);
		}
	}
}
