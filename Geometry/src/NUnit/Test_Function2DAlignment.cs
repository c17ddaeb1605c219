using NUnit.Framework;

namespace Geometry.NUnit
{
  [TestFixture]
  public class Test_Function2DAlignment
  {
    /// <summary>
    /// A function from its samples given as x, y pairs.
    /// </summary>
    internal static Function2D Curve(params double[] xy)
    {
      Function2D f = new Function2D(xy.Length / 2);
      for (int i = 0; i < xy.Length; i += 2)
        f.Add(xy[i], xy[i + 1]);
      return f;
    }

    private static void AssertPairs(Function2DAlignment alignment, int[,] expected)
    {
      PairList pairs = alignment.Pairs;
      Assert.AreEqual(expected.GetLength(0), pairs.Count);
      for (int k = 0; k < pairs.Count; k++)
      {
        Assert.AreEqual(expected[k, 0], pairs[k].i);
        Assert.AreEqual(expected[k, 1], pairs[k].j);
      }
    }

    [Test]
    public void Align()
    {
      Function2D f = Curve(0, 0, 1, 1, 2, 4, 3, 9);
      Function2DAlignment self = new Function2DAlignment(f, f);
      self.Align();
      Assert.AreEqual(0, self.AlignmentCost);
      AssertPairs(self, new int[,] { { 3, 3 }, { 2, 2 }, { 1, 1 }, { 0, 0 } });

      // The repeated sample pairs with the same sample of f.
      Function2DAlignment repeat = new Function2DAlignment(f, Curve(0, 0, 1, 1, 1, 1, 2, 4, 3, 9));
      repeat.Align();
      Assert.AreEqual(0, repeat.AlignmentCost);
      AssertPairs(repeat, new int[,] { { 3, 4 }, { 2, 3 }, { 1, 2 }, { 1, 1 }, { 0, 0 } });
    }

    [Test]
    public void AlignmentCost_ScaledByRanges()
    {
      // x spans 1 and y spans 2, so the last samples differing by 1 in y cost 1 / 4; the first
      // pair costs nothing.
      Function2DAlignment alignment = new Function2DAlignment(Curve(0, 0, 1, 1), Curve(0, 1, 1, 2));
      alignment.Align();
      Assert.AreEqual(0.25, alignment.AlignmentCost, 1e-12);
    }
  }
}
