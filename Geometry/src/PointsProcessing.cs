using System;
namespace Geometry {
	/// <summary>
	/// Aggregate functions on Points.
	/// </summary>
	public static class PointsProcessing
	{
		/// <summary>
		/// Computes the center of gravity of the points.
		/// </summary>
		/// <param name="points">Points.</param>
		/// <returns>Center of gravity.</returns>
		public static Point GetCenterOfGravity(Point[] points)
		{
			// An empty array gives Point.Zero rather than a division by zero.
			if (points.Length == 0) {
				return Point.Zero;
			}
			Point res = new Point(0, 0, 0);
			for (int i = 0; i < points.Length; i++)
				res += points[i];
			// Point arithmetic keeps the left operand's T, so the result's T stays 0.
			res /= points.Length;
			return res;
		}
		#region Min-Max
		/// <summary>
		/// Returns the lower-left point of the rectangle that contains all the points.
		/// </summary>
		/// <param name="points">Points.</param>
		/// <returns>Min point.</returns>
		public static Point GetMin(Point[] points)
		{
			// Throws on an empty array, because the seed is taken from the first point before the
			// loop.
			Point min = new Point(points[0]);
			// Starting at 0 revisits the seed point, which is harmless because comparisons only
			// replace on strict inequality.
			for (int i = 0; i < points.Length; i++)
			{
				Point p = points[i];
				if (min.X > p.X)
					min.X = p.X;
				if (min.Y > p.Y)
					min.Y = p.Y;
				if (min.Z > p.Z)
					min.Z = p.Z;
			}
			return min;
		}
	
		/// <summary>
		/// Returns the upper-right point of the rectangle that contains all the points.
		/// </summary>
		/// <param name="points">Points.</param>
		/// <returns>Max point.</returns>
		public static Point GetMax(Point[] points)
		{
			// Throws on an empty array, for the same reason as GetMin.
			Point max = new Point(points[0]);
			for (int i = 0; i < points.Length; i++)
			{
				Point p = points[i];
				if (max.X < p.X)
					max.X = p.X;
				if (max.Y < p.Y)
					max.Y = p.Y;
				if (max.Z < p.Z)
					max.Z = p.Z;
			}
			return max;
		}
		#endregion
		#region Length
		/// <summary>
		/// Computes the length of a stroke, i.e., the sum of the Euclidean distances of successive points.
		/// </summary>
		/// <param name="points">Points.</param>
		/// <returns>Length.</returns>
		public static double GetLength(Point[] points)
		{
			// For an empty array right is -1, so the loop never runs and the length is 0.
			return GetLength(points, 0, points.Length-1);
		}
		/// <summary>
		/// Computes the length of a stroke, i.e., the sum of the Euclidean distances of successive points.
		/// </summary>
		/// <param name="points">Points.</param>
		/// <param name="left">Start point index.</param>
		/// <param name="right">End point index.</param>
		/// <returns>Length.</returns>
		public static double GetLength(Point[] points, int left, int right)
		{
			double d = 0.0;
			// Sums segments from left up to right, both indices included, so left equal to right
			// gives 0.
			for (int i=left; i<right; i++)
				d += Measurements.EuclideanDistance(points[i], points[i+1]);
			return d;
		}
		#endregion
		#region Time
		/// <summary>
		/// Elapsed time of the stroke = last point time - first point time.
		/// </summary>
		/// <param name="points">Points.</param>
		/// <returns>Elapsed time.</returns>
		public static double GetTime(Point[] points)
		{
			if (points.Length == 0)
				return 0.0;
			else
				return (points[points.Length-1].T - points[0].T);
		}
		#endregion
		#region Speed
		/// <summary>
		/// Computes the average speed of the stroke = Length / Time.
		/// </summary>
		/// <param name="points">Stroke points.</param>
		public static double GetSpeed(Point[] points)
		{
			// A stroke whose first and last times are equal still divides by zero, giving infinity
			// or NaN.
			if (points.Length == 0)
				return 0.0;
			else
				return GetLength(points)/GetTime(points);
		}
		#endregion
		#region Acceleration
		/// <summary>
		/// Computes the average acceleration of the stroke.
		/// First, we resample the stroke in 10 equidistant points.
		/// Then, we smooth the curve with the neighbor points (-2, +2):
		/// the first and last points keep their original position, the point at index 1 is moved
		/// to a position between its position and the middle of 0 and 2. Similarly for the points
		/// up to index length-2.
		/// The acceleration is computed as the average acceleration between neighboring points.
		/// </summary>
		/// <param name="points">Points.</param>
		/// <returns>Acceleration.</returns>
		public static double GetAcceleration(Point[] points)
		{
			// Resampling into 10 segments gives 11 points, so i runs over indices 2 to 8 (seven
			// terms).
			Point[] ps = SampleEqualLength(points, 10);
			double acc = 0.0;
			for (int i=2; i<ps.Length-2; i++) {
				double v1 = Measurements.EuclideanDistance(ps[i-2], ps[i])/(ps[i].T - ps[i-2].T);
				double v2 = Measurements.EuclideanDistance(ps[i+2], ps[i])/(ps[i+2].T - ps[i].T);
				// The change in speed is divided by the time between the immediate neighbours i-1
				// and i+1. The speeds themselves are taken over the two-step spans.
				acc += Math.Abs((v2-v1)/(ps[i+1].T - ps[i-1].T));
			}
			acc /= (ps.Length - 4);
			return acc;
		}
		#endregion
		#region Resample
		/// <summary>
		/// Resamples points to equal length.
		/// </summary>
		/// <param name="points">Points.</param>
		/// <param name="numSegments">Number of segments.</param>
		/// <returns>Resampled points.</returns>
		public static Point[] SampleEqualLength(Point[] points, int numSegments)
		{
			if (points.Length == 0) {
				return new Point[0];
			}
			if (points.Length == 1) {
				return new Point[1] { points[0].Clone() };
			}
			// Checked after the length tests, so a single point still returns one clone even when
			// zero segments are asked for.
			if (numSegments == 0) {
				return new Point[0];
			}
			// Compute the total length.
			double TotalLength = GetLength(points);
			double SegLength = TotalLength / numSegments;
			Point[] newPoints = new Point[numSegments+1];
			// A stroke that never moves has no length to share out: every point stays at the start,
			// and the time is spread evenly.
			if (TotalLength == 0) {
				for (int k=0; k<=numSegments; k++) {
					newPoints[k] = points[0].Clone();
					newPoints[k].T = points[0].T + k*GetTime(points)/numSegments;
				}
				return newPoints;
			}
			// Build the first point.
			int j = 0;
			newPoints[j++] = points[0].Clone();				
			double currTotal = 0.0;
			for (int i=1; i<points.Length; i++) {
				// Process with currPoint and prevPoint.
				double segDist = Measurements.EuclideanDistance(points[i-1], points[i]);
				if (currTotal + segDist < SegLength) {
					currTotal += segDist;
				}
				else {
					// Compute the new points.
					Point srcPoint = points[i-1];
					// One long input segment can produce several output points. Each step consumes
					// SegLength of the remaining distance and restarts from the point just
					// inserted.
					while (currTotal + segDist >= SegLength) {
						// Insert new point.
						// Don't forget the time component.
						double ratio = (SegLength-currTotal)/segDist;
						// Clamping keeps the interpolated point on the segment even when float
						// rounding makes the ratio fall slightly outside 0..1.
						if (ratio < 0.0)
							ratio = 0.0;
						if (ratio > 1.0)
							ratio = 1.0;
						newPoints[j++] = (1.0-ratio)*srcPoint + ratio*points[i];
						newPoints[j-1].T = (1.0-ratio)*srcPoint.T + ratio*points[i].T;
						segDist = currTotal + segDist - SegLength;
						currTotal = 0.0;
						srcPoint = newPoints[j-1];
					}
					currTotal = segDist;
				}
			}
			// Rounding can emit the final point inside the loop. In that case it is overwritten,
			// so the array never overflows and the last point is always the exact input endpoint.
			if (j == numSegments+1)
				j--;
			// Set last point.
			newPoints[j++] = points[points.Length-1].Clone();
			return newPoints;
		}
		#endregion
		#region Normalize
		/// <summary>
		/// Scales the points into [0, 1] with one factor for all axes, then moves their center of
		/// gravity to the origin, so every coordinate lies in [-1, 1].
		/// </summary>
		/// <param name="points">Points.</param>
		/// <returns>Normalized points.</returns>
		public static Point[] Normalize(Point[] points)
		{
			Point[] scaled = PointSet.Scale(points);
			return PointSet.TranslateBy(scaled, GetCenterOfGravity(scaled));
		}
		#endregion
	}
}
