/*
 * Vector stores its components in a Point: the two-point constructor keeps b - a and the
 * single-point constructor copies its argument. Values returns that stored Point itself, not a
 * copy, so changing it changes the vector. Operators, products and Normalize all build new
 * vectors. Normalize divides by Length through the / operator, which throws DivideByZeroException
 * for lengths below 1e-5.
 */
namespace Geometry
{
	public class Vector
	{
		Point vector = Point.Zero;
		
		public Vector(Point a, Point b){
			vector = b - a;
		}

		public Vector(Point a){
			vector = new Point(a);
		}

		public Vector Clone(){
			return new Vector(vector);
		}

		/// <summary>
		/// Each unit vector is built afresh on every access.
		/// </summary>
		public static Vector OX_Unit_Vector{
			get{
				return new Vector(Point.Zero, new Point(1.0, 0.0, 0.0));
			}
		}

		public static Vector OY_Unit_Vector{
			get{
				return new Vector(Point.Zero, new Point(0.0, 1.0, 0.0));
			}
		}

		public static Vector OZ_Unit_Vector{
			get{
				return new Vector(Point.Zero, new Point(0.0, 0.0, 1.0));
			}
		}

		public double Length{
			get{
				return vector.Norm;
			}
		}

		public Point Values{
			get{
				return vector;
			}
		}

		public static Vector operator * (double scalar, Vector v){
			return new Vector(Point.Zero, scalar * v.Values);		
		}

		public static Vector operator + (Vector v1, Vector v2){
			return new Vector(v1.Values + v2.Values);	
		}

		public static Vector operator / (Vector v, double scalar){
			if (System.Math.Abs(scalar) < 1e-5) {
				throw new System.DivideByZeroException (
					string.Format("scalar is less than 10e-6 [{0}]", scalar) 
				);
			}
			return new Vector(v.Values / scalar);
		}

		public static double DotProduct(Vector v, Vector u) {
			return v.Values.X * u.Values.X + v.Values.Y * u.Values.Y + v.Values.Z * u.Values.Z;
		}

		/// <summary>
		/// Right-handed cross product: (1,0,0) × (0,1,0) gives (0,0,1);
		/// Measurements.TrigonometricOrder reads its sign.
		/// </summary>
		public static Vector CrossProduct(Vector v, Vector u){
			var a = v.Values;
			var b = u.Values;
			var x = a.Y * b.Z - a.Z * b.Y;
			var y = a.Z * b.X - a.X * b.Z;
			var z = a.X * b.Y - a.Y * b.X;
			return new Vector (Point.Zero, new Point (x, y, z));
		}

		public static Vector Normalize(Vector v) {
			return v / v.Length;
		}
	}
}
