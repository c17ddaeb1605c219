/*
 * Tests GestureIO reading of gesture XML files in a temporary folder made fresh for each test.
 * SetUp points the static GestureIO.Folder at a new random path, each test creates its files there
 * through Write, and TearDown deletes the whole tree. Read_File checks that strokes and points
 * parse from one file and that an absent name reads as empty. Read_DataSet builds two participants
 * with three types each, then checks reading with a type filter and reading a single participant
 * and type.
 */
using System.IO;
using System.Linq;
using System.Collections.Generic;
using NUnit.Framework;

namespace GestureSharpToolkit.NUnit
{
    [TestFixture]
    public class Test_GestureIO
    {
        private string folder;

        [SetUp]
        public void SetUp()
        {
            // A random name per test keeps files from one test out of the next; the directory
            // itself is only created by Write.
            folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Read resolves names against this static setting, so it must be assigned before any
            // read in the test.
            GestureIO.Folder = folder;
        }

        [TearDown]
        public void TearDown()
        {
            // Recursive, since Read_DataSet leaves nested participant folders behind.
            Directory.Delete(folder, true);
        }

        private void Write(string name, string gestures)
        {
            string path = Path.Combine(folder, name + ".xml");
            // Also creates any subfolders carried in name, such as set/P1 for set/P1/circle.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Every file gets a single Gestures root around the Gesture elements passed in.
            File.WriteAllText(path, "<Gestures>" + gestures + "</Gestures>");
        }

        [Test]
        public void Read_File()
        {
            Write("sample",
                "<Gesture><Stroke><Point X=\"1\" Y=\"2\" Z=\"3\" T=\"4\"/><Point X=\"5\" Y=\"6\" Z=\"7\" T=\"8\"/></Stroke>" +
                "<Stroke><Point X=\"9\" Y=\"10\" Z=\"11\" T=\"12\"/></Stroke></Gesture>" +
                "<Gesture><Stroke><Point X=\"0.5\" Y=\"-1\" Z=\"0\" T=\"1.5\"/></Stroke></Gesture>");
            List<Gesture> gestures = GestureIO.Read("sample");

            Assert.AreEqual(2, gestures.Count);
            var first = gestures[0].Points;
            CollectionAssert.AreEqual(new[] { 1.0, 5, 9 }, first.Select(p => p.X));
            CollectionAssert.AreEqual(new[] { 2.0, 6, 10 }, first.Select(p => p.Y));
            CollectionAssert.AreEqual(new[] { 3.0, 7, 11 }, first.Select(p => p.Z));
            CollectionAssert.AreEqual(new[] { 4.0, 8, 12 }, first.Select(p => p.T));
            // The stroke index restarts with every gesture.
            CollectionAssert.AreEqual(new[] { 0, 0, 1 }, first.Select(p => p.StrokeID));
            var second = gestures[1].Points.Single();
            CollectionAssert.AreEqual(new[] { 0.5, -1, 0, 1.5 }, new[] { second.X, second.Y, second.Z, second.T });
            Assert.AreEqual(0, second.StrokeID);

            // A name with no file behind it gives an empty list and not an exception.
            Assert.AreEqual(0, GestureIO.Read("missing").Count);
        }

        [Test]
        public void Read_DataSet()
        {
            var set = new DataSet { Folder = "set", Participants = new[] { "P1", "P2" }, Gestures = new[] { "circle", "line", "vee" } };
            // Each file holds two gestures whose single point has X = 10 * participant + type.
            for (int p = 0; p < 2; p++)
                for (int t = 0; t < 3; t++)
                {
                    string gesture = "<Gesture><Stroke><Point X=\"" + (10 * p + t) + "\" Y=\"0\" Z=\"0\" T=\"0\"/></Stroke></Gesture>";
                    Write(Path.Combine("set", set.Participants[p], set.Gestures[t]), gesture + gesture);
                }

            // The result has one list per participant, each holding one gesture list per kept
            // type.
            var all = GestureIO.Read(set, new[] { "vee", "circle" });

            Assert.AreEqual(2, all.Count);
            for (int p = 0; p < 2; p++)
            {
                // The filtered types come in the data set's order, and ClassId is the index in set.Gestures.
                Assert.AreEqual(2, all[p].Count);
                AssertGestures(all[p][0], 10 * p, 0);
                AssertGestures(all[p][1], 10 * p + 2, 2);
            }
            // P2 is participant 1 and line is type 1, so both points have X = 10 * 1 + 1 = 11 and
            // ClassId 1.
            AssertGestures(GestureIO.Read(set, "P2", "line"), 11, 1);
        }

        private static void AssertGestures(List<Gesture> gestures, double x, int classId)
        {
            // Each file was written with the same gesture twice, hence the count of 2.
            Assert.AreEqual(2, gestures.Count);
            foreach (var g in gestures)
            {
                Assert.AreEqual(x, g.Points.Single().X);
                Assert.AreEqual(classId, g.ClassId);
            }
        }
    }
}
