/*
 * Turns a point sequence into a curvature profile. Each sample's x is the running polyline length
 * up to that point, and its y is the signed turning angle divided by the local arc length. Points
 * closer than 2r to either end get curvature 0.
 */
using System;

namespace Geometry
{
  public class CurvatureFunction : Function2D
  {
    public CurvatureFunction(int n) : base(n)  { }
    
    public CurvatureFunction(Point[] points) : base(points.Length)
    {
      ComputeCurvatureFunction(points, 1);
    }

    public CurvatureFunction(Point[] points, int r) : base(points.Length)
    {
      ComputeCurvatureFunction(points, r);
    }

    public CurvatureFunction(Function2D function) : base(function.Count)
    {
      for (int i = 0; i < Count; i++)
      {
        Add(function.x[i], function.y[i]);
      }
    }

    public new CurvatureFunction Clone()
    {
      return new CurvatureFunction(this);
    }

    private void ComputeCurvatureFunction(Point[] points, int r)
    {
      int n = points.Length;
      if (n == 0)
      {
        return;
      }
      if (r < 1)
        r = 1;

      double currDistance = 0;
      Add(currDistance, 0);

      for (int i = 1; i < n; i++)
      {
        currDistance += Measurements.EuclideanDistance(points[i-1], points[i]);
        double pixelCurvature = 0;
        // Needs 2r neighbours on both sides; with n = 10 and r = 2, only i = 4 and i = 5 qualify.
        if (i - 2 * r >= 0 && i + 2 * r < n)
        {
          Vector vecFollow = new Vector(points[i], points[i + 2*r]);
          Vector vecPrev = new Vector(points[i-2*r], points[i]);
          double angle = Measurements.Angle(vecFollow, vecPrev);
          // An angle of 1.5π becomes -0.5π, so turns get a sign.
          if (angle > Math.PI)
            angle -= 2 * Math.PI;
          double dist = PointsProcessing.GetLength(points, i - r, i + r);
          // A zero length between repeated points is replaced by 1, so the curvature then equals
          // the angle.
          if (dist <= double.Epsilon)  dist = 1;
          pixelCurvature = angle / dist;
        }
        Add(currDistance, pixelCurvature);
      }
    }
  }
}
