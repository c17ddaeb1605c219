/*
 * Checks both overloads of Measurements.TrigonometricOrder against hand-picked cases: one that
 * compares two vectors and one that takes three points. Each vector case asserts both argument
 * orders. For the three-point overload, every cyclic rotation of the same triple is expected to
 * give the same answer.
 */
using NUnit.Framework;

namespace Geometry.NUnit {
    /// <summary>
    /// Tests the trigonometric ordering operations.
    /// </summary>
    [TestFixture]
    public class Test_GeometricOrder {
        [Test]
        public void TrigonometricOrder_Vectors() {
            // v1 points up and to the right, at 45 degrees; each following v2 gives a new
            // direction to compare against it.
            Vector v1 = new Vector(new Point(1, 2), new Point(2, 3));
            Vector v2 = new Vector(new Point(1, 2), new Point(1, 0));
            // v2 points straight down, so v1 does not come first but v2 does.
            Assert.IsFalse(Measurements.TrigonometricOrder(v1, v2)); Assert.IsTrue(Measurements.TrigonometricOrder(v2, v1));
            v2 = new Vector(new Point(1, 2), new Point(1, 1));
            Assert.IsFalse(Measurements.TrigonometricOrder(v1, v2)); Assert.IsTrue(Measurements.TrigonometricOrder(v2, v1));
            v2 = new Vector(new Point(1, 2), new Point(2, 2));
            Assert.IsFalse(Measurements.TrigonometricOrder(v1, v2)); Assert.IsTrue(Measurements.TrigonometricOrder(v2, v1));
            // A hundredfold longer copy of the previous v2 gives the same answers, so the expected
            // result depends on direction and not on length.
            v2 = new Vector(new Point(1, 2), new Point(102, 2));
            Assert.IsFalse(Measurements.TrigonometricOrder(v1, v2)); Assert.IsTrue(Measurements.TrigonometricOrder(v2, v1));
            v2 = new Vector(new Point(1, 2), new Point(1, 3));
            Assert.IsTrue(Measurements.TrigonometricOrder(v1, v2)); Assert.IsFalse(Measurements.TrigonometricOrder(v2, v1));
            // The same direction as (1,2)→(2,2) but from another start point, and the answers do
            // not change.
            v2 = new Vector(new Point(0, 2), new Point(1, 2));
            Assert.IsFalse(Measurements.TrigonometricOrder(v1, v2)); Assert.IsTrue(Measurements.TrigonometricOrder(v2, v1));
            v2 = new Vector(new Point(1, 2), new Point(2, 3));
            // When both vectors have the same direction, each call returns true, so a tie counts
            // as ordered.
            Assert.IsTrue(Measurements.TrigonometricOrder(v1, v2)); Assert.IsTrue(Measurements.TrigonometricOrder(v2, v1));
            v2 = new Vector(new Point(1, 2), new Point(-5, 2));
            Assert.IsTrue(Measurements.TrigonometricOrder(v1, v2)); Assert.IsFalse(Measurements.TrigonometricOrder(v2, v1));
            v2 = new Vector(new Point(1, 1), new Point(-5, 1));
            Assert.IsTrue(Measurements.TrigonometricOrder(v1, v2)); Assert.IsFalse(Measurements.TrigonometricOrder(v2, v1));
            v2 = new Vector(new Point(6, 2), new Point(0, 2));
            Assert.IsTrue(Measurements.TrigonometricOrder(v1, v2)); Assert.IsFalse(Measurements.TrigonometricOrder(v2, v1));
            // v2 has direction (-1,1), at 135 degrees, so v1 at 45 degrees comes first.
            v2 = new Vector(new Point(4, 1), new Point(3, 2));
            Assert.IsTrue(Measurements.TrigonometricOrder(v1, v2)); Assert.IsFalse(Measurements.TrigonometricOrder(v2, v1));
        }
        [Test]
        public void TrigonometricOrder_Points() {
            Point Center, P1, P2;
            
            // The cross product (P1-Center)×(P2-Center) is (2,2)×(4,-2) = -12, a clockwise turn,
            // so each rotation of this order is false and the reversed order is true.
            Center = new Point(2, 4); P1 = new Point(4, 6); P2 = new Point(6, 2);
            Assert.IsFalse(Measurements.TrigonometricOrder(Center, P1, P2)); 
            Assert.IsFalse(Measurements.TrigonometricOrder(P1, P2, Center)); 
            Assert.IsFalse(Measurements.TrigonometricOrder(P2, Center, P1));
            Assert.IsTrue(Measurements.TrigonometricOrder(Center, P2, P1));
            Assert.IsTrue(Measurements.TrigonometricOrder(P2, P1, Center)); 
            Assert.IsTrue(Measurements.TrigonometricOrder(P1, Center, P2));

            // The three points lie on the line x=3, and the collinear triple is expected to be
            // true.
            Center = new Point(3, 2); P1 = new Point(3, 4); P2 = new Point(3, 6);
            Assert.IsTrue(Measurements.TrigonometricOrder(Center, P1, P2));
            Assert.IsTrue(Measurements.TrigonometricOrder(P1, P2, Center));
            Assert.IsTrue(Measurements.TrigonometricOrder(P2, Center, P1));

            // The cross product (3,2)×(0,4) = 12 is a counter-clockwise turn, so true.
            Center = new Point(3, 2); P1 = new Point(6, 4); P2 = new Point(3, 6);
            Assert.IsTrue(Measurements.TrigonometricOrder(Center, P1, P2));
            Assert.IsTrue(Measurements.TrigonometricOrder(P1, P2, Center));
            Assert.IsTrue(Measurements.TrigonometricOrder(P2, Center, P1));

            Center = new Point(3, 2); P1 = new Point(1, 3); P2 = new Point(4, 2);
            // (Center-P1)×(P2-P1) = (2,-1)×(3,-1) = 1, a counter-clockwise turn, so true; the
            // reversed orders that follow turn clockwise and are false.
            Assert.IsTrue(Measurements.TrigonometricOrder(P1, Center, P2));
            Assert.IsTrue(Measurements.TrigonometricOrder(P2, P1, Center));
            Assert.IsTrue(Measurements.TrigonometricOrder(Center, P2, P1));
            Assert.IsFalse(Measurements.TrigonometricOrder(P2, Center, P1));
            Assert.IsFalse(Measurements.TrigonometricOrder(Center, P1, P2));
            Assert.IsFalse(Measurements.TrigonometricOrder(P1, P2, Center));
        }
    }
}
