/*
 * Checks the orientation test Measurements.TrigonometricOrder on two vector pairs and on point
 * triples. Every expected result here matches the sign of a 2D cross product: counterclockwise or
 * collinear gives true, clockwise gives false. Each case asserts both argument orders or all three
 * rotations, so the symmetry of the test is pinned down.
 */
using NUnit.Framework;

namespace Geometry.NUnit
{
    [TestFixture]
    public class Test_TrigonometricOrder
    {

        [Test]
        public void TrigonometricOrder_Vectors()
        {
            // Fixed reference vector with direction (1, 1); each b below is compared against it in
            // both orders.
            Vector a = new Vector(new Point(1, 2), new Point(2, 3));

            // Direction (0, -2): a×b = 1·(-2) − 1·0 = -2, which is clockwise, so (a, b) is false
            // and the swapped order is true.
            Vector b = new Vector(new Point(1, 2), new Point(1, 0));
            Assert.IsFalse(Measurements.TrigonometricOrder(a, b));
            Assert.IsTrue(Measurements.TrigonometricOrder(b, a));

            b = new Vector(new Point(1, 2), new Point(1, 1));
            Assert.IsFalse(Measurements.TrigonometricOrder(a, b));
            Assert.IsTrue(Measurements.TrigonometricOrder(b, a));

            b = new Vector(new Point(1, 2), new Point(2, 2));
            Assert.IsFalse(Measurements.TrigonometricOrder(a, b));
            Assert.IsTrue(Measurements.TrigonometricOrder(b, a));

            b = new Vector(new Point(1, 2), new Point(102, 2));
            Assert.IsFalse(Measurements.TrigonometricOrder(a, b));
            Assert.IsTrue(Measurements.TrigonometricOrder(b, a));

            // Direction (0, 1): a×b = 1·1 − 1·0 = 1, which is counterclockwise, so the
            // expectations flip compared with the earlier cases.
            b = new Vector(new Point(1, 2), new Point(1, 3));
            Assert.IsTrue(Measurements.TrigonometricOrder(a, b));
            Assert.IsFalse(Measurements.TrigonometricOrder(b, a));

            // Starts at (0, 2) instead of a's origin, so the expected results depend only on
            // direction, here (1, 0).
            b = new Vector(new Point(0, 2), new Point(1, 2));
            Assert.IsFalse(Measurements.TrigonometricOrder(a, b));
            Assert.IsTrue(Measurements.TrigonometricOrder(b, a));

            // Same direction as a gives a zero cross product, and both orders are expected to be
            // true.
            b = new Vector(new Point(1, 2), new Point(2, 3));
            Assert.IsTrue(Measurements.TrigonometricOrder(a, b));
            Assert.IsTrue(Measurements.TrigonometricOrder(b, a));

            // Direction (-6, 0): a×b = 1·0 − 1·(-6) = 6, so a comes first counterclockwise.
            b = new Vector(new Point(1, 2), new Point(-5, 2));
            Assert.IsTrue(Measurements.TrigonometricOrder(a, b));
            Assert.IsFalse(Measurements.TrigonometricOrder(b, a));

            b = new Vector(new Point(1, 1), new Point(-5, 1));
            Assert.IsTrue(Measurements.TrigonometricOrder(a, b));
            Assert.IsFalse(Measurements.TrigonometricOrder(b, a));

            b = new Vector(new Point(6, 2), new Point(0, 2));
            Assert.IsTrue(Measurements.TrigonometricOrder(a, b));
            Assert.IsFalse(Measurements.TrigonometricOrder(b, a));

            b = new Vector(new Point(4, 1), new Point(3, 2));
            Assert.IsTrue(Measurements.TrigonometricOrder(a, b));
            Assert.IsFalse(Measurements.TrigonometricOrder(b, a));
        }

        /// <summary>
        /// The three-point overload is expected to agree with the sign of (second − first)×(third −
        /// first).
        /// </summary>
        [Test]
        public void TrigonometricOrder_Points()
        {
            Point points_A = new Point(2, 4);
            Point points_B = new Point(4, 6);
            Point points_C = new Point(6, 2);

            // (B−A)×(C−A) = (2, 2)×(4, -2) = -12, which is clockwise, so all three rotations are
            // false.
            Assert.IsFalse(Measurements.TrigonometricOrder(points_A, points_B, points_C));
            Assert.IsFalse(Measurements.TrigonometricOrder(points_B, points_C, points_A));
            Assert.IsFalse(Measurements.TrigonometricOrder(points_C, points_A, points_B));
            // Reversing the order makes the turn counterclockwise, so every rotation of that order
            // is true.
            Assert.IsTrue(Measurements.TrigonometricOrder(points_A, points_C, points_B));
            Assert.IsTrue(Measurements.TrigonometricOrder(points_C, points_B, points_A));
            Assert.IsTrue(Measurements.TrigonometricOrder(points_B, points_A, points_C));

            // Collinear points on x = 3 give a zero cross product, so any rotation is expected to
            // be true.
            points_A = new Point(3, 2);
            points_B = new Point(3, 4);
            points_C = new Point(3, 6);
            Assert.IsTrue(Measurements.TrigonometricOrder(points_A, points_B, points_C));
            Assert.IsTrue(Measurements.TrigonometricOrder(points_B, points_C, points_A));
            Assert.IsTrue(Measurements.TrigonometricOrder(points_C, points_A, points_B));

            points_A = new Point(3, 2);
            // (B−A)×(C−A) = (3, 2)×(0, 4) = 12, which is counterclockwise.
            points_B = new Point(6, 4);
            points_C = new Point(3, 6);
            Assert.IsTrue(Measurements.TrigonometricOrder(points_A, points_B, points_C));
            Assert.IsTrue(Measurements.TrigonometricOrder(points_B, points_C, points_A));
            Assert.IsTrue(Measurements.TrigonometricOrder(points_C, points_A, points_B));

            points_A = new Point(3, 2);
            points_B = new Point(1, 3);
            points_C = new Point(4, 2);

            // (A−B)×(C−B) = (2, -1)×(3, -1) = 1, so B, A, C and its rotations are true.
            Assert.IsTrue(Measurements.TrigonometricOrder(points_B, points_A, points_C));
            Assert.IsTrue(Measurements.TrigonometricOrder(points_C, points_B, points_A));
            Assert.IsTrue(Measurements.TrigonometricOrder(points_A, points_C, points_B));

            // (A−C)×(B−C) = (-1, 0)×(-3, 1) = -1, so the opposite orientation is false.
            Assert.IsFalse(Measurements.TrigonometricOrder(points_C, points_A, points_B));
            Assert.IsFalse(Measurements.TrigonometricOrder(points_A, points_B, points_C));
            Assert.IsFalse(Measurements.TrigonometricOrder(points_B, points_C, points_A));
        }
    }
}
