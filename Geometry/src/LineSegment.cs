/*
 * Holds a segment between two copied points and derives the implicit line A·x + B·y + C = 0
 * through both endpoints, using their X and Y only. GetSemiplaneFor evaluates that expression to
 * tell which side of the line a point lies on. The 2D intersection test solves the two segments'
 * line equations together, then keeps the solution only if it lies within both segments'
 * coordinate ranges.
 */
namespace Geometry
{
	public class LineSegment
	{
		public Point StartPoint;
		public Point EndPoint;

		/// <summary>
		/// Both endpoints are copied, so later changes to the caller's points do not move the
		/// segment.
		/// </summary>
		public LineSegment(Point startPoint, Point endPoint)
		{
			StartPoint = new Point(startPoint);
			EndPoint = new Point(endPoint);
		}

		public double A{
			get{
				return EndPoint.Y - StartPoint.Y;
			}
		}

		public double B{
			get{
				return -(EndPoint.X - StartPoint.X);
			}
		}

		/// <summary>
		/// Chosen so the line expression is zero at both endpoints; for (0,0)→(2,2) this gives A=2,
		/// B=-2, C=0.
		/// </summary>
		public double C{
			get{
				return -StartPoint.X * (EndPoint.Y - StartPoint.Y) + StartPoint.Y * (EndPoint.X - StartPoint.X);
			}
		}

		public Point MidPoint{
			get {
				return (StartPoint + EndPoint) / 2;
			}
		}

		public double Length {
			get {
				return Measurements.EuclideanDistance(StartPoint, EndPoint);
			}
		}

		/// <summary>
		/// Returns -1, 0 or 1; for (0,0)→(1,0) A=0, B=-1, C=0, so (0,1) gives -1 and (0,-1) gives
		/// 1.
		/// </summary>
		public int GetSemiplaneFor(Point p){
			return System.Math.Sign(A * p.X + B * p.Y + C);
		}

		/// <summary>
		/// Same test as the overload below, with the intersection point discarded.
		/// </summary>
		public static bool AreSegmentsIntersecting_2D(LineSegment line1, LineSegment line2)
		{
			Point intersection = null; //ignore intersection manip
			return LineSegment.AreSegmentsIntersecting_2D(line1, line2, out intersection);
		}

		/// <summary>
		/// Solves the two line equations by Cramer's rule; (0,0)→(2,2) with (0,2)→(2,0) gives
		/// indicator -8 and point (1,1). Parallel or collinear lines return false with the out
		/// point left at the origin.
		/// </summary>
		public static bool AreSegmentsIntersecting_2D(LineSegment segment1, LineSegment segment2, out Point intersectionPoint) {
			intersectionPoint = new Point();

			var A1 = segment1.A;
			var B1 = segment1.B;
			var C1 = segment1.C;
			var A2 = segment2.A;
			var B2 = segment2.B;
			var C2 = segment2.C;

			//compute denominator; it should be non zero
			double indicator = A1 * B2 - A2 * B1;
			if (System.Math.Abs(indicator) < 1e-5) {
				return false;
			}

			//compute intersection point
			intersectionPoint.X = (B1 * C2 - B2 * C1)/indicator;
			intersectionPoint.Y = (A2 * C1 - A1 * C2)/indicator;
						
			//check if intersection is in segments range
			var EPS = 1e-5;
			// The solution lies on both infinite lines, so being inside both segments' X and Y
			// ranges, widened by EPS, places it on both segments.
			if (intersectionPoint.X < System.Math.Min(segment1.StartPoint.X, segment1.EndPoint.X) - EPS || 
				  intersectionPoint.X > System.Math.Max(segment1.StartPoint.X, segment1.EndPoint.X) + EPS)
				return false;
			if (intersectionPoint.Y < System.Math.Min(segment1.StartPoint.Y, segment1.EndPoint.Y) - EPS || 
				  intersectionPoint.Y > System.Math.Max(segment1.StartPoint.Y, segment1.EndPoint.Y) + EPS)
				return false;
			if (intersectionPoint.X < System.Math.Min(segment2.StartPoint.X, segment2.EndPoint.X) - EPS || 
				  intersectionPoint.X > System.Math.Max(segment2.StartPoint.X, segment2.EndPoint.X) + EPS)
				return false;
			if (intersectionPoint.Y < System.Math.Min(segment2.StartPoint.Y, segment2.EndPoint.Y) - EPS || 
				  intersectionPoint.Y > System.Math.Max(segment2.StartPoint.Y, segment2.EndPoint.Y) + EPS)
				return false;
			
			return true;
		}
	}
}
