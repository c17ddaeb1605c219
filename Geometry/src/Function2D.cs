/*
 * Stores a sampled function as parallel x and y arrays of fixed capacity, filled in order by Add,
 * which throws once capacity is reached. The lookup, interpolation and extreme-value methods read
 * all n slots, including x[n-1], whether or not Add has filled them. The bracket searches give
 * meaningful results only when the searched array ascends.
 */
using System;

namespace Geometry
{
  public class Function2D
  {
    public double[] x;
    public double[] y;
    private int n;

    /// <summary>
    /// The next slot Add writes. Clear rewinds it to 0 without erasing the stored values.
    /// </summary>
    private int currentIndex;

    public Function2D(int NumberOfSamples)
    {
      if (NumberOfSamples <= 0)  NumberOfSamples = 0;
      n = NumberOfSamples;
      x = new double[n];
      y = new double[n];
    }

    public Function2D Clone()
    {
      Function2D clonedFunction = new Function2D(n);
      for (int i = 0; i < n; i++)
      {
        clonedFunction.x[i] = x[i];
        clonedFunction.y[i] = y[i];
      }
      clonedFunction.currentIndex = currentIndex;
      return clonedFunction;
    }
    
    public int Count
    {
      get { return n; }
    }
    
    /// <summary>
    /// Finds by a linear scan the i with y[i] &lt;= Y &lt; y[i+1], clamped to 0 below the range and
    /// n-1 above it; for y = {0, 2, 5} and Y = 3 it returns 1. An empty function throws
    /// IndexOutOfRangeException on y[0].
    /// </summary>
    public int GetIndexForY(double Y)
    {
      if (Y <= y[0])
      {
        return 0;
      }
      else if (Y >= y[n - 1])
      {
        return n - 1;
      }
      for (int i = 0; i < n - 1; i++)
      {
        if (y[i] <= Y && Y < y[i + 1])
        {
          return i;
        }
      }
      return n - 1;
    }

    public int GetIndexForX(double X)
    {
      if (X <= x[0])
      {
        return 0;
      }
      else if (X >= x[n - 1])
      {
        return n - 1;
      }
      for (int i = 0; i < n - 1; i++)
      {
        if (x[i] <= X && X < x[i + 1])
        {
          return i;
        }
      }
      return n - 1;
    }

    /// <summary>
    /// Interpolates linearly within the bracket found by GetIndexForX: for x = {0, 10}, y = {0, 4}
    /// and X = 2.5, index 0 and t = 0.25 give 1. The scan only returns i when x[i] &lt; x[i+1], so
    /// the divisor is nonzero here.
    /// </summary>
    public double GetYForX(double X)
    {
      int index = GetIndexForX(X);
      if (index == 0 && X <= x[0])
      {
        return y[0];
      }
      else if (index == n - 1)
      {
        return y[n - 1];
      }
      double t = (X - x[index]) / (x[index + 1] - x[index]);
      if (t <= 0) t = 0;
      if (t >= 1) t = 1;
      return (1 - t) * y[index] + t * y[index + 1];
    }

    public double GetXForY(double Y)
    {
      int index = GetIndexForY(Y);
      if (index == 0 && Y <= y[0])
      {
        return x[0];
      }
      else if (index == n - 1)
      {
        return x[n - 1];
      }
      double t = (Y - y[index]) / (y[index + 1] - y[index]);
      if (t <= 0) t = 0;
      if (t >= 1) t = 1;
      return (1 - t) * x[index] + t * x[index + 1];
    }

    /// <summary>
    /// Checks y only and allows equal neighbours, which IsStrictlyAscending rejects.
    /// </summary>
    public bool IsAscending()
    {
      for (int i = 1; i < n; i++)
      {
        if (y[i-1] > y[i])
          return false;
      }
      return true;
    }

    public bool IsStrictlyAscending()
    {
      for (int i = 1; i < n; i++)
      {
        if (y[i - 1] >= y[i])
          return false;
      }
      return true;
    }

    public double GetMaxX()
    {
      return x[n - 1];
    }

    public double GetMinX()
    {
      return x[0];
    }

    public double GetMaxY()
    {
      return GetMaxY(0, n - 1);
    }
    
    /// <summary>
    /// An empty range returns double.MinValue, which any real maximum beats.
    /// </summary>
    public double GetMaxY(int indexLeft, int indexRight)
    {
      if (indexLeft > indexRight)
      {
        return double.MinValue;
      }
      double M = y[indexLeft];
      for (int i = indexLeft + 1; i <= indexRight; i++)
      {
        if (M < y[i])
          M = y[i];
      }
      return M;
    }

    public double GetMinY()
    {
      return GetMinY(0, n - 1);
    }

    public double GetMinY(int indexLeft, int indexRight)
    {
      if (indexLeft > indexRight)
      {
        return double.MaxValue;
      }
      double m = y[indexLeft];
      for (int i = indexLeft + 1; i <= indexRight; i++)
      {
        if (m > y[i])
          m = y[i];
      }
      return m;
    }

    public void Clear()
    {
      currentIndex = 0;
    }
    
    public void Add(double X, double Y)
    {
      if (currentIndex >= n)
      {
        throw new IndexOutOfRangeException(String.Format(
          "Function2D, cannot add: currentIndex = {0} maximum n = {1}", currentIndex, n));
      }
      x[currentIndex] = X;
      y[currentIndex] = Y;
      currentIndex++;
    }
  }
}
