using System;
using NUnit.Framework;

namespace Geometry.NUnit
{
  [TestFixture]
  public class Test_Curvature
  {
    // A unit-step polyline turning left by 90 degrees at index 3 and right by 90 degrees at index 6.
    private static readonly Point[] zigzag = {
      new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0), new Point(3, 1),
      new Point(3, 2), new Point(3, 3), new Point(4, 3), new Point(5, 3), new Point(6, 3)
    };

    [Test]
    public void CurvatureFunction_Turns()
    {
      CurvatureFunction f = new CurvatureFunction(zigzag);
      double q = Math.PI / 8;
      CollectionAssert.AreEqual(new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, f.x);
      // Samples within 2 of either end are 0; at a corner the turn of pi/2 is spread over the
      // length 2 around it, left turns negative and right turns positive.
      double[] expected = { 0, 0, -q, -2 * q, -q, q, 2 * q, q, 0, 0 };
      for (int i = 0; i < expected.Length; i++)
        Assert.AreEqual(expected[i], f.y[i], 1e-12);
    }

    [Test]
    public void IntegralCurvatureFunction_NeverDecreases()
    {
      // Trapezoids on |curvature|, so the right turn adds to the left one: pi in all.
      double[] sixteenths = { 0, 0, 1, 4, 7, 9, 12, 15, 16, 16 };
      foreach (var f in new[] {
        new IntegralCurvatureFunction(zigzag),
        new IntegralCurvatureFunction(new CurvatureFunction(zigzag)) })
      {
        for (int i = 0; i < sixteenths.Length; i++)
        {
          Assert.AreEqual(i, f.x[i], 1e-12);
          Assert.AreEqual(sixteenths[i] * Math.PI / 16, f.y[i], 1e-12);
        }
      }
    }
  }
}
