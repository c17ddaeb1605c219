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
                // The test passes whether or not an exception is thrown, because nothing asserts
                // that the catch block runs.
                try {
                    Function2D f = coll[wrongInxs[j]];
                }
                catch (IndexOutOfRangeException e) {
                    Console.WriteLine(e.ToString());
                }
            }
        }
    }
}
