using System;
using System.Runtime;
using NUnit.Framework;

namespace Geometry.NUnit {
    /// <summary>
    /// Test the functions of the Functions2DCollection class.
    /// </summary>
    [TestFixture]
    public class Test_FunctionsCollection {
        /// <summary>
        /// Test the constructors.
        /// </summary>
        [Test]
        public void Constructors() {
            Functions2DCollection coll = new Functions2DCollection();
            Assert.AreEqual(0, coll.Count);
        }
        /// <summary>
        /// Check the addition of functions to a collection.
        /// </summary>
        [Test]
        public void Add() {
            Functions2DCollection coll = new Functions2DCollection();
            int i;
            for (i = 0; i < 100; i++) {
                coll.Add(new Function2D(i));
                Assert.AreEqual(i + 1, coll.Count);
            }
            Assert.AreEqual(100, coll.Count);
            for (i = 0; i < 100; i++) {
                // Function2D(0) is included and gives an empty function at index 0.
                Assert.AreEqual(i, coll[i].Count);
            }
            int[] wrongInxs = { -100, -1, 100, 1000 };
            for (int j = 0; j < wrongInxs.Length; j++) {
                Assert.Throws<IndexOutOfRangeException>(() => { Function2D f = coll[wrongInxs[j]]; });
            }
        }

        /// <summary>
        /// The curve with the least alignment cost against the others is the reference.
        /// </summary>
        [Test]
        public void PerformAverage_Reference() {
            Functions2DCollection coll = new Functions2DCollection();
            coll.Add(Test_Function2DAlignment.Curve(0, 0, 1, 1, 2, 2, 3, 3));
            coll.Add(Test_Function2DAlignment.Curve(0, 4, 1, 5, 2, 6, 3, 7));
            coll.Add(Test_Function2DAlignment.Curve(0, 2, 1, 3, 2, 4, 3, 5));
            Function2D avg = null, stdev = null;
            Assert.AreEqual(2, coll.PerformAverage(ref avg, ref stdev, false));
        }

        /// <summary>
        /// Alike curves average to themselves with zero deviation; sorting reorders the average by x.
        /// </summary>
        [Test]
        public void PerformAverage_AlikeCurves() {
            Functions2DCollection coll = new Functions2DCollection();
            for (int i = 0; i < 3; i++)
                coll.Add(Test_Function2DAlignment.Curve(3, 0, 2, 1, 1, 4, 0, 9));
            Function2D avg = null, stdev = null;
            Assert.AreEqual(0, coll.PerformAverage(ref avg, ref stdev, false));
            CollectionAssert.AreEqual(new double[] { 3, 2, 1, 0 }, avg.x);
            CollectionAssert.AreEqual(new double[] { 0, 1, 4, 9 }, avg.y);
            CollectionAssert.AreEqual(new double[4], stdev.x);
            CollectionAssert.AreEqual(new double[4], stdev.y);

            coll.PerformAverage(ref avg, ref stdev, true);
            CollectionAssert.AreEqual(new double[] { 0, 1, 2, 3 }, avg.x);
            CollectionAssert.AreEqual(new double[] { 9, 4, 1, 0 }, avg.y);
        }

        /// <summary>
        /// A single curve has no matches, yet its sorted average still comes back; with two curves
        /// each reference point has one match, whose deviation is 0.
        /// </summary>
        [Test]
        public void PerformAverage_FewCurves() {
            Functions2DCollection coll = new Functions2DCollection();
            coll.Add(Test_Function2DAlignment.Curve(0, 0, 1, 1, 2, 4));
            Function2D avg = null, stdev = null;
            Assert.AreEqual(0, coll.PerformAverage(ref avg, ref stdev, true));
            coll.Add(Test_Function2DAlignment.Curve(0, 0, 1, 1, 2, 4));
            coll.PerformAverage(0, ref avg, ref stdev, false);
            CollectionAssert.AreEqual(new double[3], stdev.x);
            CollectionAssert.AreEqual(new double[3], stdev.y);
        }
    }
}
