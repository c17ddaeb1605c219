/*
 * Checks the PointsProcessing helpers on point arrays: centre of gravity, per-axis maximum and
 * minimum, polyline length, elapsed time, normalization, equal-length resampling, speed and
 * acceleration. Most groups cover an empty or single-point array as well as a longer regular
 * sequence. The expected values follow from arithmetic series.
 */
using System;
using NUnit.Framework;

namespace Geometry.NUnit
{
  [TestFixture]
  public class Test_PointsProcessing
  {
    [Test]
    public void CenterOfGravity_1()
    {
      Point[] ova = new Point[10];
      for (int i = 0; i < 10; i++)
        ova[i] = new Point(i, 2 * i, 3 * i);
      Point COG = PointsProcessing.GetCenterOfGravity(ova);
      // The mean of 0 to 9 is 4.5, and Y and Z scale it by 2 and 3.
      Assert.AreEqual(4.5, COG.X);
      Assert.AreEqual(9, COG.Y);
      Assert.AreEqual(13.5, COG.Z);
    }

    [Test]
    public void CenterOfGravity_2()
    {
      Point[] ova = new Point[1];
      ova[0] = new Point(10, 20, 30);
      Point COG = PointsProcessing.GetCenterOfGravity(ova);
      // A single point is its own centre.
      Assert.AreEqual(10, COG.X);
      Assert.AreEqual(20, COG.Y);
      Assert.AreEqual(30, COG.Z);
    }

    [Test]
    public void CenterOfGravity_3()
    {
      Point[] ova = new Point[0];
      Point COG = PointsProcessing.GetCenterOfGravity(ova);
      // An empty array yields the origin rather than throwing.
      Assert.AreEqual(0, COG.X);
      Assert.AreEqual(0, COG.Y);
      Assert.AreEqual(0, COG.Z);
    }

    [Test]
    public void CenterOfGravity_4()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(2 * i, -3 * i, 4 * i);
      Point COG = PointsProcessing.GetCenterOfGravity(ova);
      // The mean of 0 to 99 is 49.5, scaled by 2, -3 and 4.
      Assert.AreEqual(99, COG.X);
      Assert.AreEqual(-148.5, COG.Y);
      Assert.AreEqual(198, COG.Z);
    }

    [Test]
    public void Max_1()
    {
      Point[] ova = new Point[10];
      for (int i = 0; i < 10; i++)
        ova[i] = new Point(3 * i - 5, 2 * i * i, -7 * i);
      Point max = PointsProcessing.GetMax(ova);
      // Each axis is maximized separately: X = 3i - 5 peaks at i = 9 (22), Y = 2i² at i = 9 (162),
      // and Z = -7i at i = 0 (0).
      Assert.AreEqual(22, max.X);
      Assert.AreEqual(162, max.Y);
      Assert.AreEqual(0, max.Z);
    }

    [Test]
    public void Max_2()
    {
      Point[] ova = new Point[1];
      ova[0] = new Point(10, 20, 30);
      Point max = PointsProcessing.GetMax(ova);
      // A single point is its own maximum.
      Assert.AreEqual(10, max.X);
      Assert.AreEqual(20, max.Y);
      Assert.AreEqual(30, max.Z);
    }

    [Test]
    public void Max_3()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(7 * i - 25, -0.5f * i * i * i, 10 * i);
      Point max = PointsProcessing.GetMax(ova);
      Assert.AreEqual(7 * 99 - 25, max.X);
      // Y = -0.5i³ is largest at i = 0.
      Assert.AreEqual(0, max.Y);
      Assert.AreEqual(10 * 99, max.Z);
    }

    [Test]
    public void Min_1()
    {
      Point[] ova = new Point[10];
      for (int i = 0; i < 10; i++)
        ova[i] = new Point(3 * i - 5, 2 * i * i, -7 * i);
      Point min = PointsProcessing.GetMin(ova);
      // The minima come from i = 0 for X and Y, and from i = 9 for Z (-63).
      Assert.AreEqual(-5, min.X);
      Assert.AreEqual(0, min.Y);
      Assert.AreEqual(-63, min.Z);
    }

    [Test]
    public void Min_2()
    {
      Point[] ova = new Point[1];
      ova[0] = new Point(10, 20, 30);
      Point Min = PointsProcessing.GetMin(ova);
      Assert.AreEqual(10, Min.X);
      Assert.AreEqual(20, Min.Y);
      Assert.AreEqual(30, Min.Z);
    }

    [Test]
    public void Min_3()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(7 * i - 25, -0.5f * i * i * i, 10 * i);
      Point min = PointsProcessing.GetMin(ova);
      Assert.AreEqual(7 * 0 - 25, min.X);
      // Y = -0.5i³ is lowest at the last point, i = 99.
      Assert.AreEqual(-0.5f * 99 * 99 * 99, min.Y);
      Assert.AreEqual(0, min.Z);
    }

    [Test]
    public void PolyLineLength_1()
    {
      Point[] ova = new Point[10];
      for (int i = 0; i < 10; i++)
        ova[i] = new Point(i, 2 * i, 3 * i);
      // Every step is (1, 2, 3), of length √14, and there are 9 steps.
      Assert.AreEqual(9 * 1 * Math.Sqrt(14), PointsProcessing.GetLength(ova));
    }

    [Test]
    public void PolyLineLength_2()
    {
      Point[] ova = new Point[0];
      // Having no points gives length 0, as does having one point below.
      Assert.AreEqual(0, PointsProcessing.GetLength(ova));
    }

    [Test]
    public void PolyLineLength_3()
    {
      Point[] ova = new Point[1];
      ova[0] = new Point(10, 20, 30);
      Assert.AreEqual(0, PointsProcessing.GetLength(ova));
    }

    [Test]
    public void PolyLineLength_4()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(3 * i, 5 * i, -i);
      // Every step is (3, 5, -1), of length √(9 + 25 + 1) = √35, over 99 steps.
      Assert.AreEqual(99 * Math.Sqrt(35), PointsProcessing.GetLength(ova));
    }

    [Test]
    public void Time_1()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(i, 2 * i, 3 * i, 5 * i + 2);
      // T runs from 2 to 5·99 + 2 = 497, so the elapsed time is 495.
      Assert.AreEqual(495, PointsProcessing.GetTime(ova));
    }

    [Test]
    public void Time_2()
    {
      Point[] ova = new Point[0];
      // An empty array and a single point both give time 0.
      Assert.AreEqual(0, PointsProcessing.GetTime(ova));
    }

    [Test]
    public void Time_3()
    {
      Point[] ova = new Point[1];
      ova[0] = new Point(10, 20, 30, 40);
      Assert.AreEqual(0, PointsProcessing.GetTime(ova));
    }

    [Test]
    public void Time_4()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(i, i, i, 100 * i * i - 15);
      // T runs from -15 to 100·99² - 15, a span of 980100.
      Assert.AreEqual(980100, PointsProcessing.GetTime(ova));
    }

    [Test]
    public void Normalize_1()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(i, 2 * i, 3 * i);
      Point[] ovaNormalized = PointsProcessing.Normalize(ova);
      Point cog = PointsProcessing.GetCenterOfGravity(ovaNormalized);
      // The normalized points must centre on the origin within 1e-9 and stay inside [-1, 1] on
      // each axis; a point outside throws and fails the test with its text.
      Assert.AreEqual(0, cog.X, 0.000000001);
      Assert.AreEqual(0, cog.Y, 0.000000001);
      Assert.AreEqual(0, cog.Z, 0.000000001);
      for (int i = 0; i < ovaNormalized.Length; i++)
      {
        if (ovaNormalized[i].X < -1 || ovaNormalized[i].X > 1 ||
          ovaNormalized[i].Y < -1 || ovaNormalized[i].Y > 1 ||
          ovaNormalized[i].Z < -1 || ovaNormalized[i].Z > 1)
        {
          throw new Exception(ovaNormalized[i].ToString());
        }
      }
      // These lines print the points for inspection only, and nothing here is asserted.
      Console.WriteLine("Normalization output:");
      for (int i = 0; i < ovaNormalized.Length; i++)
      {
        Console.WriteLine(ovaNormalized[i].ToString());
      }
    }

    [Test]
    public void Normalize_2()
    {
      Point[] ova = new Point[0];
      Point[] ovaNormalized = PointsProcessing.Normalize(ova);
      Assert.AreEqual(0, ovaNormalized.Length);
    }

    [Test]
    public void Sample_1()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(i, 2 * i, 3 * i);
      for (int n = 2; n <= 1000; n++)
      {
        Point[] samples = PointsProcessing.SampleEqualLength(ova, n);
        // n pieces give n + 1 points, the ends of the pieces, even when n far exceeds the 100
        // input points.
        Assert.AreEqual(n + 1, samples.Length);
      }
    }
    
    [Test]
    public void Sample_2()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(i, 2 * i, 3 * i);
      Point[] samples = PointsProcessing.SampleEqualLength(ova, 0);
      // Zero pieces give an empty array, not a single point.
      Assert.AreEqual(0, samples.Length);
    }

    [Test]
    public void Sample_3()
    {
      Point[] ova = new Point[100];
      for (int i = 0; i < 100; i++)
        ova[i] = new Point(i, 2 * i, 3 * i);
      Point[] samples = PointsProcessing.SampleEqualLength(ova, 1);
      Assert.AreEqual(2, samples.Length);
      // One piece gives only the first and last input points.
      Assert.AreEqual(0, samples[0].X);
      Assert.AreEqual(0, samples[0].Y);
      Assert.AreEqual(0, samples[0].Z);
      Assert.AreEqual(99, samples[1].X);
      Assert.AreEqual(198, samples[1].Y);
      Assert.AreEqual(297, samples[1].Z);
    }

    [Test]
    public void SpeedAndAcceleration()
    {
      // Eleven points one unit apart, whose speed goes from 1 to 2 after the fifth point.
      double[] times = { 0, 1, 2, 3, 4, 5, 5.5, 6, 6.5, 7, 7.5 };
      Point[] ova = new Point[times.Length];
      for (int i = 0; i < times.Length; i++)
        ova[i] = new Point(i, 0, 0, times[i]);
      // Ten unit steps along X over 7.5 time units give a speed of 10 / 7.5.
      Assert.AreEqual(10 / 7.5, PointsProcessing.GetSpeed(ova), 1e-12);
      // Resampling into 10 pieces gives the same points back, times included.
      Point[] samples = PointsProcessing.SampleEqualLength(ova, 10);
      for (int i = 0; i < times.Length; i++)
        Assert.AreEqual(times[i], samples[i].T, 1e-12);
      // The terms of indices 2 to 8 are 0, 0, 1/6, 2/3, 2/3, 0, 0, and their mean is taken.
      Assert.AreEqual(1.5 / 7, PointsProcessing.GetAcceleration(ova), 1e-12);
      // A pen that stays in place neither moves nor speeds up.
      for (int i = 0; i < times.Length; i++)
        ova[i] = new Point(1, 2, 3, times[i]);
      // The check is exact, so a path of zero length must give 0 and not NaN.
      Assert.AreEqual(0, PointsProcessing.GetAcceleration(ova));
    }
  }
}
