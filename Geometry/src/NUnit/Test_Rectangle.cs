/*
 * NUnit tests check Rectangle, a box given by two corner points: that it keeps its own copies of
 * the corners, and that its extents, perimeter, aspect ratio, area, volume and diagonals match
 * hand-worked values.
 */
using NUnit.Framework;
using System;

namespace Geometry.NUnit
{

	[TestFixture]
	public class Test_Rectangle
	{

		[Test]
		public void  Constructor_1 ()
		{


			//Two planes
			Point tl = new Point(10,20,30);
			Point br = new Point(100,200,300);

			Rectangle r = new Rectangle ( tl, br );

			Assert.AreEqual ( 10, r.TopLeft.X );
			Assert.AreEqual ( 20, r.TopLeft.Y );
			Assert.AreEqual ( 30, r.TopLeft.Z );
			Assert.AreEqual ( 100, r.BottomRight.X );
			Assert.AreEqual ( 200, r.BottomRight.Y );
			Assert.AreEqual ( 300, r.BottomRight.Z );


			//Detach
			tl.X = 100;
			br.Z = 3000;

			// Though both source points were changed just above, the rectangle still reports its
			// first values, so the constructor is expected to copy the corners rather than keep
			// the references.
			Assert.AreEqual ( 10, r.TopLeft.X );
			Assert.AreEqual ( 20, r.TopLeft.Y );
			Assert.AreEqual ( 30, r.TopLeft.Z );
			Assert.AreEqual ( 100, r.BottomRight.X );
			Assert.AreEqual ( 200, r.BottomRight.Y );
			Assert.AreEqual ( 300, r.BottomRight.Z );
		}



		[Test]
		public void Dimensions_1()
		{

			Rectangle r = new Rectangle ( new Point(10,20,30), new Point(1000,200,300) );

			// Each extent is a corner difference: 1000 − 10, 200 − 20 and 300 − 30; the perimeter
			// is 2·(990 + 180) = 2340 and the aspect ratio 990/180 = 5.5.
			Assert.AreEqual ( 990, r.Width );
			Assert.AreEqual ( 180, r.Height );
			Assert.AreEqual ( 270, r.Depth );

			Assert.AreEqual ( 2340, r.Perimeter2D );
			Assert.AreEqual ( 5.5, r.AspectRatio2D );
		}


		[Test]
		public void Area_1()
		{
			
			Rectangle r = new Rectangle ( new Point(10,20,30), new Point(1000,200,300) );
			
			// Area uses only width and height, 990·180, ignoring depth.
			Assert.AreEqual ( 178200, r.Area );


		}



		[Test]
		public void Area_2()
		{
			
			Rectangle r = new Rectangle ( new Point(10,20), new Point(100, 201) );

			// The width is 90 and the height 181, so the area is 90·181 = 16290.
			Assert.AreEqual ( 16290, r.Area );
			
			
		}



		[Test]
		public void Volume_1()
		{
			
			Rectangle r = new Rectangle ( new Point(10,20,30), new Point(1000,200,300) );
			
			// 990·180·270 = 48114000.
			Assert.AreEqual ( 48114000, r.Volume );
			
			
		}



		[Test]
		public void Volume_2()
		{
			
			Rectangle r = new Rectangle ( new Point(10,20), new Point(100, 201) );


			// Corners built from two coordinates have no depth, so the volume is 0.
			Assert.AreEqual ( 0, r.Volume );
			
			
		}



		[Test]
		public void Diagonal2D()
		{

			Rectangle r = new Rectangle ( new Point(10,20), new Point(100, 201) );
			
			// 90² + 181² = 8100 + 32761 = 40861.
			Assert.AreEqual ( Math.Sqrt(40861), r.Diagonal2D );


		}




		[Test]
		public void Diagonal3D_1()
		{
			
			Rectangle r = new Rectangle ( new Point(10,20, 30), new Point(100, 200,300) );
			
			// 90² + 180² + 270² = 8100 + 32400 + 72900 = 113400.
			Assert.AreEqual ( Math.Sqrt(113400), r.Diagonal3D );
			
			
		}



		[Test]
		public void Diagonal3D_2()
		{
			
			Rectangle r = new Rectangle ( new Point(10,20), new Point(100,200) );
			
			// With zero depth the 3D diagonal reduces to the 2D one.
			Assert.AreEqual ( r.Diagonal2D, r.Diagonal3D );
		}
	}

}
