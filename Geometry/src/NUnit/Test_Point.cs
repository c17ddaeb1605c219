/*
 * Tests pin down how `Point` must behave: its constructors, the `Zero` value, the copy
 * constructor, `Norm`, the arithmetic operators and `Max`/`Min`. Constructors that take fewer
 * arguments set the missing coordinates and `StrokeID` to zero. `Features` always starts empty and
 * is filled only through `Add` or a collection initializer. Every operator and `Max`/`Min` works
 * on X, Y and Z only. Each of them copies T and `StrokeID` from the left or first operand, and
 * returns a point with no features. Each test builds its own points, so no state is shared between
 * tests.
 */
using System;
using Geometry;
using Geometry.NUnit;
using NUnit.Framework;


namespace Geometry.NUnit
{
    [TestFixture]
    public class Test_Point
    {
        /// <summary>
        /// The parameterless constructor must give all-zero coordinates and an empty `Features`.
        /// Reading `Features.Count` also requires that `Features` is created rather than left null.
        /// </summary>
        [Test]
        public void Constructor_Empty()
        {
            //Actual-Object for Comparison
            Point point = new Point();
            
            //test X, Y, Z, T properties
            Assert.AreEqual(0, point.X);
            Assert.AreEqual(0, point.Y);
            Assert.AreEqual(0, point.Z);
            Assert.AreEqual(0, point.T);

            //test StrokeID
            Assert.AreEqual(0, point.StrokeID);

            //test Features
            Assert.AreEqual(0, point.Features.Count);
        }

        /// <summary>
        /// With two arguments only X and Y are set. The value 20.5 checks that Y keeps its
        /// fractional part rather than being truncated.
        /// </summary>
        [Test]
        public void Constructor_XY()
        {
            //Actual-Object for Comparison
            Point point = new Point(10, 20.5);

            //test X, Y, Z, T properties
            Assert.AreEqual(10, point.X);
            Assert.AreEqual(20.5, point.Y);
            Assert.AreEqual(0, point.Z);
            Assert.AreEqual(0, point.T);

            //test StrokeID
            Assert.AreEqual(0, point.StrokeID);

            //test Features
            Assert.AreEqual(0, point.Features.Count);
        }

        [Test]
        public void Constructor_XYZ()
        {
            //Actual-Object for Comparison
            Point point = new Point(10, 20, 30);

            //test X, Y, Z, T properties
            Assert.AreEqual(10, point.X);
            Assert.AreEqual(20, point.Y);
            Assert.AreEqual(30, point.Z);
            Assert.AreEqual(0, point.T);

            //test StrokeID
            Assert.AreEqual(0, point.StrokeID);

            //test Features
            Assert.AreEqual(0, point.Features.Count);

        }

        /// <summary>
        /// The fourth argument is T, which is checked with a value (15000) far outside the
        /// coordinate range so it can't be confused with X, Y or Z.
        /// </summary>
        [Test]
        public void Constructor_XYZT()
        {
            //Actual-Object for Comparison
            Point point = new Point(10, 20, 30, 15000);

            //test X, Y, Z, T properties
            Assert.AreEqual(10, point.X);
            Assert.AreEqual(20, point.Y);
            Assert.AreEqual(30, point.Z);
            Assert.AreEqual(15000, point.T);

            //test StrokeID
            Assert.AreEqual(0, point.StrokeID);

            //test Features
            Assert.AreEqual(0, point.Features.Count);

        }

        /// <summary>
        /// The fifth argument sets `StrokeID`; `Features` still starts empty.
        /// </summary>
        [Test]
        public void Constructor_XYZTStrokeId()
        {
            //Actual-Object for Comparison
            Point point = new Point(10, 20, 30, 15000, 5);

            //test X, Y, Z, T properties
            Assert.AreEqual(10, point.X);
            Assert.AreEqual(20, point.Y);
            Assert.AreEqual(30, point.Z);
            Assert.AreEqual(15000, point.T);

            //test StrokeID
            Assert.AreEqual(5, point.StrokeID);

            //test Features
            Assert.AreEqual(0, point.Features.Count);

        }

        [Test]
        public void Constructor_XYZTStrokeIdFeatures()
        {
            //Actual-Object for Comparison
            Point point = new Point(10, 20, 30, 15000, 5);
            // No constructor accepts features, so they are added afterwards under string keys with
            // double values.
            point.Features.Add("alpha", 0.05);
            point.Features.Add("beta", -0.38);
            point.Features.Add("gamma", 3.45);

            //test X, Y, Z, T properties
            Assert.AreEqual(10, point.X);
            Assert.AreEqual(20, point.Y);
            Assert.AreEqual(30, point.Z);
            Assert.AreEqual(15000, point.T);

            //test StrokeID
            Assert.AreEqual(5, point.StrokeID);

            //test Features
            Assert.AreEqual(3, point.Features.Count);
            // Exact equality on doubles is fine here because the stored values are read back
            // unchanged, with no arithmetic in between.
            Assert.AreEqual(0.05, point.Features["alpha"]);
            Assert.AreEqual(-0.38, point.Features["beta"]);
            Assert.AreEqual(3.45, point.Features["gamma"]);
        }


        /// <summary>
        /// The copy constructor must produce a point that is independent of its source, including
        /// its own `Features` collection.
        /// </summary>
        [Test]
        public void Constructor_Point()
        {
            //Actual-Object for Comparison
            Point _p = new Point(10, 20, 30, 15000, 5)
            {
                Features = { { "alpha", 0.05 }, { "beta", -0.38 }, { "gamma", 3.45 } }
            };
            // Copies `_p`, which was built with a collection initializer that adds three features
            // to the `Features` created by the constructor.
            Point point = new Point(_p);

            //test X, Y, Z, T properties
            Assert.AreEqual(10, point.X);
            Assert.AreEqual(20, point.Y);
            Assert.AreEqual(30, point.Z);
            Assert.AreEqual(15000, point.T);

            //test StrokeID
            Assert.AreEqual(5, point.StrokeID);

            //test Features
            Assert.AreEqual(3, point.Features.Count);
            Assert.AreEqual(0.05, point.Features["alpha"]);
            Assert.AreEqual(-0.38, point.Features["beta"]);
            Assert.AreEqual(3.45, point.Features["gamma"]);

            //Deep Copy (nicht Reference Copy) überprüfen!
            //Beispiel mit X-Wert und Features
            _p.X = 1000;
            // Changes the source after copying: an existing feature is overwritten and a new one
            // is added. The copy must keep X = 10, three features and alpha = 0.05, so the two
            // points must not share a features dictionary.
            _p.Features["alpha"] = 10.07;
            _p.Features.Add("size", 104.5);

            //test X
            Assert.AreEqual(10, point.X);

            //test Features
            //Collection Count
            Assert.AreEqual(3, point.Features.Count);
            //Inside of the Collection
            Assert.AreEqual(0.05, point.Features["alpha"]);

        }

        [Test]
        public void Constructor_Zero_1()
        {
            // `Point.Zero` must read like a freshly constructed empty point.
            Point point = Point.Zero;

            //test X, Y, Z, T properties
            Assert.AreEqual(0, point.X);
            Assert.AreEqual(0, point.Y);
            Assert.AreEqual(0, point.Z);
            Assert.AreEqual(0, point.T);

            //test StrokeID
            Assert.AreEqual(0, point.StrokeID);

            //test Features
            Assert.AreEqual(0, point.Features.Count);
        }


        [Test]
        public void Constructor_Zero_2()
        {
            Point pSingle = Point.Zero;
            // Setting Y on the point taken from `Zero` must not affect the next read of
            // `Point.Zero`, which is checked below.
            pSingle.Y = 15;

            //test X, Y, Z, T properties
            Assert.AreEqual(0, pSingle.X);
            Assert.AreEqual(15, pSingle.Y);
            Assert.AreEqual(0, pSingle.Z);
            Assert.AreEqual(0, pSingle.T);

            //test StrokeID
            Assert.AreEqual(0, pSingle.StrokeID);

            //test Features
            Assert.AreEqual(0, pSingle.Features.Count);


            // Reading `Zero` again must still give Y = 0. This holds only if `Zero` hands out a
            // new instance on each read instead of one shared object.
            Point point = Point.Zero;

            //test X, Y, Z, T properties
            Assert.AreEqual(0, point.X);
            Assert.AreEqual(0, point.Y);
            Assert.AreEqual(0, point.Z);
            Assert.AreEqual(0, point.T);

            //test StrokeID
            Assert.AreEqual(0, point.StrokeID);

            //test Features
            Assert.AreEqual(0, point.Features.Count);

        }


        [Test]
        public void Constructor_Zero_3()
        {
            Point point = Point.Zero;

            //test X, Y, Z, T properties
            Assert.AreEqual(0, point.X);
            Assert.AreEqual(0, point.Y);
            Assert.AreEqual(0, point.Z);
            Assert.AreEqual(0, point.T);

            //test StrokeID
            Assert.AreEqual(0, point.StrokeID);

            //test Features
            Assert.AreEqual(0, point.Features.Count);


            // These writes go straight through `Point.Zero`. If it returned a shared instance,
            // `newPoint` would see X = 5, `StrokeID` = 5 and one feature.
            Point.Zero.X = 5;
            Point.Zero.StrokeID = 5;
            Point.Zero.Features.Add("alpha", 0.05);

            Point newPoint = Point.Zero;

            //test X, Y, Z, T properties
            Assert.AreEqual(0, newPoint.X);
            //... Y, Z, T eigentlich unnötig

            //test StrokeID
            Assert.AreEqual(0, newPoint.StrokeID);

            //test Features
            Assert.AreEqual(0, newPoint.Features.Count);
        }

        /// <summary>
        /// Uses a negative Y and an odd T to check that the property getters return the constructor
        /// arguments unchanged.
        /// </summary>
        [Test]
        public void Property_XYZTStrokeID()
        {
            Point point = new Point(40, -20, 30, 7383, 7);
            point.Features.Add("alpha", 0.05);
            point.Features.Add("beta", -0.38);
            point.Features.Add("gamma", 3.45);

            //test X, Y, Z, T properties
            Assert.AreEqual(40, point.X);
            Assert.AreEqual(-20, point.Y);
            Assert.AreEqual(30, point.Z);
            Assert.AreEqual(7383, point.T);

            //test StrokeID
            Assert.AreEqual(7, point.StrokeID);

            //test Features
            Assert.AreEqual(3, point.Features.Count);
            Assert.AreEqual(0.05, point.Features["alpha"]);
            Assert.AreEqual(-0.38, point.Features["beta"]);
            Assert.AreEqual(3.45, point.Features["gamma"]);
        }

        [Test]
        public void Property_Norm()
        {
            for (int i = 0; i < 100; i++)
            {
                Point point = new Point(i, 2*i, 3*i);
                // The norm of (i, 2i, 3i) is sqrt(1 + 4 + 9) · i, for example about 3.742 at i = 1
                // and 0 at i = 0. The 1e-5 tolerance absorbs rounding in the square root.
                Assert.AreEqual(Math.Sqrt(14) * i, point.Norm, 1e-5);
            }
        }


        [Test]
        public void Operator_Add_Points()
        {
            Point point1 = new Point(10, 20, 30, 1200, 3);
            for(int i = 0; i < 10; i++)
            {
                // Gives the points feature keys "0".."9" and "0".."19", so both points carry
                // features that the result must drop.
                point1.Features.Add(i.ToString(), i);
            }

            Point point2 = new Point(40, 40, 50, 1300, 7);
            for(int i = 0; i < 20; i++)
            {
                point2.Features.Add(i.ToString(), 2 * i);
            }
            // Confirms the inputs really hold features, so the empty result below shows that the
            // operator discards them.
            Assert.AreEqual(10, point1.Features.Count);
            Assert.AreEqual(20, point2.Features.Count);

            // Coordinates add up: 10+40=50, 20+40=60, 30+50=80. T (1200) and `StrokeID` (3) come
            // from the left operand only, and no features carry over.
            Point point = point1 + point2;
            Assert.AreEqual(50, point.X);
            Assert.AreEqual(60, point.Y);
            Assert.AreEqual(80, point.Z);
            Assert.AreEqual(1200, point.T);
            Assert.AreEqual(3, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);

            // With the operands swapped the coordinates are the same, but T becomes 1300 and
            // `StrokeID` 7. So `+` is symmetric only in X, Y and Z.
            point = point2 + point1;
            Assert.AreEqual(50, point.X);
            Assert.AreEqual(60, point.Y);
            Assert.AreEqual(80, point.Z);
            Assert.AreEqual(1300, point.T);
            Assert.AreEqual(7, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);
        }


        [Test]
        public void Operator_Subtract_Points()
        {
            Point point1 = new Point(10, 20, 30, 1200, 3);
            for (int i = 0; i < 10; i++)
            {
                point1.Features.Add(i.ToString(), i);
            }

            Point point2 = new Point(40, 40, 50, 1300, 7);
            for (int i = 0; i < 20; i++)
            {
                point2.Features.Add(i.ToString(), 2 * i);
            }
            Assert.AreEqual(10, point1.Features.Count);
            Assert.AreEqual(20, point2.Features.Count);

            // Subtraction goes left minus right: 10−40=−30, 20−40=−20, 30−50=−20. T and `StrokeID`
            // come from `point1`.
            Point point = point1 - point2;
            Assert.AreEqual(-30, point.X);
            Assert.AreEqual(-20, point.Y);
            Assert.AreEqual(-20, point.Z);
            Assert.AreEqual(1200, point.T);
            Assert.AreEqual(3, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);

            // Reversed, the signs flip to 30, 20, 20, and T/`StrokeID` now come from `point2`
            // (1300, 7).
            point = point2 - point1;
            Assert.AreEqual(30, point.X);
            Assert.AreEqual(20, point.Y);
            Assert.AreEqual(20, point.Z);
            Assert.AreEqual(1300, point.T);
            Assert.AreEqual(7, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);
        }


        [Test]
        public void Operator_Multiply_Scalar()
        {
            Point point1 = new Point(10, 20, 30, 11234, 5);
            for (int i = 0; i < 10; i++)
            {
                point1.Features.Add(i.ToString(), i);
            }
            // The scalar is on the left: 11·(10, 20, 30) = (110, 220, 330). T and `StrokeID` are
            // not scaled.
            Point point = 11 * point1;

            // The source point must keep its ten features; only the result is featureless.
            Assert.AreEqual(10, point1.Features.Count);

            Assert.AreEqual(110, point.X);
            Assert.AreEqual(220, point.Y);
            Assert.AreEqual(330, point.Z);
            Assert.AreEqual(11234, point.T);
            Assert.AreEqual(5, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);
        }


        [Test]
        public void Operator_Divide_Scalar()
        {
            Point point1 = new Point(10, 20, 30, 11234, 4);
            for (int i = 0; i < 10; i++)
            {
                point1.Features.Add(i.ToString(), i);
            }

            float value = 10;

            // Divides X, Y and Z by the float: 10/10=1, 20/10=2, 30/10=3. T stays 11234.
            Point point = point1 / value;

            Assert.AreEqual(10, point1.Features.Count);

            Assert.AreEqual(1, point.X);
            Assert.AreEqual(2, point.Y);
            Assert.AreEqual(3, point.Z);
            Assert.AreEqual(11234, point.T);
            Assert.AreEqual(4, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);

        }

        [Test]
        public void Operator_Divide_Scalar_DivideByZeroException()
        {
            Point point1 = new Point(10, 20, 30, 11234, 6);
            for (int i = 0; i < 10; i++)
            {
                point1.Features.Add(i.ToString(), i);
            }

            // 1e-6 is not exactly zero, yet the test requires `DivideByZeroException`. So the
            // operator must treat divisors of this size as zero rather than return huge
            // coordinates.
            float value = (float)1e-6;

            Assert.Throws<DivideByZeroException>(() =>
            {
                Point point = point1 / value;

                // Once the division throws, none of these assertions run; only the exception is
                // checked.
                Assert.AreEqual(10, point1.Features.Count);

                Assert.AreEqual(1, point.X);
                Assert.AreEqual(2, point.Y);
                Assert.AreEqual(3, point.Z);
                Assert.AreEqual(11234, point.T);
                Assert.AreEqual(6, point.StrokeID);
                Assert.AreEqual(0, point.Features.Count);
            });
        }


        [Test]
        public void Operator_Add_Scalar()
        {
            Point point1 = new Point(10, 20, 30, 11234, 7);
            for (int i = 0; i < 10; i++)
            {
                point1.Features.Add(i.ToString(), i);
            }

            // 23.3 cannot be held exactly as a float, so the results are compared with a 1e-3
            // tolerance instead of exactly.
            float value = (float)23.3;

            // The scalar is added to X, Y and Z only (10+23.3≈33.3 and so on); T keeps 11234.
            Point point = point1 + value;

            Assert.AreEqual(10, point1.Features.Count);

            Assert.AreEqual(33.3, point.X, 1e-3);
            Assert.AreEqual(43.3, point.Y, 1e-3);
            Assert.AreEqual(53.3, point.Z, 1e-3);
            Assert.AreEqual(11234, point.T);
            Assert.AreEqual(7, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);
        }


        [Test]
        public void Operator_Max_1()
        {
            Point point1 = new Point(80, 20, 30, 1000, 4);
            for (int i = 0; i < 10; i++)
            {
                point1.Features.Add(i.ToString(), i);
            }

            Point point2 = new Point(30, 40, 50, 2000, 2);
            for (int i = 0; i < 20; i++)
            {
                point2.Features.Add(i.ToString(), i);
            }

            Assert.AreEqual(10, point1.Features.Count);
            Assert.AreEqual(20, point2.Features.Count);

            // `Max` is taken per coordinate: max(80,30)=80, max(20,40)=40, max(30,50)=50. T (1000)
            // and `StrokeID` (4) come from the first argument.
            Point point = Point.Max(point1, point2);

            Assert.AreEqual(80, point.X);
            Assert.AreEqual(40, point.Y);
            Assert.AreEqual(50, point.Z);
            Assert.AreEqual(1000, point.T);
            Assert.AreEqual(4, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);

            // Swapping the arguments leaves the coordinates the same, but T and `StrokeID` switch
            // to `point2`'s values (2000, 2).
            point = Point.Max(point2, point1);

            Assert.AreEqual(80, point.X);
            Assert.AreEqual(40, point.Y);
            Assert.AreEqual(50, point.Z);
            Assert.AreEqual(2000, point.T);
            Assert.AreEqual(2, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);
        }


        [Test]
        public void Operator_Min_1()
        {
            Point point1 = new Point(80, 20, 30, 1000, 4);
            for (int i = 0; i < 10; i++)
            {
                point1.Features.Add(i.ToString(), i);
            }

            Point point2 = new Point(30, 40, 50, 2000, 2);
            for (int i = 0; i < 20; i++)
            {
                point2.Features.Add(i.ToString(), i);
            }

            Assert.AreEqual(10, point1.Features.Count);
            Assert.AreEqual(20, point2.Features.Count);

            // `Min` is taken per coordinate: min(80,30)=30, min(20,40)=20, min(30,50)=30. T and
            // `StrokeID` come from the first argument.
            Point point = Point.Min(point1, point2);

            Assert.AreEqual(30, point.X);
            Assert.AreEqual(20, point.Y);
            Assert.AreEqual(30, point.Z);
            Assert.AreEqual(1000, point.T);
            Assert.AreEqual(4, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);

            // Swapped again, so the coordinates are unchanged and the metadata comes from
            // `point2`.
            point = Point.Min(point2, point1);

            Assert.AreEqual(30, point.X);
            Assert.AreEqual(20, point.Y);
            Assert.AreEqual(30, point.Z);
            Assert.AreEqual(2000, point.T);
            Assert.AreEqual(2, point.StrokeID);
            Assert.AreEqual(0, point.Features.Count);
        }


        [Test]
        public void TestToString()
        {
            // Makes no assertion and passes unless formatting throws. The text only goes to the
            // console output.
            Console.WriteLine(new Point(10, 20, 30, 1010, 2));
        }
    }
}
