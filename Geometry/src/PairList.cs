/*
 * Pair holds two integer indices. PairList keeps pairs in insertion order, with range-checked
 * reads and removal, searches by first index from either end, and in-place reversal.
 */
using System;
using System.Collections.Generic;

namespace Geometry
{
  public class Pair
  {
    public int i;
    public int j;

    public Pair(int i, int j)
    {
      this.i = i;
      this.j = j;
    }
  }

  public class PairList
  {
    private int n;
    private int m;
    private List<Pair> Pairs = new List<Pair>();

    public PairList(int n, int m)
    {
      this.n = n;
      this.m = m;
    }

    public int Count
    {
      get { return Pairs.Count; }
    }

    /// <summary>
    /// For an empty list the message reads [0 - -1] followed by the index.
    /// </summary>
    private void CheckRange(int index)
    {
      if (0 > index || index >= Pairs.Count)
        throw new IndexOutOfRangeException(String.Format("[{0} - {1}] {2}", 0, Pairs.Count - 1, index));
    }

    public Pair this[int index]
    {
      get
      {
        CheckRange(index);
        return Pairs[index];
      }
    }

    /// <summary>
    /// Scans linearly from the front; a missing index throws instead of returning null.
    /// </summary>
    public Pair GetFirstPairFor_1stIndex(int index)
    {
      for (int j = 0; j < Pairs.Count; j++)
      {
        if (Pairs[j].i == index)
          return Pairs[j];
      }
      throw new IndexOutOfRangeException(String.Format("{0} not found in the pairs list", index));
    }
    
    /// <summary>
    /// Runs the same search from the back, so it finds the last matching pair.
    /// </summary>
    public Pair GetLastPairFor_1stIndex(int index)
    {
      for (int j = Pairs.Count - 1; j >= 0; j--)
      {
        if (Pairs[j].i == index)
          return Pairs[j];
      }
      throw new IndexOutOfRangeException(String.Format("{0} not found in the pairs list", index));
    }

    public void Add(Pair pair)
    {
      Pairs.Add(pair);
    }

    public void Remove(int index)
    {
      CheckRange(index);
      Pairs.RemoveAt(index);
    }

    public void Reverse()
    {
      // Function2DAlignment.Pairs builds its list end first, so reversing gives start-first order.
      Pairs.Reverse();
    }
  }
}
