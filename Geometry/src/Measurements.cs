/*
 * Static distance and angle helpers over Point, LineSegment and Vector. Point-to-segment distance
 * projects the point onto the segment's line and clamps the projection parameter to [0,1]. It then
 * measures to that nearest point and can report the parameter through a ref argument. ShortAngle
 * gives the unsigned angle in [0, π] from the dot product. Angle widens it to [0, 2π), using
 * TrigonometricOrder's cross-product sign to decide the turn direction.
 */
namespace Geometry
{
	public class Measurements
	{
		public static double SqrEuclideanDistance(Point a, Point b)
		{
			return (a.X - b.X) * (a.X - b.X) + 
						 (a.Y - b.Y) * (a.Y - b.Y) +
						 (a.Z - b.Z) * (a.Z - b.Z);
		}

		public static double EuclideanDistance(Point a, Point b)
		{
			return System.Math.Sqrt(SqrEuclideanDistance(a, b));
		}

		/// <summary>
		/// t is the projection parameter along d, 0 at StartPoint and 1 at EndPoint. For d
		/// (0,0)→(2,0) and a=(3,1), t=6/4=1.5 clamps to 1, giving 2. A segment shorter than about
		/// 1e-3 takes t=0 and measures to its start.
		/// </summary>
		public static double SqrEuclideanDistance(Point a, LineSegment d, ref double t) {
			double sProduct = (a.X - d.StartPoint.X) * (d.EndPoint.X - d.StartPoint.X) + 
												(a.Y - d.StartPoint.Y) * (d.EndPoint.Y - d.StartPoint.Y) +
												(a.Z - d.StartPoint.Z) * (d.EndPoint.Z - d.StartPoint.Z);

			double dist2 = (d.EndPoint.X - d.StartPoint.X) * (d.EndPoint.X - d.StartPoint.X) + 
				(d.EndPoint.Y - d.StartPoint.Y) * (d.EndPoint.Y - d.StartPoint.Y) + 
				(d.EndPoint.Z - d.StartPoint.Z) * (d.EndPoint.Z - d.StartPoint.Z);

			//hope it is not NaN
			t = (System.Math.Abs(dist2) < 1e-6) ? 0 : sProduct / dist2;
			// past either end the nearest point of the segment is that end
			t = System.Math.Max(0, System.Math.Min(1, t));

			//compute projection of a on line segment
			Point x = t * (d.EndPoint - d.StartPoint) + d.StartPoint;
									
			return SqrEuclideanDistance(a, x);
		}

		public static double SqrEuclideanDistance(Point a, LineSegment d)
		{
			double t = 0.0;
			return  SqrEuclideanDistance(a,d,ref t);
		}
				
		public static double EuclideanDistance(Point a, LineSegment d, ref double t)
		{
			return System.Math.Sqrt(SqrEuclideanDistance(a,d, ref t));
		}
				
		public static double EuclideanDistance(Point a, LineSegment d)
		{
			double t = 0.0;
			return EuclideanDistance(a, d, ref t);
		}

		public static double ShortAngle(Vector v, Vector u) {
			var v_length = v.Length;
			var u_length = u.Length;
			// A zero-length vector has no direction, so the angle is reported as 0 instead of
			// dividing by zero.
			if (System.Math.Abs(v_length * u_length) <= double.Epsilon)
				return 0;

			double cosAngle = Vector.DotProduct(v, u) / (v_length * u_length);
			// Rounding can push the cosine just outside [-1, 1], where Acos would return NaN.
			if (cosAngle <= -1)
				return System.Math.PI;
			if (cosAngle >= 1)
				return 0;
			return System.Math.Acos(cosAngle);
		}

		public static double Angle(Vector v, Vector u){
			var angle = ShortAngle(v, u);
			// Clockwise pairs take the reflex angle: v=(1,0), u=(0,-1) gives 90 degrees from
			// ShortAngle and 270 here.
			if (!TrigonometricOrder(v, u)) {
				angle = 2 * System.Math.PI - angle;
			}
			return angle;
		}

		public static double RadiansToDegrees(double radians){
			return radians / System.Math.PI * 180;
		}

		public static double DegreesToRadians(double degrees){
			return degrees / 180 * System.Math.PI;
		}

		/// <summary>
		/// Tests the turn at b when going from a→b to b→c.
		/// </summary>
		public static bool TrigonometricOrder(Point a, Point b, Point c){
			return TrigonometricOrder(new Vector(a, b), new Vector(b, c));
		}

		/// <summary>
		/// For vectors in the XY plane only the cross product's Z is nonzero, so the sum is that Z;
		/// zero, meaning collinear, counts as trigonometric order.
		/// </summary>
		public static bool TrigonometricOrder(Vector v, Vector u){
			var crossProduct = Vector.CrossProduct(v, u);
			var y = crossProduct.Values.X + crossProduct.Values.Y + crossProduct.Values.Z;
			return !(y < 0);
		}
	}
}
