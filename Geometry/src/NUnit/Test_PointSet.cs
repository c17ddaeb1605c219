/*
 * NUnit tests fix the behaviour of the PointSet helpers over Point arrays: centroid, per-axis
 * minimum and maximum, path length, subsets, translation, rotation, mirroring, resampling, scaling
 * and z-normalization. Inputs come from simple linear formulas in the index, so each expected
 * value can be worked by hand. The transform tests also re-read the input array afterwards,
 * expecting the helpers to return new points and leave their argument as it was. Centroid, Min and
 * Max report T and StrokeID as 0, while the rotation, mirror and scale tests expect both carried
 * over unchanged.
 */
using NUnit.Framework;
using System;

namespace Geometry.NUnit
{

	[TestFixture]
	public class Test_PointSet
	{

		[Test]
		public void Centroid_1()
		{


			Point[] set = new Point[10];

			// Indices 0..9 average 4.5, so X, Y and Z average 4.5, 9 and 13.5; the fourth and
			// fifth arguments vary, yet the centroid must report T and StrokeID as 0.
			for ( int i = 0; i < 10; i++ ) set[i] = new Point(i,2*i,3*i,10*(i+1),i+1);

			Point ct = PointSet.Centroid ( set );

			Assert.AreEqual ( 4.5, ct.X );
			Assert.AreEqual ( 9, ct.Y );
			Assert.AreEqual ( 13.5, ct.Z );
			Assert.AreEqual ( 0, ct.T );
			Assert.AreEqual ( 0, ct.StrokeID );

		}


		[Test]
		public void Centroid_2()
		{

			// With one point the centroid is that point's X, Y and Z, still with T and StrokeID
			// zeroed.
			Point ct = PointSet.Centroid ( new Point[] {new Point(10,20,30,1000,1)} );
			
			Assert.AreEqual ( 10, ct.X);
			Assert.AreEqual ( 20, ct.Y );
			Assert.AreEqual ( 30, ct.Z );
			Assert.AreEqual ( 0, ct.T );
			Assert.AreEqual ( 0, ct.StrokeID );
		}


		[Test]
		public void Centroid_3()
		{

			
			Point[] set = new Point[50];

			// The mean index over 50 points is 24.5, so X = 3·24.5 = 73.5, Y = 4·24.5 + 2 = 100
			// and Z = 5·24.5 − 7 = 115.5.
			for ( int i = 0; i < set.Length; i++ ) set[i] = new Point(3*i,4*i+2,5*i-7,10*(i+1));

			Point ct = PointSet.Centroid ( set );

			Assert.AreEqual ( 73.5, ct.X );
			Assert.AreEqual ( 100, ct.Y );
			Assert.AreEqual ( 115.5, ct.Z );
			Assert.AreEqual ( 0, ct.T );
			Assert.AreEqual ( 0, ct.StrokeID );

		}



		[Test]
		public void Centroid_4()
		{


			Point[] set = new Point[100];

			// A mean index of 49.5 gives 99, −148.5 and 198; negative coordinates average like any
			// other.
			for ( int i = 0; i < 100; i++ ) set[i] = new Point(2*i,-3*i,4*i,10*(i+1),i+1);

			Point ct = PointSet.Centroid ( set );

			Assert.AreEqual ( 99, ct.X );
			Assert.AreEqual ( -148.5, ct.Y );
			Assert.AreEqual ( 198, ct.Z );
			Assert.AreEqual ( 0, ct.T );
			Assert.AreEqual ( 0, ct.StrokeID );

		}


		[Test]
		public void Centroid_5()
		{

			// A null array is expected to give the all-zero point rather than throw.
			Point ct = PointSet.Centroid ( null );

			Assert.AreEqual ( 0, ct.X );
			Assert.AreEqual ( 0, ct.Y );
			Assert.AreEqual ( 0, ct.Z );
			Assert.AreEqual ( 0, ct.T );
			Assert.AreEqual ( 0, ct.StrokeID );

		}


		[Test]
		public void Centroid_6()
		{

			// An empty array also gives the all-zero point.
			Point ct = PointSet.Centroid ( new Point[0] );

			Assert.AreEqual ( 0, ct.X );
			Assert.AreEqual ( 0, ct.Y );
			Assert.AreEqual ( 0, ct.Z );
			Assert.AreEqual ( 0, ct.T );
			Assert.AreEqual ( 0, ct.StrokeID );

		}




		[Test]
		public void MinMax_1()
		{


			Point[] set = new Point[10];

			// T runs from 1000 down to 991 and StrokeID from 5 to 14, yet Min and Max must both
			// report them as 0; only X, Y and Z are taken per axis, here from the first and last
			// points.
			for ( int i = 0; i < 10; i++ ) set[i] = new Point(i,2*i,3*i,1000-i,i+5);

			Point min = PointSet.Min( set );
			Assert.AreEqual ( 0, min.X );
			Assert.AreEqual ( 0, min.Y );
			Assert.AreEqual ( 0, min.Z );
			Assert.AreEqual ( 0, min.T );
			Assert.AreEqual ( 0, min.StrokeID );

			Point max = PointSet.Max ( set );
			Assert.AreEqual ( 9, max.X );
			Assert.AreEqual ( 18, max.Y );
			Assert.AreEqual ( 27, max.Z );
			Assert.AreEqual ( 0, max.T );
			Assert.AreEqual ( 0, max.StrokeID );

		}



		[Test]
		public void PathLength_1()
		{


			Point[] set = new Point[10];

			// Consecutive points differ by (1,2,3), so each step has length √(1+4+9) = √14, and
			// the nine steps sum to 9·√14.
			for ( int i = 0; i < 10; i++ ) set[i] = new Point(i,2*i,3*i);


			Assert.AreEqual ( 9*Math.Sqrt(14), PointSet.PathLength ( set ), 0.001 );


			// The range overload takes a start and end index: whenever end ≤ start it must return
			// 0, otherwise the j − i steps between them, e.g. i = 2, j = 5 gives 3·√14.
			for ( int i = 0; i < set.Length; i++ )
			{

				for ( int j = 0; j <= i; j++ )
				{

					Assert.AreEqual ( 0, PointSet.PathLength ( set, i, j ) );
				}

				for ( int j = i+1; j < set.Length; j++ )
				{

					Assert.AreEqual ( Math.Sqrt(14)*(j-i), PointSet.PathLength ( set, i, j ), 0.00001 );
				}
			}
			
		}


		[Test]
		public void PathLength_2()
		{


			Point[] set = new Point[0];

			// With no points there is no step to measure, so the length is 0.
			Assert.AreEqual ( 0, PointSet.PathLength ( set ) );


		}



		[Test]
		public void PathLength_3()
		{


			Point[] set = new Point[1];
			set[0] = new Point(10,20,30);

			// A single point has no step either.
			Assert.AreEqual ( 0, PointSet.PathLength ( set ) );


		}



		[Test]
		public void PathLength_4()
		{

			
			Point[] set = new Point[100];

			// Each step is (3,5,−1), of length √(9+25+1) = √35, over 99 steps.
			for ( int i = 0; i < 100; i++ ) set[i] = new Point(3*i,5*i,-i);


			Assert.AreEqual ( 99*Math.Sqrt(35), PointSet.PathLength ( set ), 0.001 );
			
		}

		
		[Test]
		public void PathLength_5()
		{
			
			
			Point[] set = new Point[100];
			
			// Same geometry as above, but each point gets its own fifth argument, the stroke id;
			// steps between points of different strokes must add nothing, so the total is 0.
			for ( int i = 0; i < 100; i++ ) set[i] = new Point(3*i,5*i,-i,1000+i,i);
			
			
			Assert.AreEqual ( 0, PointSet.PathLength ( set ) );
		}



		[Test]
		public void Subset ()
		{
			
			Point[] set = new Point[100];

			for ( int i = 0; i < 100; i++ ) set[i] = new Point(i,2*i,3*i);

			// Both bounds are inclusive: 0..99 returns all 100 points, whose X values sum to
			// 0+…+99 = 4950.
			Point[] sub = PointSet.Subset ( set, 0, 99 );

			Assert.AreEqual ( 100, sub.Length );
			double sumX = 0;
			for ( int i = 0; i < sub.Length; i++ ) sumX+= sub[i].X;
			Assert.AreEqual ( 4950, sumX );


			// Indices 50..55 give 6 points, with Y sum 2·(50+…+55) = 2·315 = 630.
			sub = PointSet.Subset ( set, 50, 55 );

			Assert.AreEqual ( 6, sub.Length );
			double sumY = 0;
			for ( int i = 0; i < sub.Length; i++ ) sumY+= sub[i].Y;
			Assert.AreEqual ( 630, sumY );


			// Equal bounds yield the single point at index 98, with Z = 3·98 = 294.
			sub = PointSet.Subset ( set, 98, 98 );

			Assert.AreEqual ( 1, sub.Length );
			double sumZ = 0;
			for ( int i = 0; i < sub.Length; i++ ) sumZ+= sub[i].Z;
			Assert.AreEqual ( 294, sumZ );
			
			
		}


		[Test]
		public void Translate()
		{

			Point[] set = new Point[100];

			for ( int i = 0; i < 100; i++ ) set[i] = new Point(i,2*i,3*i,10*i,1);

			Point t = PointSet.Centroid ( set );

			// Translating by the centroid is expected to subtract it from each point, so the new
			// set's centroid is the origin.
			Point[] translatedSet = PointSet.TranslateBy ( set, t );

			Point tt = PointSet.Centroid ( translatedSet );

			Assert.AreEqual ( 0, tt.X );
			Assert.AreEqual ( 0, tt.Y );
			Assert.AreEqual ( 0, tt.Z );
			Assert.AreEqual ( 0, tt.T );
			Assert.AreEqual ( 0, tt.StrokeID );



			// The original array must be untouched, so the translation is expected to build new
			// points rather than move the given ones.
			Assert.AreEqual ( 100, set.Length );
			for ( int i = 0; i < set.Length; i++ )
			{

				Assert.AreEqual ( i, set[i].X );
				Assert.AreEqual ( 2*i, set[i].Y );
				Assert.AreEqual ( 3*i, set[i].Z );
				Assert.AreEqual ( 10*i, set[i].T );
				Assert.AreEqual ( 1, set[i].StrokeID );
			}

		}


		[Test]
		public void Rotate()
		{
			
			Point[] set = new Point[100];
			
			for ( int i = 0; i < 100; i++ ) set[i] = new Point(i,2*i,3*i,10*i,1);
			
			PointSet.Centroid ( set );

			// A half-turn is expected to turn X and Y about the set's centroid (49.5, 99) and
			// leave Z alone, so (i, 2i) maps to (99 − i, 198 − 2i).
			Point[] rotatedSet = PointSet.RotateBy ( set, Math.PI);

			Assert.AreEqual ( 100, set.Length );
			for ( int i = 0; i < set.Length; i++ )
			{
				
				Assert.AreEqual ( i, set[i].X );
				Assert.AreEqual ( 2*i, set[i].Y );
				Assert.AreEqual ( 3*i, set[i].Z );
				Assert.AreEqual ( 10*i, set[i].T );
				Assert.AreEqual ( 1, set[i].StrokeID );
			}


			Assert.AreEqual ( 100, rotatedSet.Length );
			for ( int i = 0; i < rotatedSet.Length; i++ )
			{

				Assert.AreEqual (99-i, rotatedSet[i].X, 0.00001 );
				Assert.AreEqual (198-2*i, rotatedSet[i].Y, 0.00001 );
				Assert.AreEqual ( 3*i, rotatedSet[i].Z, 0.00001  );
				Assert.AreEqual ( 10*i, rotatedSet[i].T );
				Assert.AreEqual ( 1, rotatedSet[i].StrokeID );
			}


			// A second half-turn brings every point back to its starting coordinates, within
			// rounding.
			rotatedSet = PointSet.RotateBy ( rotatedSet, Math.PI);
			
			Assert.AreEqual ( 100, rotatedSet.Length );
			for ( int i = 0; i < rotatedSet.Length; i++ )
			{
				
				Assert.AreEqual (i, rotatedSet[i].X, 0.00001 );
				Assert.AreEqual (2*i, rotatedSet[i].Y, 0.00001 );
				Assert.AreEqual ( 3*i, rotatedSet[i].Z, 0.00001  );
				Assert.AreEqual ( 10*i, rotatedSet[i].T );
				Assert.AreEqual ( 1, rotatedSet[i].StrokeID );
			}

		}


		[Test]
		public void MirrorY()
		{
			
			Point[] set = new Point[100];
			
			for ( int i = 0; i < 100; i++ ) set[i] = new Point(i,2*i,3*i,10*i,1);
			
			PointSet.Centroid ( set );
			
			// Mirroring in Y is expected to reflect Y about the centroid's Y of 99, so 2i becomes
			// 198 − 2i while X and Z stay.
			Point[] mirroredSet = PointSet.MirrorY( set );
			
			Assert.AreEqual ( 100, set.Length );
			for ( int i = 0; i < set.Length; i++ )
			{
				
				Assert.AreEqual ( i, set[i].X );
				Assert.AreEqual ( 2*i, set[i].Y );
				Assert.AreEqual ( 3*i, set[i].Z );
				Assert.AreEqual ( 10*i, set[i].T );
				Assert.AreEqual ( 1, set[i].StrokeID );
			}


			
			Assert.AreEqual ( 100, mirroredSet.Length );
			for ( int i = 0; i < mirroredSet.Length; i++ )
			{
				
				Assert.AreEqual ( i, mirroredSet[i].X, 0.00001 );
				Assert.AreEqual ( 198-2*i, mirroredSet[i].Y, 0.00001 );
				Assert.AreEqual ( 3*i, mirroredSet[i].Z, 0.00001  );
				Assert.AreEqual ( 10*i, mirroredSet[i].T );
				Assert.AreEqual ( 1, mirroredSet[i].StrokeID );
			}


			// Reflecting twice restores the original Y.
			mirroredSet = PointSet.MirrorY ( mirroredSet );
			
			Assert.AreEqual ( 100, mirroredSet.Length );
			for ( int i = 0; i < mirroredSet.Length; i++ )
			{
				
				Assert.AreEqual (i, mirroredSet[i].X, 0.00001 );
				Assert.AreEqual (2*i, mirroredSet[i].Y, 0.00001 );
				Assert.AreEqual ( 3*i, mirroredSet[i].Z, 0.00001  );
				Assert.AreEqual ( 10*i, mirroredSet[i].T );
				Assert.AreEqual ( 1, mirroredSet[i].StrokeID );
			}

		}



		[Test]
		public void MirrorX()
		{
			
			Point[] set = new Point[100];
			
			for ( int i = 0; i < 100; i++ ) set[i] = new Point(i,2*i,3*i,10*i,1);
			
			PointSet.Centroid ( set );
			
			// Mirroring in X reflects X about the centroid's X of 49.5, so i becomes 99 − i.
			Point[] mirroredSet = PointSet.MirrorX( set );
			
			Assert.AreEqual ( 100, set.Length );
			for ( int i = 0; i < set.Length; i++ )
			{
				
				Assert.AreEqual ( i, set[i].X );
				Assert.AreEqual ( 2*i, set[i].Y );
				Assert.AreEqual ( 3*i, set[i].Z );
				Assert.AreEqual ( 10*i, set[i].T );
				Assert.AreEqual ( 1, set[i].StrokeID );
			}
			

			
			Assert.AreEqual ( 100, mirroredSet.Length );
			for ( int i = 0; i < mirroredSet.Length; i++ )
			{
				
				Assert.AreEqual ( 99-i, mirroredSet[i].X, 0.00001 );
				Assert.AreEqual ( 2*i, mirroredSet[i].Y, 0.00001 );
				Assert.AreEqual ( 3*i, mirroredSet[i].Z, 0.00001  );
				Assert.AreEqual ( 10*i, mirroredSet[i].T );
				Assert.AreEqual ( 1, mirroredSet[i].StrokeID );
			}
			
			
			mirroredSet = PointSet.MirrorX ( mirroredSet );
			
			Assert.AreEqual ( 100, mirroredSet.Length );
			for ( int i = 0; i < mirroredSet.Length; i++ )
			{
				
				Assert.AreEqual ( i, mirroredSet[i].X, 0.00001 );
				Assert.AreEqual (2*i, mirroredSet[i].Y, 0.00001 );
				Assert.AreEqual ( 3*i, mirroredSet[i].Z, 0.00001  );
				Assert.AreEqual ( 10*i, mirroredSet[i].T );
				Assert.AreEqual ( 1, mirroredSet[i].StrokeID );
			}
			
		}



		[Test]
		public void Resample ()
		{

			Point[] set = new Point[100];
			
			for ( int i = 0; i < 100; i++ ) set[i] = new Point(i,2*i,3*i,10*i,1);

			// Sample counts 1, 6, 11, … 996 cover both far fewer and far more samples than the 100
			// inputs; each result must have exactly the requested length, and T must never
			// decrease along it.
			for ( int i = 1; i  <= 1000; i+=5 )
			{
				Point[] resampled = PointSet.Resample ( set, i,false );

				//Check
				Assert.AreEqual ( i, resampled.Length );


				//Check if timestamps are not messed up during resampling
				for ( int j = 1; j < resampled.Length; j++ ) Assert.LessOrEqual ( resampled[j-1].T, resampled[j].T );
			}

			// A repeated point has neither length nor time to share out, so every sample is that point.
			Point[] still = { new Point(1,2,3,5,1), new Point(1,2,3,5,1) };
			foreach ( Point p in PointSet.Resample ( still, 5 ) ) Assert.AreEqual ( 2, p.Y );
			foreach ( Point p in PointSet.Resample ( still, 5, true ) ) Assert.AreEqual ( 2, p.Y );

			// Over time, the pen-up gap between two strokes holds no samples: every slot is filled.
			Point[] strokes = { new Point(0,0,0,0,1), new Point(4,0,0,4,1), new Point(10,0,0,100,2), new Point(14,0,0,104,2) };
			// Active time is 4 + 4 = 8 units, so five samples fall every 2 units: 0, 2 and 4 in
			// the first stroke, then 6 and 8 map to times 102 and 104 in the second, at X = 12 and
			// 14.
			Point[] timed = PointSet.Resample ( strokes, 5, true );
			Assert.AreEqual ( new double[] { 0, 2, 4, 12, 14 }, Array.ConvertAll ( timed, p => p.X ) );



			// Resampling, in every call above, must leave the input points as they were.
			Assert.AreEqual ( 100, set.Length );
			for ( int i = 0; i < set.Length; i++ )
			{
				
				Assert.AreEqual ( i, set[i].X );
				Assert.AreEqual ( 2*i, set[i].Y );
				Assert.AreEqual ( 3*i, set[i].Z );
				Assert.AreEqual ( 10*i, set[i].T );
				Assert.AreEqual ( 1, set[i].StrokeID );
			}

		}



		[Test]
		public void Scale()
		{
			
			Point[] set = new Point[100];
			
			for ( int i = 0; i < 100; i++ ) set[i] = new Point(i,2*i,3*i,10*i,1);

			// Scale is expected to fit X, Y and Z into [0, 1] and copy T and StrokeID from the
			// matching input point.
			Point[] scaled = PointSet.Scale ( set );

			Assert.AreEqual ( 100, scaled.Length );
			for ( int i = 0; i < scaled.Length; i++ )
			{
				Assert.LessOrEqual ( scaled[i].X, 1 );
				Assert.LessOrEqual ( scaled[i].Y, 1 );
				Assert.LessOrEqual ( scaled[i].Z, 1 );
				Assert.GreaterOrEqual ( scaled[i].X, 0 );
				Assert.GreaterOrEqual ( scaled[i].Y, 0 );
				Assert.GreaterOrEqual ( scaled[i].Z, 0 );
				Assert.AreEqual ( set[i].T, scaled[i].T );
				Assert.AreEqual ( set[i].StrokeID, scaled[i].StrokeID );
			}



			Assert.AreEqual ( 100, set.Length );
			for ( int i = 0; i < set.Length; i++ )
			{
				
				Assert.AreEqual ( i, set[i].X );
				Assert.AreEqual ( 2*i, set[i].Y );
				Assert.AreEqual ( 3*i, set[i].Z );
				Assert.AreEqual ( 10*i, set[i].T );
				Assert.AreEqual ( 1, set[i].StrokeID );
			}
			
		}



		[Test]
		public  void ZNormalize()
		{

			// For each size, ZNormalize is expected to give X, Y and Z each a mean of 0 and a
			// sample standard deviation of 1, with T untouched and the input left as built.
			for ( int count = 10; count <= 100; count+=10 )
			{

				//Create
				Point[] set = new Point[count];
				for ( int i = 0; i < count; i++ ) set[i] = new Point(i,2*i,3*i,1000+4*i);

				//ZTransform
				Point[] znSet = PointSet.ZNormalize ( set );


				//Check 1
				Assert.AreEqual ( count, znSet.Length );

				//Check 2
				Point centroid = PointSet.Centroid ( znSet );
				Assert.AreEqual ( 0, centroid.X, 0.00001 );
				Assert.AreEqual ( 0, centroid.Y, 0.00001 );
				Assert.AreEqual ( 0, centroid.Z, 0.00001 );

				//Check 3
				double sigmaX = 0, sigmaY = 0, sigmaZ = 0;
				for ( int i = 0; i < count; i++ )
				{
					sigmaX += znSet[i].X*znSet[i].X;
					sigmaY += znSet[i].Y*znSet[i].Y;
					sigmaZ += znSet[i].Z*znSet[i].Z;

					Assert.AreEqual ( 1000+4*i, znSet[i].T );
				}
				// The n − 1 divisor checks the sample standard deviation; the centroid is already
				// 0, so each sum of squares is the variance numerator.
				Assert.AreEqual ( 1, Math.Sqrt( sigmaX/(count-1) ), 0.00001 );
				Assert.AreEqual ( 1, Math.Sqrt( sigmaY/(count-1) ), 0.00001 );
				Assert.AreEqual ( 1, Math.Sqrt( sigmaZ/(count-1) ), 0.00001 );



				//Check integrity
				Assert.AreEqual ( count, set.Length );
				for ( int i = 0; i < count; i++ )
				{
					Assert.AreEqual ( i, set[i].X );
					Assert.AreEqual ( 2*i, set[i].Y );
					Assert.AreEqual ( 3*i, set[i].Z );
					Assert.AreEqual ( 1000+4*i, set[i].T );
				}
			}
			
		}

    }
}
