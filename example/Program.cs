/*
 * The data set comes from the folder named by the first argument, or "data" if none is given, and
 * only the circle and vee types are read. Each gesture is reduced by Curvature to an integral
 * curvature function, and averaging then leaves one function per type in averages.
 */
using System;
using System.IO;
using System.Linq;
using Geometry;
using GestureSharpToolkit;

namespace Example
{
    // Averages the integral curvature of every gesture type in a data set, then prints each
    // gesture's alignment cost against each type's average.
    public static class Program
    {
        public static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : "data";
            // Sorting makes the participant order, and so the output order, independent of how the
            // file system lists folders.
            var participants = Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(p => p).ToArray();
            var set = new DataSet { Folder = folder, Participants = participants, Gestures = new[] { "circle", "vee" } };
            var data = GestureIO.Read(set);
            var averages = new Function2D[set.Gestures.Length];
            for (int t = 0; t < set.Gestures.Length; t++)
            {
                var functions = new Functions2DCollection();
                // data[p][t] holds participant p's gestures of type t, so this gathers type t from
                // every participant.
                foreach (var gesture in data.SelectMany(participant => participant[t]))
                    functions.Add(Curvature(gesture));
                Function2D stdev = null;
                Console.WriteLine("{0}: reference gesture {1} of {2}", set.Gestures[t],
                    functions.PerformAverage(ref averages[t], ref stdev, false), functions.Count);
            }
            for (int p = 0; p < data.Count; p++)
                foreach (var gesture in data[p].SelectMany(samples => samples))
                {
                    // ClassId indexes set.Gestures; the width of -6 left-aligns the name so "vee"
                    // lines up with "circle".
                    Console.Write("{0} {1,-6}", set.Participants[p], set.Gestures[gesture.ClassId]);
                    foreach (var average in averages)
                    {
                        // Built with the same 32-point resampling as the averages, so both sides
                        // are comparable.
                        var alignment = new Function2DAlignment(Curvature(gesture), average);
                        alignment.Align();
                        Console.Write("  {0:0.0000}", alignment.AlignmentCost);
                    }
                    Console.WriteLine();
                }
        }

        private static Function2D Curvature(Gesture gesture)
        {
            return new IntegralCurvatureFunction(PointSet.Resample(gesture.Points, 32));
        }
    }
}
