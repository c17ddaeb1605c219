/*
 * Tests pin down how `Vector` must behave; it keeps its components as a `Point` in `Values`. The
 * one-point constructor copies that point. The two-point constructor stores end minus start. The
 * checks cover cloning, the unit-vector properties, length, the scalar and vector operators, dot
 * and cross products, and normalization. Each expected value is derived by hand from the
 * coordinates given.
 */
using System;
using Geometry;
using Geometry.NUnit;
using NUnit.Framework;


namespace Geometry.NUnit
{
    [TestFixture]
    public class Test_Vector
    {
        [Test]
        public void Constructor_OnePoint()
        {
            Point p = new Point(10, 20, 30);
            // A single point becomes the vector's components directly, with no start point
            // subtracted.
            Vector vector = new Vector(p);
            //Alles ist gut!
            Assert.AreEqual(10, vector.Values.X);
            Assert.AreEqual(20, vector.Values.Y);
            Assert.AreEqual(30, vector.Values.Z);

            //Überprüfung auf Kopie!
            p.X = 50;
            // `p.X` was set to 50 above, yet the vector still reports 10. So the constructor must
            // copy the point rather than keep a reference to it.
            Assert.AreEqual(10, vector.Values.X);
            Assert.AreEqual(20, vector.Values.Y);
            Assert.AreEqual(30, vector.Values.Z);
        }


        [Test]
        public void Constructor_TwoPoints()
        {
            Point p1 = new Point(100, 20, 30);
            Point p2 = new Point(50, 70, 90);
            // Components are second point minus first: (50−100, 70−20, 90−30) = (−50, 50, 60).
            Vector vector = new Vector(p1, p2);

            //Alles ist gut!
            Assert.AreEqual(-50, vector.Values.X);
            Assert.AreEqual(50, vector.Values.Y);
            Assert.AreEqual(60, vector.Values.Z);
               
        }


        [Test]
        public void Clone()
        {
            Vector vector = new Vector(new Point(10, 20, 30));
            Vector cloneVector = vector.Clone();
            //Alles ist gut!
            Assert.AreEqual(10, cloneVector.Values.X);
            Assert.AreEqual(20, cloneVector.Values.Y);
            Assert.AreEqual(30, cloneVector.Values.Z);

            //Überprüfung auf Kopie!
            vector.Values.X = -10;
            // Changing the original's `Values` must not reach the clone, so `Clone` must copy the
            // underlying point too.
            Assert.AreEqual(10, cloneVector.Values.X);
            Assert.AreEqual(20, cloneVector.Values.Y);
            Assert.AreEqual(30, cloneVector.Values.Z);
        }


        [Test]
        public void SpecialVectors()
        {
            // Each write goes to the object returned by one read. The next read must still show 1,
            // so the unit vectors are rebuilt on every access.
            Vector.OX_Unit_Vector.Values.X = 5;
            Assert.AreEqual(1, Vector.OX_Unit_Vector.Values.X);

            Vector.OY_Unit_Vector.Values.Y = 5;
            Assert.AreEqual(1, Vector.OY_Unit_Vector.Values.Y);

            Vector.OZ_Unit_Vector.Values.Z = 5;
            Assert.AreEqual(1, Vector.OZ_Unit_Vector.Values.Z);
        }


        [Test]
        public void Property_Length()
        {
            Vector vector = new Vector(new Point(10, 20, 30), new Point(50, 70, 90));
            // The difference is (40, 50, 60), whose squares sum to 1600+2500+3600 = 7700.
            Assert.AreEqual(Math.Sqrt(7700), vector.Length, 1e-3);

            vector = new Vector(new Point());
            // The zero vector must give exactly 0, with no tolerance.
            Assert.AreEqual(0, vector.Length);
        }


        [Test]
        public void Property_Values()
        {
            Vector vector = new Vector(new Point(10, 20, 30), new Point(50, 70, 90));
            Assert.AreEqual(40, vector.Values.X);
            Assert.AreEqual(50, vector.Values.Y);
            Assert.AreEqual(60, vector.Values.Z);
        }


        [Test]
        public void Operation_Multiply_Scalar()
        {
            Vector v = new Vector(new Point(10, 20, 30), new Point(50, 70, 90));
            // The difference (40, 50, 60) times 5 gives (200, 250, 300).
            Vector vector = 5 * v;

            Assert.AreEqual(200, vector.Values.X);
            Assert.AreEqual(250, vector.Values.Y);
            Assert.AreEqual(300, vector.Values.Z);
        }


        [Test]
        public void Operation_Add_Vector()
        {
            Vector v1 = new Vector(new Point(210, -20, 130), new Point(150, 270, -91));
            Vector v2 = new Vector(new Point(10, 20, 30), new Point(50, 70, 90));
            // v1 = (150−210, 270+20, −91−130) = (−60, 290, −221). Adding v2 = (40, 50, 60) gives
            // (−20, 340, −161).
            Vector vector = v1 + v2;

            Assert.AreEqual(-20, vector.Values.X);
            Assert.AreEqual(340, vector.Values.Y);
            Assert.AreEqual(-161, vector.Values.Z);
        }


        [Test]
        public void Operation_Divide_Scalar()
        {
            Vector v = new Vector(new Point(10, 20, 30), new Point(50, 70, 90));
            float value = 5;
            // (40, 50, 60) / 5 = (8, 10, 12).
            Vector vector = v / value;

            Assert.AreEqual(8, vector.Values.X);
            Assert.AreEqual(10, vector.Values.Y);
            Assert.AreEqual(12, vector.Values.Z);
        }

        [Test]
        public void Operation_Divide_Scalar_DivideByZeroException()
        {
            Vector v = new Vector(new Point(10, 20, 30), new Point(50, 70, 90));
            // As with `Point`, a divisor of 1e-6 must count as zero and throw.
            float value = (float)1e-6;
            Assert.Throws<DivideByZeroException>(() =>
            {
                Vector vector = v / value;
            });
        }

        [Test]
        public void Operation_DotProduct()
        {
            Vector v1 = new Vector(new Point(1, 2, 3), new Point(4, 1, 5));
            Vector v2 = new Vector(new Point(2, 3, 7), new Point(6, 5, -1));
            // v1 = (3, −1, 2) and v2 = (4, 2, −8), so the dot product is 12 − 2 − 16 = −6.
            Assert.AreEqual(-6, Vector.DotProduct(v1, v2));
            Assert.AreEqual(Vector.DotProduct(v1, v2), Vector.DotProduct(v2, v1));
        }

        [Test]
        public void Operation_CrossProduct()
        {
            Vector v1 = new Vector(new Point(1, 2, 3), new Point(4, 1, 5));
            Vector v2 = new Vector(new Point(2, 3, 7), new Point(6, 5, -1));
            Point answer = new Point(4, 32, 10);
            // (3,−1,2)×(4,2,−8) = (8−4, 8+24, 6+4) = (4, 32, 10). The comparison uses `ToString`,
            // so the formatted coordinates must match exactly.
            Assert.AreEqual(answer.ToString(), Vector.CrossProduct(v1, v2).Values.ToString());
            Assert.AreEqual(Vector.CrossProduct(v1, v2).Length,
                Vector.CrossProduct(v2, v1).Length);
            // Swapping the operands negates the cross product, which is checked by multiplying by
            // −1.0 and comparing the formatted text.
            Assert.AreEqual(Vector.CrossProduct(v1, v2).Values.ToString(),
                ((-1.0) * Vector.CrossProduct(v2, v1).Values).ToString());

            v1 = new Vector(new Point(10, -100, 87), new Point(9, 39, -2));
            v2 = new Vector(new Point(-3, 4, 55), new Point(99, 3, -4));
            Point anotherAnswer = new Point(-8290, -9137, -14177);
            // v1 = (−1, 139, −89) and v2 = (102, −1, −59) give (−8201−89, −9078−59, 1−14178) =
            // (−8290, −9137, −14177).
            Assert.AreEqual(anotherAnswer.ToString(),
                Vector.CrossProduct(v1, v2).Values.ToString());
        }

        [Test]
        public void Operation_Normalize()
        {
            Vector vector = Vector.Normalize(new Vector(new Point(7, 15, 20)));
            Assert.AreEqual(1, vector.Length, 1e-5);
            // 49 + 225 + 400 = 674, so each component is divided by sqrt(674).
            double length = Math.Sqrt(674);
            Assert.AreEqual(7.0 / length, vector.Values.X);
            Assert.AreEqual(15.0 / length, vector.Values.Y);
            Assert.AreEqual(20.0 / length, vector.Values.Z);

        }

        [Test]
        public void Operation_Normalize_DivideByZeroException()
        {
            // A zero vector has length 0, so normalizing it must throw rather than return NaN
            // components.
            Assert.Throws<DivideByZeroException>(() => Vector.Normalize(new Vector(new Point(0, 0, 0))));
        }

    }
}
