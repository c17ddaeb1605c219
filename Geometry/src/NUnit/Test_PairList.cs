/*
 * Checks PairList: range-checked indexing on an empty list, removal that shifts later pairs down,
 * in-place reversal, and finding the first and last pair with a given first index.
 */
using System.Collections.Generic;
using NUnit.Framework;
using System;
using Geometry;

namespace Geometry.NUnit
{
  [TestFixture]
  public class Test_PairList
  {
    [Test]
    public void Constructor_Pair()
    {
      Pair p = new Pair(10, 20);
      Assert.AreEqual(10, p.i);
      Assert.AreEqual(20, p.j);
    }

    [Test]
    public void Constructor_PairList()
    {
      PairList P = new PairList(20, 30);
      Assert.AreEqual(0, P.Count);
      // Indices 0 and up fall outside an empty list too, so every one of these lookups throws.
      int[] negativeInputs = { -2, -1, 0, 1, 2 };
      for (int k = 0; k < negativeInputs.Length; k++)
      {
        Assert.Throws<IndexOutOfRangeException>(() => { Pair p = P[negativeInputs[k]]; });
      }
    }

    [Test]
    public void AddRemove()
    {
      PairList P = new PairList(20, 30);
      Assert.AreEqual(0, P.Count);
      for (int k = 0; k < 10; k++)
      {
        P.Add(new Pair(k, 2 * k));
        Assert.AreEqual(k + 1, P.Count);
      }
      Assert.AreEqual(10, P.Count);
      // Removing index 5 shifts the later pairs down, so P[5] holds the pair added at k = 6,
      // namely (6, 12).
      P.Remove(5);
      Assert.AreEqual(9, P.Count);
      Assert.AreEqual(6, P[5].i);
      Assert.AreEqual(12, P[5].j);
      for (int k = 9; k > 0; k--)
      {
        // Removing the last pair each time empties the list one step at a time.
        P.Remove(P.Count - 1);
        Assert.AreEqual(k - 1, P.Count);
      }
      Assert.AreEqual(0, P.Count);
    }

    [Test]
    public void Reverse()
    {
      PairList P = new PairList(10, 20);
      Assert.AreEqual(0, P.Count);
      for (int k = 0; k < 10; k++)
        P.Add(new Pair(k, 2 * k));
      P.Reverse();
      for (int k = 0; k < 10; k++)
      {
        // Index k now holds the pair added at 9 - k, namely (9 - k, 18 - 2k).
        Assert.AreEqual(10 - (k + 1), P[k].i);
        Assert.AreEqual(20 - 2 * (k + 1), P[k].j);
      }
    }
    
    [Test]
    public void FirstLastPairForIndex()
    {
      PairList P = new PairList(100, 100);
      // Builds (0, 0) to (9, 9), then (10, 10) to (10, 49), then (50, 50) to (99, 99). First index
      // 10 therefore spans j = 10 to 49, while 60 occurs once.
      for (int k = 0; k < 10; k++)
        P.Add(new Pair(k, k));
      for (int k = 10; k < 50; k++)
        P.Add(new Pair(10, k));
      for (int k = 50; k < 100; k++)
        P.Add(new Pair(k, k));
      Assert.AreEqual(10, P.GetFirstPairFor_1stIndex(10).j);
      Assert.AreEqual(49, P.GetLastPairFor_1stIndex(10).j);
      Assert.AreEqual(60, P.GetFirstPairFor_1stIndex(60).j);
      Assert.AreEqual(60, P.GetLastPairFor_1stIndex(60).j);
      // No pair has first index 1000 or 2000, so both lookups throw.
      Assert.Throws<IndexOutOfRangeException>(() => P.GetFirstPairFor_1stIndex(1000));
      Assert.Throws<IndexOutOfRangeException>(() => P.GetLastPairFor_1stIndex(2000));
    }
  }
}
