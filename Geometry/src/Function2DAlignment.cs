/*
 * Aligns two sampled functions by dynamic programming over an m-by-n table, in the manner of
 * dynamic time warping. The constructor sizes the cost and path tables and fixes the x and y
 * ranges used to scale differences. Align fills both tables, and AlignmentCost and Pairs only read
 * them, so Align must run first. Pairs walks the path back from the last sample pair to (0, 0).
 */
using System;

namespace Geometry
{
  public class Function2DAlignment
  {
    private Function2D f;
    private Function2D g;
    private double xRange;
    private double yRange;

    public double[,] cost;
    public int m;
    public int n;

    public enum Direction { ROOT, NORTH, WEST, NORTH_WEST };
    public Direction[,] path;

    public Function2DAlignment(Function2D f, Function2D g)
    {
      this.f = f;
      this.g = g;
      m = f.Count;
      n = g.Count;
      cost = new double[m, n];
      path = new Direction[m, n];
      xRange = Math.Max(f.GetMaxX(), g.GetMaxX()) - Math.Min(f.GetMinX(), g.GetMinX());
      yRange = Math.Max(f.GetMaxY(), g.GetMaxY()) - Math.Min(f.GetMinY(), g.GetMinY());
    }

    public void Align()
    {
      cost[0, 0] = 0;
      path[0, 0] = Direction.ROOT;
      for (int j = 1; j < n; j++)
      {
        // The argument order is swapped relative to the rows, but the squared cost is symmetric,
        // so this equals the cost of f sample 0 against g sample j.
        cost[0, j] = cost[0, j - 1] + CostToAlign(g, j, f, 0);
        path[0, j] = Direction.WEST;
      }
      for (int i = 1; i < m; i++)
      {
        cost[i, 0] = cost[i - 1, 0] + CostToAlign(f, i, g, 0);
        path[i, 0] = Direction.NORTH;
      }
      for (int i = 1; i < m; i++)
      {
        for (int j = 1; j < n; j++)
        {
          double C = CostToAlign(f, i, g, j);
          Direction bestMove = Direction.NORTH_WEST;
          // The diagonal wins ties; WEST and NORTH replace it only when strictly cheaper, and all
          // three moves add the same local cost C.
          double MIN = cost[i - 1, j - 1] + C;
          double move = cost[i, j - 1] + C;
          if (MIN > move)
          {
            MIN = move;
            bestMove = Direction.WEST;
          }
          move = cost[i - 1, j] + C;
          if (MIN > move)
          {
            MIN = move;
            bestMove = Direction.NORTH;
          }
          cost[i, j] = MIN;
          path[i, j] = bestMove;
        }
      }
    }

    private double CostToAlign(Function2D f, int i, Function2D g, int j)
    {
      double fStep = Cost(f.x[i], g.x[j], xRange);
      double fMagn = Cost(f.y[i], g.y[j], yRange);
      double weightStep = 1;
      // Sums squared differences scaled by the combined range; with xRange 10 and an x gap of 2,
      // the step term is 0.04.
      return fMagn + weightStep * fStep;
    }

    private double Cost(double a, double b, double scale)
    {
      return (a - b) * (a - b) / (scale * scale);
    }

    public double AlignmentCost
    {
      get
      {
        return cost[m - 1, n - 1];
      }
    }

    public PairList Pairs
    {
      get
      {
        PairList P = new PairList(m, n);
        int i = m - 1;
        int j = n - 1;
        P.Add(new Pair(i, j));
        // The pairs come out end first, finishing with (0, 0).
        while (path[i, j] != Direction.ROOT)
        {
          switch (path[i, j])
          {
            case Direction.NORTH_WEST:
              {
                i--;
                j--;
                break;
              }
            case Direction.NORTH:
              {
                i--;
                break;
              }
            case Direction.WEST:
              {
                j--;
                break;
              }
          }
          P.Add(new Pair(i, j));
        }
        return P;
      }
    }
  }
}
