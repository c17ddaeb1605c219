/*
 * Axis-aligned box given by two corners that are copied at construction. Every measurement uses
 * absolute coordinate differences, so corner order does not matter: corners (4,1) and (1,3) give
 * Width 3, Height 2, Area 6, Perimeter2D 10. Area, Perimeter2D and Diagonal2D use X and Y only,
 * while Volume and Diagonal3D include Z.
 */
namespace Geometry
{
	public class Rectangle
	{
		public Point TopLeft = Point.Zero;
		public Point BottomRight = Point.Zero;

		public Rectangle()
		{
			TopLeft = new Point();
			BottomRight = new Point();
		}

		public Rectangle(Point topLeft, Point bottomRight)
		{
			TopLeft = new Point(topLeft);
			BottomRight = new Point(bottomRight);
		}

		public double Width
		{
			get {
				return System.Math.Abs(BottomRight.X - TopLeft.X);
			}
		}

		public double Height
		{
			get {
				return System.Math.Abs(BottomRight.Y - TopLeft.Y);
			}
		}

		public double Depth
		{
			get
			{
				return System.Math.Abs(BottomRight.Z - TopLeft.Z);
			}
		}

		public double Area {
			get {
				return Width * Height;
			}
		}

		public double Perimeter2D {
			get {
				return 2 * (Width + Height);
			}
		}

		public double Volume
		{
			get {
				return Area * Depth;
			}
		}

		public double Diagonal2D
		{
			get {
				return System.Math.Sqrt(Width * Width + Height * Height);
			}
		}

		public double Diagonal3D
		{
			get {
				return System.Math.Sqrt(Width * Width + Height * Height + Depth * Depth);
			}
		}

		/// <summary>
		/// Uses double division: a zero Height gives positive infinity, or NaN when Width is zero
		/// too.
		/// </summary>
		public double AspectRatio2D {
			get {
				return Width/Height;
			}
		}

		public override string ToString()
		{
			return string.Format("TopLeft: {0} BottomRight: {1}", TopLeft.ToString(), BottomRight.ToString());
		}
	}
}
