/*
 * NUnit tests pin down what the Measurements distance helpers should return, between two 3D points
 * and between a 2D point and a line segment, each against a hand-worked value.
 */
using NUnit.Framework;
using System;

namespace Geometry.NUnit
{

	[TestFixture]
	public class Test_Distances
	{

		[Test]
		public void EuclideanDistance_1()
		{


			Point a = new Point ( 3, 1, 8 );
			Point b = new Point ( 4, 5, 12 );


			// The differences are (1,4,4), so the squared distance is 1+16+16 = 33 and the
			// distance is its root; only the squared form is compared exactly.
			Assert.AreEqual ( Math.Sqrt ( 33 ),  Geometry.Measurements.EuclideanDistance(a,b), 0.001 );
			Assert.AreEqual ( 33, Geometry.Measurements.SqrEuclideanDistance(a,b) );
		}
		
		
		[Test]
		public void EuclideanDistance_2()
		{

			
			Point a = new Point ( 3, 1, 5 );
			Point b = new Point ( 3, 1, 5  );

			
			Assert.AreEqual ( 0, Geometry.Measurements.EuclideanDistance(a,b) );
			Assert.AreEqual ( 0, Geometry.Measurements.SqrEuclideanDistance(a,b) );
		}


		[Test]
		public void EuclideanDistance_3()
		{


			Point a = new Point ( 10, 30, 50 );
			Point b = new Point ( 20, 40, 60  );
			

			// Each axis differs by 10, giving 3·100 = 300 squared and 10·√3 unsquared.
			Assert.AreEqual ( 10*Math.Sqrt ( 3 ), Geometry.Measurements.EuclideanDistance(a,b), 0.0000000001 );
			Assert.AreEqual ( 300, Geometry.Measurements.SqrEuclideanDistance(a,b) );
		}



		[Test]
		public void EuclideanDistance_PointLine()
		{
			
			LineSegment a;
			Point b;

			//Horizontal line
			a  = new LineSegment(new Point(3,1),new Point(6,1));
			b  = new Point ( 3, 3 );

			// The segment runs along y = 1 from x = 3 to 6, so a point above it is its height
			// away, and points on it, both ends included, give 0.
			Assert.AreEqual ( 2, Measurements.EuclideanDistance ( b , a ) );

			b  = new Point ( 4, 5 );
			Assert.AreEqual ( 4, Measurements.EuclideanDistance ( b , a ) );

			b  = new Point ( 3, 1 );
			Assert.AreEqual ( 0, Measurements.EuclideanDistance ( b , a ) );

			b  = new Point ( 6, 1 );
			Assert.AreEqual ( 0, Measurements.EuclideanDistance ( b , a ) );

			b = new Point ( 4, 1 );
			Assert.AreEqual ( 0, Measurements.EuclideanDistance ( b , a ) );
			
			
			
			//Oblique line
			a = new LineSegment(new Point(3,1),new Point(6,4));
			b = new Point ( 3, 4 );
			// The segment lies on y = x − 2 and (3,4) projects inside it, so the distance is |3 −
			// 4 − 2|/√2 = 3/√2, whose square is 4.5.
			Assert.AreEqual ( Math.Sqrt(4.5), Measurements.EuclideanDistance ( b , a ), 0.001 );


			a = new LineSegment(new Point(0,0),new Point(1,0));
			b = new Point(0.5,10);
			// (0.5,10) projects inside this unit segment on the x axis, so the distance is its
			// height, 10.
			Assert.AreEqual ( 10, Measurements.EuclideanDistance ( b , a ) );


			// The point's projection falls past the end of this very short segment, so the
			// distance is to that end, a little over its height of 10.
			a = new LineSegment(new Point(0,0),new Point(0.001f,0));
			b = new Point(0.5,10);
			Assert.AreEqual ( Math.Sqrt(0.499*0.499+100), Measurements.EuclideanDistance ( b , a ), 0.001 );

		}

    }
}
