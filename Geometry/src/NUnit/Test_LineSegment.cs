/*
 * NUnit checks of LineSegment's geometry: endpoint copying at construction, the A, B and C line
 * coefficients, midpoint and length, which side of the line a point lies on, and whether two
 * segments cross in the plane. Every test builds its own segments and points, and the fixture has
 * no fields, so tests share no state and can run in any order. The side-of-line tests come in
 * pairs where the second reverses the endpoints, and every nonzero expectation flips sign. The
 * intersection tests use both the overload that returns the crossing point through an out
 * parameter and the one that returns only a bool.
 */
namespace Geometry.NUnit
{
    using System;
    using global::NUnit.Framework;

    /// <summary>
    /// The fixture holds no setup or teardown, so each test method starts from nothing but the
    /// values it creates.
    /// </summary>
    [TestFixture]
    public class Test_LineSegment
    {
        #region Constructor
        [Test]
        public void Constructor()
        {
            // The points are made as separate variables so that one can be changed after the
            // segment is built.
            var p1 = new Point(100, 120);
            var p2 = new Point(240, 400);
            var ls = new LineSegment(p1, p2);

            // Changing p1 after construction must not reach the segment, so StartPoint.X is still
            // expected to be 100 on the next line.
            p1.X = 200;

            Assert.AreEqual(100, ls.StartPoint.X); // The point is a copy
            Assert.AreEqual(400, ls.EndPoint.Y); // This is ok

            // The length follows from dx = 240 − 100 = 140 and dy = 400 − 120 = 280, so 140² +
            // 280² = 19600 + 78400 = 98000; a tolerance of .001 absorbs rounding in the square
            // root.
            Assert.AreEqual(Math.Sqrt(98000), ls.Length, .001); // Check the length
        }
        #endregion Constructor

        #region Coefficients_ABC
        [Test]
        public void Coefficients_ABC()
        {
            // The segment is horizontal at y = 100, so only B and C can be nonzero.
            var ls = new LineSegment(new Point(100, 100, 000), new Point(400, 100, 000));

            // The three expected values fit A·x + B·y + C = 0 at both endpoints: for (100,100) and
            // (400,100) that is 0 − 30000 + 30000 = 0.
            Assert.AreEqual(0, ls.A);
            Assert.AreEqual(-300, ls.B);
            Assert.AreEqual(30000, ls.C);
        }
        #endregion Coefficients_ABC

        #region MidPoint
        /// <summary>
        /// The midpoint is expected to average all three coordinates, including Z.
        /// </summary>
        [Test]
        public void MidPoint()
        {
            // The literals 000 and 010 are plain decimal 0 and 10, since C# has no octal literals,
            // so the Z values average to 5.
            var ls = new LineSegment(new Point(100, 100, 000), new Point(400, 100, 010));

            // X is (100 + 400) / 2 = 250, and Y stays 100 because both endpoints share it.
            Assert.AreEqual(250, ls.MidPoint.X);
            Assert.AreEqual(100, ls.MidPoint.Y);
            Assert.AreEqual(5, ls.MidPoint.Z);
        }
        #endregion MidPoint

        #region GetLength
        /// <summary>
        /// The three length tests cover a horizontal segment, a vertical one, and one that changes
        /// in all three axes.
        /// </summary>
        [Test]
        public void GetLength_1()
        {
            var ls = new LineSegment(new Point(100, 100, 000), new Point(400, 100, 000));

            // The length is asserted exactly, with no tolerance, because 300 comes from a
            // whole-number difference along X alone.
            Assert.AreEqual(300, ls.Length);
        }

        [Test]
        public void GetLength_2()
        {
            var ls = new LineSegment(new Point(100, 100, 000), new Point(100, 300, 000));

            // Only Y changes, from 100 to 300, so the length is 200.
            Assert.AreEqual(200, ls.Length);
        }

        [Test]
        public void GetLength_3()
        {
            // Each axis changes by 300, so Z counts toward the length and is not dropped.
            var ls = new LineSegment(new Point(100, 100, 100), new Point(400, 400, 400));

            // sqrt(300² · 3) = 300·√3; the assertion has no tolerance, so Length must produce
            // exactly the double this expression gives.
            Assert.AreEqual((300) * Math.Sqrt(3), ls.Length);
        }
        #endregion GetLength

        #region GetSemiplaneFor
        #region Upstanding
        /// <summary>
        /// The expected signs match one rule for a segment from (x1,y1) to (x2,y2) with direction
        /// (dx,dy): +1 where dx·(py−y1) − dy·(px−x1) is negative, which is the right-hand side when
        /// walking from start to end with Y pointing up; −1 where it is positive; 0 where it is
        /// zero.
        /// </summary>
        [Test]
        public void GetSemiplaneFor_1()
        {
            // The direction here is (1,3); for the point (3,1) the rule gives 1·0 − 3·1 = −3, so
            // the expected answer is +1.
            var ls = new LineSegment(new Point(2, 1), new Point(3, 4));

            // Right semiplane
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(3, 1)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(3, 2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(4, 4)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(10, 3)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(100, 100)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(100, 000)));
            // Points far outside the segment's span, such as (−10,−100), are still classified:
            // 1·(−101) − 3·(−12) = −65, so +1. The side is taken from the infinite line, not the
            // segment alone.
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(-10, -100)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(000, -300)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2.1, 000)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1.9, 0.2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(7, 5)));

            // Left semiplane
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1, 3)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1, 4)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(0, 0)));
            // The point (0,10003) gives 1·10002 − 3·(−2) = 10008, a positive value, so −1.
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(0, 10003)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1, 100)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1.9, 1)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2.2, 2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2.1, 1.5)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2.5, 3)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2.9, 4)));

            // On the line
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(2, 1)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(3, 4)));
            // The point (2.5,2.5) lies on the line between the endpoints: 1·1.5 − 3·0.5 = 0.
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(2.5, 2.5)));

            // These two points sit just off the on-line point (2.5,2.5): (2.5,2.4) gives 1.4 − 1.5
            // = −0.1, so +1, and (2.5,2.6) gives +0.1, so −1. A small offset still decides the
            // side.
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2.5, 2.4)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2.5, 2.6)));
        }

        /// <summary>
        /// The same points as the test above with the endpoints swapped; the direction becomes
        /// (−1,−3), so each nonzero result changes sign and on-line points stay 0.
        /// </summary>
        [Test]
        public void GetSemiplaneFor_1b()
        {
            // The segment starts at (3,4) and ends at (2,1), so the right-hand side is now the
            // upper-left half-plane.
            var ls = new LineSegment(new Point(3, 4), new Point(2, 1));

            // Left semiplane
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(3, 1)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(3, 2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(4, 4)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(10, 3)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(100, 100)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(100, 000)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(-10, -100)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(000, -300)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2.1, 000)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1.9, 0.2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(7, 5)));

            // Right semiplane
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1, 3)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1, 4)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(0, 0)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(0, 10003)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1, 100)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1.9, 1)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2.2, 2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2.1, 1.5)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2.5, 3)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2.9, 4)));

            // On the line
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(2, 1)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(3, 4)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(2.5, 2.5)));

            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2.5, 2.4)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2.5, 2.6)));
        }
        #endregion Upstanding

        #region Horizontal
        /// <summary>
        /// A horizontal segment whose direction (3,0) makes the sign depend only on py − 3: any
        /// point below y = 3 is on the right.
        /// </summary>
        [Test]
        public void GetSemiplaneFor_2()
        {
            var ls = new LineSegment(new Point(1, 3), new Point(4, 3));

            // Right semiplane
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(3, 0)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(4, 2.5)));
            // The point (0,2.999) is only 0.001 below the line and lies left of the segment's
            // start, yet it is expected on the right: 3·(−0.001) < 0.
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(0, 2.999)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(-100, 1)));

            // Left semiplane
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 6)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(3, 7)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(4, 8.5)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(0, 7.999)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(-100, 100)));

            // On the line
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(4, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(2, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(0, 3)));
            // Points on y = 3 outside the segment's span, such as (−100,3), are expected to be 0,
            // because the test is against the infinite line.
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(-100, 3)));
        }

        /// <summary>
        /// The reversed horizontal segment runs westward, so points above y = 3 become +1 and
        /// points below become −1.
        /// </summary>
        [Test]
        public void GetSemiplaneFor_2b()
        {
            var ls = new LineSegment(new Point(4, 3), new Point(1, 3));

            // Left semiplane
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(3, 0)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(4, 2.5)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(0, 2.999)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(-100, 1)));

            // Right semiplane
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 6)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(3, 7)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(4, 8.5)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(0, 7.999)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(-100, 100)));

            // On the line
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(4, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(2, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(0, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(-100, 3)));
        }
        #endregion Horizontal

        #region Vertical
        /// <summary>
        /// A vertical segment with direction (0,3); the rule reduces to −3·(px − 1), so any x
        /// greater than 1 is on the right, whatever the y.
        /// </summary>
        [Test]
        public void GetSemiplaneFor_3()
        {
            var ls = new LineSegment(new Point(1, 1), new Point(1, 4));

            // Right semiplane
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(3, 102)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1.1, 0.2)));
            // With x = 1.002, the value is −3·0.002 = −0.006, which is still negative, so +1 even
            // at y = 99.2, far above the segment's end.
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1.002, 99.2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(4, 3)));

            // Left semiplane
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(-2, 2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(-3, 102)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(-1.1, 0.2)));
            // The literal 000.002 is 0.002, so px − 1 = −0.998 and the value is positive, giving
            // −1.
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(000.002, 99.2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(0, 3)));

            // On the line
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 1)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 4)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 100)));
            // The point (1,−5) lies below the segment's start but on its infinite line, so the
            // expected result is 0.
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, -5)));
        }

        /// <summary>
        /// The downward vertical segment, from (1,4) to (1,1), mirrors the test above: points east
        /// of x = 1 are now −1.
        /// </summary>
        [Test]
        public void GetSemiplaneFor_3c()
        {
            var ls = new LineSegment(new Point(1, 4), new Point(1, 1));

            // Left semiplane
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(3, 102)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1.1, 0.2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1.002, 99.2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(4, 3)));

            // Right semiplane
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(-2, 2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(-3, 102)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(-1.1, 0.2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(000.002, 99.2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(0, 3)));

            // On the line
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 1)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 4)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 3)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 100)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, -5)));
        }
        #endregion Vertical

        #region Downstanding
        /// <summary>
        /// A segment falling from (4,0) to (1,4) has direction (−3,4); the point (3,2) gives −3·2 −
        /// 4·(−1) = −2, so +1.
        /// </summary>
        [Test]
        public void GetSemiplaneFor_4()
        {
            var ls = new LineSegment(new Point(4, 000), new Point(1, 4));

            // Right semiplane
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(3, 2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(3, 102)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 3)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 4)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 17)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1, 5)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(5,000)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(17, 2)));
            // The point (3,1.5) gives −3·1.5 − 4·(−1) = −0.5, so it is close to the line but still
            // on the right.
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(3, 1.5)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 3.2)));

            // Left semiplane
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1, 1)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 1)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, -3)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, -40)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(000, 000)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1, 3.5)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(000, 4)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(-17, 2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(-3, 1.5)));
            // The point (2,2) gives −3·2 − 4·(−2) = 2, which is positive, so −1.
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 2)));

            // On the line
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(4, 000)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 4)));
            // The point (2.5,2) gives −3·2 − 4·(−1.5) = 0, an interior point of the segment.
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(2.5, 2)));
        }

        /// <summary>
        /// The same points as the test above with the endpoints swapped, so the two expected sides
        /// trade places.
        /// </summary>
        [Test]
        public void GetSemiplaneFor_4b()
        {
            var ls = new LineSegment(new Point(1, 4), new Point(4, 000));

            // Left semiplane
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(3, 2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(3, 102)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 3)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 4)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 17)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(1, 5)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(5, 000)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(17, 2)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(3, 1.5)));
            Assert.AreEqual(-1, ls.GetSemiplaneFor(new Point(2, 3.2)));

            // Right semiplane
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1, 1)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 1)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, -3)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, -40)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(000, 000)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(1, 3.5)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(000, 4)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(-17, 2)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(-3, 1.5)));
            Assert.AreEqual(+1, ls.GetSemiplaneFor(new Point(2, 2)));

            // On the line
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(4, 000)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(1, 4)));
            Assert.AreEqual(000, ls.GetSemiplaneFor(new Point(2.5, 2)));
        }
        #endregion Downstanding
        #endregion GetSemiplaneFor

        #region AreSegmentsIntersecting
        #region General Positions
        /// <summary>
        /// Every case uses the diagonal (1,1)–(4,4) on y = x as the reference and checks both the
        /// bool and, when it is true, the crossing point returned through p.
        /// </summary>
        [Test]
        public void AreSegmentsIntersecting_1()
        {
            Point p;
            bool intersect;

            LineSegment ref1 = new LineSegment(new Point(1, 1), new Point(4, 4));
            LineSegment l = new LineSegment(new Point(2, 000), new Point(2, 5));
            // The vertical line x = 2 meets y = x at (2,2), which lies inside both segments.
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(true, intersect);
            Assert.AreEqual(2, p.X);
            Assert.AreEqual(2, p.Y);

            // This segment lies on x + y = 5, so it meets y = x where 2x = 5, at (2.5,2.5).
            l = new LineSegment(new Point(4, 1), new Point(1, 4));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(true, intersect);
            Assert.AreEqual(2.5, p.X);
            Assert.AreEqual(2.5, p.Y);

            l = new LineSegment(new Point(1, 3), new Point(6, 3));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(true, intersect);
            Assert.AreEqual(3, p.X);
            Assert.AreEqual(3, p.Y);

            // The same segment as two cases earlier with its endpoints reversed; the crossing
            // point is still (2.5,2.5), so endpoint order does not change it.
            l = new LineSegment(new Point(1, 4), new Point(4, 1));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(true, intersect);
            Assert.AreEqual(2.5, p.X);
            Assert.AreEqual(2.5, p.Y);

            // The segment lies on y = 3x − 5; setting this equal to x gives x = 2.5.
            l = new LineSegment(new Point(2, 1), new Point(3, 4));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(true, intersect);
            Assert.AreEqual(2.5, p.X);
            Assert.AreEqual(2.5, p.Y);

            // The line y = 2 meets the diagonal at x = 2, but this segment stops at x = 1.5, so
            // the result is false even though the lines cross.
            l = new LineSegment(new Point(-2, 2), new Point(1.5, 2)); // missing by few to intersect
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            // The carrying lines meet at x = 55/29 ≈ 1.897, just before this segment's start at x
            // = 2, so the result is false.
            l = new LineSegment(new Point(2, 1.9), new Point(5, 2)); // missing by few to intersect
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            // The segment would reach y = x at (3,3), but it ends at y = 2.78.
            l = new LineSegment(new Point(3, 000), new Point(3, 2.78)); // missing by few to intersect
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            // The lines meet near x ≈ 4.17, which is past the reference's end at 4 and short of
            // this segment's start at 5, so neither segment contains the point.
            l = new LineSegment(new Point(5, 4), new Point(15, 2)); // missing by few to intersect
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            // With a slope of −0.0625, the lines meet at x = 4.2625 / 1.0625 ≈ 4.012, just beyond
            // the reference's end at x = 4.
            l = new LineSegment(new Point(1, 4.2), new Point(5, 3.95)); // missing by few to intersect
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);
        }
        /// <summary>
        /// The reference is vertical on x = 1; parallel segments and collinear segments that do not
        /// overlap must both give false.
        /// </summary>
        [Test]
        public void AreSegmentsIntersecting_2()
        {
            Point p;
            bool intersect;

            LineSegment ref1 = new LineSegment(new Point(1, 1), new Point(1, 4));
            LineSegment l = new LineSegment(new Point(2, 1), new Point(2, 5));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            l = new LineSegment(new Point(-2, 1), new Point(-2, 4));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            // This segment lies on the same line, x = 1, but ends at y = 0, below the reference's
            // start at y = 1, so being collinear alone does not count as intersecting.
            l = new LineSegment(new Point(1, -10), new Point(1, 000));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            l = new LineSegment(new Point(1, 10), new Point(1, 100));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            // The segments share only the endpoint (1,1); touching at an endpoint counts as
            // intersecting, and that endpoint is returned.
            l = new LineSegment(new Point(1, 1), new Point(3, 5));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(true, intersect);
            Assert.AreEqual(1, p.X);
            Assert.AreEqual(1, p.Y);
        }
        /// <summary>
        /// Same pattern as the test above, but with the reference horizontal on y = 1 from x = 1 to
        /// 4.
        /// </summary>
        [Test]
        public void AreSegmentsIntersecting_3()
        {
            Point p;
            bool intersect;

            LineSegment ref1 = new LineSegment(new Point(1, 1), new Point(4, 1));
            // The vertical segment at x = 2 stops at y = 1.2, so it ends 0.2 above the reference.
            LineSegment l = new LineSegment(new Point(2, 1.2), new Point(2, 5));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            l = new LineSegment(new Point(-2, 1), new Point(-2, 4));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            l = new LineSegment(new Point(1, -10), new Point(1, 000));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            l = new LineSegment(new Point(1, 10), new Point(1, 100));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            // Both this segment and the next are parallel to the reference and do not share its
            // line, so they must give false.
            l = new LineSegment(new Point(1, 5), new Point(5, 5));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            l = new LineSegment(new Point(1, -10), new Point(2, -10));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(false, intersect);

            // The segments touch only at the shared start point (1,1), which is reported as the
            // intersection.
            l = new LineSegment(new Point(1, 1), new Point(3, 5));
            intersect = LineSegment.AreSegmentsIntersecting_2D(ref1, l, out p);
            Assert.AreEqual(true, intersect);
            Assert.AreEqual(1, p.X);
            Assert.AreEqual(1, p.Y);

        }
        #endregion General Positions

        #region Few Iterations
        /// <summary>
        /// A long horizontal segment and a long vertical segment cross at (150,100), and then
        /// shorter segments around that same point are checked.
        /// </summary>
        [Test]
        public void AreSegmentsIntersecting_4()
        {
            var ls2 = new LineSegment(new Point(100, 100), new Point(200, 100));
            var ls3 = new LineSegment(new Point(150, 50), new Point(150, 150));

            Point p; bool intersect;

            intersect = LineSegment.AreSegmentsIntersecting_2D(ls2, ls3, out p);
            Assert.AreEqual(true, intersect);

            // check directly if there is an intersection
            ls2 = new LineSegment(new Point(148.387096774194, 100), new Point(151.612903225806, 100));
            // Both shorter segments still straddle (150,100): x runs from about 148.39 to 151.61
            // at y = 100, and y runs across 100 at x = 150.
            ls3 = new LineSegment(new Point(150, 98.3870967741936), new Point(150, 101.612903225806));

            intersect = LineSegment.AreSegmentsIntersecting_2D(ls2, ls3, out p);
            Assert.AreEqual(true, intersect);

            // The arguments are swapped to check that the answer does not depend on which segment
            // comes first.
            intersect = LineSegment.AreSegmentsIntersecting_2D(ls3, ls2, out p);
            Assert.AreEqual(true, intersect);
        }
        /// <summary>
        /// Uses the overload without an out parameter, which returns only whether the segments
        /// cross.
        /// </summary>
        [Test]
        public void AreSegmentsIntersecting_5()
        {
            var ls1 = new LineSegment(new Point(101, 100), new Point(200, 100));
            var ls2 = new LineSegment(new Point(100, 200), new Point(200, 200));
            // The diagonal y = x meets y = 100 at x = 100 and y = 200 at x = 200.
            var ls3 = new LineSegment(new Point(0, 0), new Point(400, 400));

            // check directly if there is an intersection

            var intersect = LineSegment.AreSegmentsIntersecting_2D(ls1, ls2);
            Assert.AreEqual(false, intersect);

            // The diagonal reaches y = 100 at x = 100, one unit before ls1 starts at x = 101, so
            // the result is false.
            intersect = LineSegment.AreSegmentsIntersecting_2D(ls1, ls3);
            Assert.AreEqual(false, intersect);

            // The diagonal reaches y = 200 at x = 200, which is ls2's end point, and an endpoint
            // touch counts as a crossing.
            intersect = LineSegment.AreSegmentsIntersecting_2D(ls2, ls3);
            Assert.AreEqual(true, intersect);
        }
        #endregion Few Iterations
        #endregion AreSegmentsIntersecting
    }
}
