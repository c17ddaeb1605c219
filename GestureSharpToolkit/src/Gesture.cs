using Geometry;

namespace GestureSharpToolkit
{
    /// <summary>
    /// A recorded gesture: its points, each tagged with the index of its stroke, and the index of
    /// its gesture type in the data set.
    /// </summary>
    public class Gesture
    {
        public Gesture(Point[] points)
        {
            Points = points;
        }

        public Point[] Points { get; }

        public int ClassId { get; set; }
    }
}
