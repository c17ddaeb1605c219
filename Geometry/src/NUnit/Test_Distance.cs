/*
 * Checks Measurements distances: point to point, its squared form, and point to line segment,
 * where the nearest point may lie inside the segment or at an end.
 */
using System;
using NUnit.Framework;

namespace Geometry.NUnit
{
  [TestFixture]
  public class Test_Distance
  {
    [Test]
    public void EuclideanDistance_1()
    {
      Point pointA = new Point(3, 1);
      Point pointB = new Point(4, 5);
      // The differences are 1 and 4, so the squared distance is 1 + 16 = 17.
      Assert.AreEqual(Math.Sqrt(17), Measurements.EuclideanDistance(pointA, pointB));
      Assert.AreEqual(17, Measurements.SqrEuclideanDistance(pointA, pointB));
    }

    [Test]
    public void EuclideanDistance_2()
    {
      Point pointA = new Point(3, 1);
      Point pointB = new Point(3, 1);
      Assert.AreEqual(0, Measurements.EuclideanDistance(pointA, pointB));
      Assert.AreEqual(0, Measurements.SqrEuclideanDistance(pointA, pointB));
    }

    [Test]
    public void EuclideanDistance_Point2Line()
    {
      LineSegment l3_1 = new LineSegment(new Point(3, 1), new Point(6, 1));   
      Point p = new Point(3, 3);
      // The segment lies on y = 1 from x = 3 to x = 6; points above it are their height minus 1
      // away, and points on it are 0 away.
      Assert.AreEqual(2, Measurements.EuclideanDistance(p, l3_1));
      
      p = new Point(4, 5);
      Assert.AreEqual(4, Measurements.EuclideanDistance(p, l3_1));

      p = new Point(3, 1);
      Assert.AreEqual(0, Measurements.EuclideanDistance(p, l3_1));

      p = new Point(6, 1);
      Assert.AreEqual(0, Measurements.EuclideanDistance(p, l3_1));

      p = new Point(4, 1);
      Assert.AreEqual(0, Measurements.EuclideanDistance(p, l3_1));

      LineSegment l3_2 = new LineSegment(new Point(3, 1), new Point(6, 4));
      p = new Point(3, 4);
      // The segment lies on y = x - 2. The point (3, 4) projects to (4.5, 2.5) inside it, at a
      // perpendicular distance of 3/√2 = √4.5.
      Assert.AreEqual(Math.Sqrt(4.5), Measurements.EuclideanDistance(p, l3_2));

      LineSegment l3_3 = new LineSegment(new Point(0, 0), new Point(1, 0));
      p = new Point(0.5f, 10);
      Assert.AreEqual(10, Measurements.EuclideanDistance(p, l3_3));

      // The projection falls past the end of a very short segment, so the distance is to that end.
      LineSegment l3_4 = new LineSegment(new Point(0, 0), new Point(0.001f, 0));
      p = new Point(0.5f, 10);
      // 0.499 is the horizontal gap to the end at x = 0.001, 100 is the squared height, and 0.001
      // is the tolerance.
      Assert.AreEqual(Math.Sqrt(0.499 * 0.499 + 100), Measurements.EuclideanDistance(p, l3_4), 0.001);
    }
  }
}
