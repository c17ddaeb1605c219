/*
 * Loads recorded gestures from XML dataset files under a shared folder. The single-file reader
 * turns each gesture element into a Gesture whose points carry their stroke index. It returns an
 * empty list when the file is absent. The dataset readers build paths from the DataSet's folder,
 * participant and gesture names, call the single-file reader, and tag each result with its
 * gesture's index. Results nest as participant, then gesture type, then samples.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

using Geometry;

using System.Windows.Forms;

namespace GestureSharpToolkit
{
    public class GestureIO
    {
        /// <summary>
        /// Shared by every caller; an empty value makes dataset paths relative to the working folder.
        /// </summary>
        private static string m_folder = "";

        public static string Folder
        {
            get
            {
                return m_folder;
            }
            // Setting the folder also creates it on disk when missing, so later reads resolve
            // against an existing directory.
            set
            {
                m_folder = value;

                if (!Directory.Exists(m_folder))
                    Directory.CreateDirectory(m_folder);
            }
        }

        private static string GetFullPathForDataset(string datasetName)
        {
            // The name gets the folder and an ".xml" suffix, so "P1/circle" maps to
            // "Folder/P1/circle.xml".
            return Path.Combine(Folder, $"{datasetName}.xml");
        }

        public static List<Gesture> Read(string fileName)
        {
            var trainingSamples = new List<Gesture>();

            if (!File.Exists(GetFullPathForDataset(fileName)))
                return trainingSamples;

            using (XmlTextReader textReader = new System.Xml.XmlTextReader(File.OpenText(GetFullPathForDataset(fileName))))
            {
                // Points of all strokes go into one flat list, and iStroke records which stroke
                // each point belongs to.
                List<Geometry.Point> points = null;
                int iStroke = -1;

                while (textReader.Read())
                {
                    // Element names are compared upper-cased, so tag case does not matter, but the
                    // attribute names X, Y, Z and T are still matched exactly.
                    switch (textReader.Name.ToUpper())
                    {
                        case "GESTURE":
                            if (textReader.NodeType == XmlNodeType.Element)
                            {
                                // A gesture start resets the point list and stroke counter, so
                                // each gesture's points and stroke numbers begin afresh.
                                points = new List<Geometry.Point>();
                                iStroke = -1;
                            }
                            //end element    
                            else if (textReader.NodeType == XmlNodeType.EndElement)
                                trainingSamples.Add(new Gesture(points.ToArray()));
                            break;

                        case "STROKE":
                            // Starting at -1 and incrementing on each stroke start numbers the
                            // first stroke 0, the second 1, and so on.
                            if (textReader.NodeType == XmlNodeType.Element)
                                iStroke++;
                            break;

                        case "POINT":
                            points.Add(new Geometry.Point(
                                double.Parse(textReader["X"]),
                                double.Parse(textReader["Y"]),
                                double.Parse(textReader["Z"]),
                                double.Parse(textReader["T"]),
                                iStroke
                                ));
                            break;
                    }
                }
            }

            return trainingSamples;
        }

        public static List<List<Gesture>> Read(DataSet set, string participant, string[] gestureTypes = null)
        {
            var types = (gestureTypes == null) ? null : new List<string>(gestureTypes);
            var output = new List<List<Gesture>>();

            for (int i = 0; i < set.Gestures.Length; ++i)
            {
                // i indexes the full set.Gestures array even when filtering, so ClassId keeps the
                // type's position in the dataset: with gestures {a, b, c} and filter {c}, the
                // single returned list gets ClassId 2. Output follows set order, not filter order.
                if (types == null || types.Contains(set.Gestures[i]))
                {
                    var gesturesI = Read(Path.Combine(set.Folder, participant, set.Gestures[i]));

                    // guardar id de gesto para facilitar clasificacion
                    foreach (var g in gesturesI)
                        g.ClassId = i;

                    output.Add(gesturesI);
                }
            }

            return output;
        }

        public static List<List<List<Gesture>>> Read(DataSet set, string[] gestureTypes = null, bool verbose = false)
        {
            var output = new List<List<List<Gesture>>>();

            foreach(string p in set.Participants)
            {
                if (verbose)
                    Console.WriteLine("Loading data from participant {0}: ... ", p);

                output.Add(Read(set, p, gestureTypes));
            }

            return output;
        }

        public static List<Gesture> Read(DataSet set, string participant, string gestureType)
        {
            // The result has an entry only when gestureType is in set.Gestures; otherwise the list
            // is empty and [0] throws.
            return Read(set, participant, new[] { gestureType })[0];
        }
    }
}
