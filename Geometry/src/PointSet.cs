/*
 * Static operations on arrays of points, such as the samples of drawn strokes. They cover summary
 * values (centroid, per-axis minimum and maximum, bounding box, path length) and normalizations
 * (Scale, ZNormalize). They also cover rotation and mirroring about the centroid, translation,
 * copying a subset and resampling to a fixed count. The transforms return new arrays of new Point
 * objects and leave the input array unchanged. PathLength and Resample treat a change of StrokeID
 * between neighbours as a gap that adds nothing.
 */
namespace Geometry
{
  using System;

	public static class PointSet
	{
		public static Point Centroid(Point[] points)
		{
			// Null or empty input yields the origin instead of dividing by zero.
			if (points == null || points.Length == 0)
			{
				return Point.Zero;
			}
			Point sum = new Point(0.0, 0.0, 0.0);
			foreach(var point in points)
			{
				// Each += builds a new Point, so the input points are not modified; the sum keeps
				// T and StrokeID at 0.
				sum += point;
			}

			sum /= points.Length;

			return sum;
		}

		public static Point Min(Point[] points) {
			if (points == null || points.Length == 0)
			{
				return Point.Zero;
			}
			// Starting at double.MaxValue lets the first point set every coordinate; the result is
			// a per-axis minimum that need not equal any input point.
			var min = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
			foreach (var point in points) {
				if (min.X > point.X) min.X = point.X;
				if (min.Y > point.Y) min.Y = point.Y;
				if (min.Z > point.Z) min.Z = point.Z;
			}
			return min;
		}

		public static Point Max(Point[] points) {
			if (points == null || points.Length == 0) {
				return Point.Zero;
			}
			var max = new Point(double.MinValue, double.MinValue, double.MinValue);
			foreach (var point in points) {
				if (max.X < point.X) max.X = point.X;
				if (max.Y < point.Y) max.Y = point.Y;
				if (max.Z < point.Z) max.Z = point.Z;
			}
			return max;
		}

		/// <summary>
		/// TopLeft receives the per-axis minimum corner and BottomRight the maximum.
		/// </summary>
		public static Rectangle BoundingBox(Point[] points){
			return new Rectangle(PointSet.Min(points), PointSet.Max(points));
		}

		public static double PathLength(Point[] points) {
			return PathLength(points, 0, points.Length - 1);
		}

		/// <summary>
		/// Sums neighbour distances over indices p..q inclusive, skipping pairs whose StrokeID
		/// differs. For (0,0) and (3,4) in stroke 0 followed by (10,0) in stroke 1, the result is
		/// 5. p &gt;= q gives 0.
		/// </summary>
		public static double PathLength(Point[] points, int p, int q) {
			if (points == null || points.Length == 0 || p >= q) {
				return 0;
			}
			double path = 0.0;
			for (var i = p + 1; i <= q; i++) {
				if (points[i].StrokeID == points[i - 1].StrokeID) {
					path += Measurements.EuclideanDistance(points[i], points[i - 1]);
				}
			}
			return path;
		}

		/// <summary>
		/// Both bounds are inclusive: left 2 and right 4 copy three points.
		/// </summary>
		public static Point[] Subset(Point[] points, int left, int right) {
			var subset = new Point[right - left + 1];
			for (var i = left; i <= right; i++) {
				subset [i - left] = new Point(points [i]);
			}
			return subset;
		}

		/// <summary>
		/// maxComponent is the largest coordinate on any axis and minComponent the smallest, so one
		/// common factor is used for all axes and proportions are kept. Example: X in [0,4], Y in
		/// [1,2] gives offset 0, scale 1/4.
		/// </summary>
		public static Point[] Scale(Point[] points) {
			var max = Max(points);
			var maxComponent = Math.Max(max.X, Math.Max(max.Y, max.Z));
			var min = Min(points);
			var minComponent = Math.Min(min.X, Math.Min(min.Y, min.Z));
			var offset = new Point (minComponent, minComponent, minComponent);
			var scale = 1.0 / (maxComponent - minComponent);
			var normalized = new Point[points.Length];
			// A zero range makes scale infinite and a range above 1e10 makes it too small; in both
			// cases the points are copied unchanged. Otherwise each result keeps its source's T
			// and StrokeID but not its Features.
			if (!double.IsInfinity(scale) &&
				Math.Abs(scale) > 1e-10) {
				for (int i = 0; i < points.Length; i++) {
					normalized [i] = scale * (points [i] - offset);
				}
			} else {
				for (int i = 0; i < points.Length; i++) {
					normalized [i] = new Point (points [i]);
				}
			}
			return normalized;
		}

		/// <summary>
		/// Subtracts offset, so offset (1,2) moves (3,3) to (2,1); T and StrokeID are kept.
		/// </summary>
		public static Point[] TranslateBy(Point[] points, Point offset) {
			var result = new Point[points.Length];
			for (var i = 0; i < result.Length; i++) {
				result[i] = points[i] - offset;
			}
			return result;
		}

		/// <summary>
		/// Rotates X and Y by alpha radians counterclockwise about the centroid; with alpha = π/2,
		/// a point one unit right of the centroid ends one unit above it. Z, T and StrokeID are
		/// kept.
		/// </summary>
		public static Point[] RotateBy(Point[] points, double alpha) {
			var sinAlpha = Math.Sin(alpha);
			var cosAlpha = Math.Cos(alpha);
			var centroid = PointSet.Centroid (points);
			var rotated = new Point[points.Length];
			for (var i = 0; i < rotated.Length; i++) {
				rotated [i] = new Point (
					(points [i].X - centroid.X) * cosAlpha - (points [i].Y - centroid.Y) * sinAlpha + centroid.X,
					(points [i].X - centroid.X) * sinAlpha + (points [i].Y - centroid.Y) * cosAlpha + centroid.Y,
					points [i].Z, points[i].T, points[i].StrokeID
				);
			}
			return rotated;
		}

		/// <summary>
		/// Reflects Y across the centroid's Y: with centroid Y 2, Y 5 becomes -1.
		/// </summary>
		public static Point[] MirrorY(Point[] points) {
			var centroid = PointSet.Centroid (points);
			var mirrored = new Point[points.Length];
			for (var i = 0; i < mirrored.Length; i++) {
				mirrored[i] = new Point (
					points[i].X,
					centroid.Y - (points[i].Y - centroid.Y),
					points[i].Z, points[i].T, points[i].StrokeID
				);
			}
			return mirrored;
		}

		/// <summary>
		/// Reflects X across the centroid's X, since x + 2(cx - x) = 2cx - x.
		/// </summary>
		public static Point[] MirrorX(Point[] points) {
			var centroid = PointSet.Centroid (points);
			var mirrored = new Point[points.Length];
			for (var i = 0; i < mirrored.Length; i++) {
				mirrored[i] = new Point (
					points[i].X + 2 * (centroid.X - points[i].X),
					points[i].Y,
					points[i].Z, points[i].T, points[i].StrokeID
				);
			}
			return mirrored;
		}

		/// <summary>
		/// Returns n points one equal step apart along the path, or along elapsed T when useTime is
		/// set, with the first sample copying points[0]. The step is the total divided by n - 1.
		/// Empty input or n &lt;= 0 yields an empty array.
		/// </summary>
		public static Point[] Resample(Point[] points, int n, bool useTime = false) {
			if (points.Length == 0 || n <= 0) {
				return new Point[0];
			}
			var resampled = new Point[n];
			resampled[0] = new Point(points[0]);
			// A single point is repeated n times.
			if (points.Length == 1) {
				for (var i = 1; i < resampled.Length; i++) {
					resampled[i] = new Point(points[0]);
				}
				return resampled;
			}
			var dataIndex = 1;
			var resampleStep = 0.0;
			if (useTime) {
				// Like the path length, the time counts only within strokes, not the gaps between them.
				for (var i = 1; i < points.Length; i++)
					if (points[i].StrokeID == points[i - 1].StrokeID)
						resampleStep += points[i].T - points[i - 1].T;
				resampleStep /= n - 1;
			} else {
				resampleStep = (PointSet.PathLength (points)) / (n - 1);
			}
			// Nothing to share out: every sample is the first point, as for a single point.
			if (resampleStep == 0) {
				return Resample(new Point[] { points[0] }, n);
			}
			// partialLength is how far past the last sample the walk has come along earlier
			// segments.
			var partialLength = 0.0;
			for (var i = 1; i < points.Length; i++)	{
				if (points[i].StrokeID == points[i - 1].StrokeID) {
					double dist;
					if (useTime) {
						dist = points[i].T - points[i - 1].T;
					} else {
						dist = Measurements.EuclideanDistance(points[i - 1], points[i]);
					}
					// Example: (0,0),(4,0) with n=3 gives step 2. The first pass places (2,0) at
					// percent 0.5, the leftover 2 then places (4,0) at percent 1, and 0 is carried
					// over.
					if (partialLength + dist >= resampleStep) {
						var p = points[i - 1];
						while (partialLength + dist >= resampleStep) {
							var percent = Math.Min(Math.Max((resampleStep - partialLength) / dist, 0), 1);
							// Guards the 0/0 case where a zero-length segment meets a zero
							// remainder.
							if (double.IsNaN(percent))
								percent = 0.5;
							resampled [dataIndex++] = new Point ( //interpolate point
							                                     (1 - percent) * p.X + percent * points [i].X,
							                                     (1 - percent) * p.Y + percent * points [i].Y,
							                                     (1 - percent) * p.Z + percent * points [i].Z,
							                                     (1 - percent) * p.T + percent * points [i].T, points [i].StrokeID
							);
							// Keeps what remains of this segment beyond the new sample, and the
							// next sample is interpolated starting from that new sample.
							dist = partialLength + dist - resampleStep;
							partialLength = 0.0;
							p = resampled [dataIndex-1];
						}
						partialLength = dist;
					} else {
						partialLength += dist;
					}
				}
			}
			if (dataIndex == n - 1) { //sometimes we fall a rounding-error short of adding the last point, so add it if so
				resampled[dataIndex++] = new Point(points[points.Length - 1]);
			}
			return resampled;
		}

		/// <summary>
		/// Per axis, subtracts the mean and divides by the sample standard deviation, whose sum of
		/// squares is divided by size - 1. For X values 1 and 3 the mean is 2 and the deviation √2,
		/// giving about -0.707 and 0.707. T and StrokeID are kept.
		/// </summary>
		public static Point[] ZNormalize(Point[] points){
			var normalized = new Point[points.Length];
			var size = points.Length;
			var avg = Centroid(points);
			var std = new Point (0,0,0);
			for (var i = 0; i < size; i++){
				var x = points [i] - avg;
				std += new Point (x.X*x.X, x.Y*x.Y, x.Z*x.Z);
			}
			std = new Point (Math.Sqrt (std.X / (size - 1)), Math.Sqrt (std.Y / (size - 1)), Math.Sqrt (std.Z / (size - 1)));
			for (var i = 0; i < size; i++) {
				normalized [i] = new Point ((points [i].X - avg.X) / std.X, (points [i].Y - avg.Y) / std.Y, (points [i].Z - avg.Z) / std.Z, points[i].T, points [i].StrokeID);
			}
			return normalized;
		}
	}
}
