/*
 * Checks Interval: construction with ends in either order, independent clones, the midpoint,
 * widening by Update and inclusive containment.
 */
using System;
using System.Linq;
using NUnit.Framework;

namespace Geometry.NUnit
{
  [TestFixture]
  public class Test_Interval
  {
    [Test]
    public void Constructor_Empty()
    {
      Interval interval = new Interval();
      Assert.IsNotNull(interval);
    }

    [Test]
    public void Constructor_Range()
    {
      Interval interval = new Interval(10, 20);
      Assert.AreEqual(10, interval.Inf);
      Assert.AreEqual(20, interval.Sup);
      // Reversed bounds are stored sorted, so Inf is 10 and Sup is 20 either way.
      Interval interval2 = new Interval(20, 10);
      Assert.AreEqual(10, interval2.Inf);
      Assert.AreEqual(20, interval2.Sup);
    }

    [Test]
    public void Clone()
    {
      Interval interval = new Interval(10, 20);
      Interval clonedInterval = interval.Clone();
      Assert.AreEqual(10, clonedInterval.Inf);
      Assert.AreEqual(20, clonedInterval.Sup);
      // Widening the original leaves the clone at 10 to 20, so the two share no bounds.
      interval.Update(-100);
      interval.Update(200);
      Assert.AreEqual(-100, interval.Inf);
      Assert.AreEqual(200, interval.Sup);
      Assert.AreEqual(10, clonedInterval.Inf);
      Assert.AreEqual(20, clonedInterval.Sup);
    }

    [Test]
    public void Property_Inf_Sup()
    {
      Interval tested = new Interval(10, 20);
      Assert.AreEqual(10, tested.Inf);
      Assert.AreEqual(20, tested.Sup);
      // Middle is the average, (10 + 20) / 2.
      Assert.AreEqual(15, tested.Middle);
    }

    [Test]
    public void Operation_Update()
    {
      Interval tested = new Interval(10, 20);
      Assert.AreEqual(10, tested.Inf);
      Assert.AreEqual(20, tested.Sup);
      // A value below Inf lowers only Inf; a later value above Sup raises only Sup.
      tested.Update(-4);
      Assert.AreEqual(-4, tested.Inf);
      Assert.AreEqual(20, tested.Sup);
      tested.Update(23);
      Assert.AreEqual(-4, tested.Inf);
      Assert.AreEqual(23, tested.Sup);
    }

    [Test]
    public void Operation_Contains()
    {
      Interval tested = new Interval(10, 20);
      // Both ends count as inside, while 9 and 29 fall outside.
      for (int i = 10; i <= 20; i++)
        Assert.AreEqual(true, tested.Contains(i));
      Assert.AreEqual(false, tested.Contains(9));
      Assert.AreEqual(false, tested.Contains(29));
    }
  }
}
