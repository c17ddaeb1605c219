using System;
using System.Runtime;
using NUnit.Framework;

namespace Geometry.NUnit
{
	/// <summary>
	/// Test the functions of the Function2D class.
	/// </summary>
	[TestFixture]
	public class Test_Function
	{
		/// <summary>
		/// Test the constructors.
		/// </summary>
		[Test]
		public void Constructor()
		{
			Function2D f = new Function2D(100);
			// A new function reports its full capacity as Count before any point is added.
			Assert.AreEqual(f.Count, 100);
			int i;
			for (i=0; i<100; i++) {
				f.x[i] = i;
				f.y[i] = i*i;
			}
			for (i=0; i<100; i++) {
				Assert.AreEqual(i, f.x[i]);
				Assert.AreEqual(i*i, f.y[i]);
			}
			// A negative capacity gives an empty function rather than throwing.
			Function2D f2 = new Function2D(-2);
			Assert.AreEqual(0, f2.Count);
		}
		/// <summary>
		/// Check the addition of points to a function.
		/// </summary>
		[Test]
		public void Add()
		{
			Function2D f = new Function2D(100);
			Assert.AreEqual(100, f.Count);
			int i;
			for (i=0; i<100; i++) {
				f.Add(3*i, 5*i*i - 3*i + 2);
			}
			// Once the function is full, Add throws IndexOutOfRangeException every time and leaves
			// the stored points intact.
			for (int j=0; j < 10; j++) {
				bool success = false;
				try {
					f.Add(20, 30);
				} catch (IndexOutOfRangeException e) {
					success = true;
					Console.WriteLine(e.ToString());
				}
				Assert.AreEqual(true, success);
			}
			for (i=0; i<100; i++) {
				Assert.AreEqual(3*i, f.x[i]);
				Assert.AreEqual(5*i*i - 3*i + 2, f.y[i]);
			}
			// After Clear, Add fills again from index 0.
			f.Clear();
			for (i=0; i<100; i++) {
				f.Add(i, 2*i);
			}
			for (i=0; i<100; i++) {
				Assert.AreEqual(i, f.x[i]);
				Assert.AreEqual(2*i, f.y[i]);
			}
		}
		/// <summary>
		/// Check the function GetIndexForY.
		/// </summary>
		[Test]
		public void GetIndexForY()
		{
			Function2D f = new Function2D(100);
			for (int i=0; i<100; i++) {
				f.x[i] = i;
				f.y[i] = i*i;
			}
			// For y=0 the expected return value is the first point.
			Assert.AreEqual(0, f.GetIndexForY(0));
			// Values below the range clamp to the first index and values above it to the last.
			Assert.AreEqual(0, f.GetIndexForY(-10));
			Assert.AreEqual(99, f.GetIndexForY(10000));
			Assert.AreEqual(99, f.GetIndexForY(1000000));
			for (int i=0; i<100; i++) {
				Assert.AreEqual(i, f.GetIndexForY(i*i));
			}
			for (int i=0; i<100; i++) {
				// For y between i² and (i+1)², the lookup returns the lower index i. For example,
				// 1700 lies between 41²=1681 and 42²=1764, so it gives 41.
				Assert.AreEqual(i, f.GetIndexForY(i*i+(2*i+1)/2));
			}
			Assert.AreEqual(41, f.GetIndexForY(1700));
		}
		/// <summary>
		/// Check the function GetIndexForX.
		/// </summary>
		[Test]
		public void GetIndexForX()
		{
			Function2D f = new Function2D(100);
			for (int i=0; i<100; i++) {
				f.x[i] = i;
				f.y[i] = i*i;
			}
			// For x=0 the expected return value is the first point.
			Assert.AreEqual(0, f.GetIndexForX(0));
			Assert.AreEqual(0, f.GetIndexForX(-10));
			Assert.AreEqual(99, f.GetIndexForX(99));
			Assert.AreEqual(99, f.GetIndexForX(1000));
			for (int i=0; i<100; i++) {
				Assert.AreEqual(i, f.GetIndexForX(i));
			}
			for (int i=0; i<100; i++) {
				// A fractional x between x[i] and x[i+1] maps to the lower index i.
				Assert.AreEqual(i, f.GetIndexForX(i+0.5));
			}
			Assert.AreEqual(41, f.GetIndexForX(41.97));
		}
		/// <summary>
		/// Check the function GetYForX.
		/// </summary>
		[Test]
		public void GetYForX()
		{
			Function2D f = new Function2D(100);
			for (int i=0; i<100; i++) {
				f.x[i] = i;
				f.y[i] = i*i;
			}
			// For x=0 the expected return value is the first point.
			Assert.AreEqual(0, f.GetYForX(0));
			Assert.AreEqual(0, f.GetYForX(-10));
			Assert.AreEqual(99*99, f.GetYForX(99));
			Assert.AreEqual(99*99, f.GetYForX(1000));
			for (int i=0; i<100; i++) {
				Assert.AreEqual(f.y[i], f.GetYForX(f.x[i]));
			}
			for (int i=0; i<99; i++) {
				// Between samples the y value is interpolated linearly. For example, x=0.5 gives
				// (0+1)/2 = 0.5.
				Assert.AreEqual((f.y[i] + f.y[i+1])/2, f.GetYForX((f.x[i] + f.x[i+1])/2));
			}
		}
		/// <summary>
		/// Check the function GetXForY.
		/// </summary>
		[Test]
		public void GetXForY()
		{
			Function2D f = new Function2D(100);
			for (int i=0; i<100; i++) {
				f.x[i] = i+5;
				f.y[i] = i*i;
			}
			// For y=0 the expected return value is the first point.
			Assert.AreEqual(5, f.GetXForY(0));
			Assert.AreEqual(5, f.GetXForY(-10));
			Assert.AreEqual(104, f.GetXForY(99*99));
			Assert.AreEqual(104, f.GetXForY(99*99+10));
			for (int i=0; i<100; i++) {
				Assert.AreEqual(5+i, f.GetXForY(f.y[i]));
			}
			for (int i=0; i<99; i++) {
				// (i*i+(i+1)*(i+1))/2 => mean value for y axis of pairs of points (i,i*i), (i+1,(i+1)*(i+1));
				// 5+i+0.5 => mean value of x values of pairs (i,i*i), (i+1,(i+1)*(i+1));
				// Thus y coordinate is (i*i+(i+1)*(i+1))/2 and should graphically correspond to an x coordinate
				// of (5+i+0.5) since both points define a line from (i,i*i) to (i+1,(i+1)*(i+1)).
				Assert.AreEqual(5+i+0.5, f.GetXForY((i*i + (i+1)*(i+1))/2.0));
			}
		}
		/// <summary>
		/// Test the functions related to min/max x and y values.
		/// </summary>
		[Test]
		public void MinMaxXY()
		{
			Function2D f = new Function2D(100);
			for (int i=0; i<100; i++) {
				f.Add(3+i, 100-i*i);
			}
			Assert.AreEqual(3, f.GetMinX());
			Assert.AreEqual(3+99, f.GetMaxX());
			// The minimum y is 100 - 99² = -9701.
			Assert.AreEqual(-9701, f.GetMinY());
			Assert.AreEqual(100, f.GetMaxY());
			// Limited to indices 0..80, the minimum is 100 - 80² = -6300, so the upper bound is
			// inclusive.
			Assert.AreEqual(-6300, f.GetMinY(0, 80));
			Assert.AreEqual(100-2*2, f.GetMaxY(2, 99));
		}
		/// <summary>
		/// Test the function IsAscending.
		/// </summary>
		[Test]
		public void IsAscending()
		{
			Function2D f = new Function2D(100);
			for (int i=0; i<100; i++) {
				f.Add(i, 3*i);
			}
			// Ascending is judged on y.
			Assert.AreEqual(true, f.IsAscending());
			Assert.AreEqual(true, f.IsStrictlyAscending());
			// 150 is greater than y[41] = 123, so the order breaks.
			f.y[40] = 150;
			Assert.AreEqual(false, f.IsAscending());
			Assert.AreEqual(false, f.IsStrictlyAscending());
			// 123 equals y[41]. Equal neighbours still count as ascending but not as strictly
			// ascending.
			f.y[40] = 123;
			Assert.AreEqual(true, f.IsAscending());
			Assert.AreEqual(false, f.IsStrictlyAscending());
		}
		/// <summary>
		/// Test the function Clone: check deep copy.
		/// </summary>
		[Test]
		public void Clone()
		{
			Function2D f1 = new Function2D(100);
			int i;
			for (i=0; i<80; i++) {
				f1.Add(i, 3*i);
			}
			Function2D f2 = f1.Clone();
			// A clone keeps the full capacity, and unfilled slots stay 0.
			Assert.AreEqual(100, f2.Count);
			for (int j=0; j<80; j++) {
				Assert.AreEqual(j, f2.x[j]);
				Assert.AreEqual(3*j, f2.y[j]);
			}
			for (int j=80; j<100; j++) {
				Assert.AreEqual(0, f2.x[j]);
				Assert.AreEqual(0, f2.y[j]);
			}
			// Changing f1 must not affect f2, which shows that the clone holds its own arrays.
			for (i=0; i<100; i++) {
				f1.x[i] = 2*i;
				f1.y[i] = 10*i;
			}
			for (int j=0; j<80; j++) {
				Assert.AreEqual(j, f2.x[j]);
				Assert.AreEqual(3*j, f2.y[j]);
			}
			for (int j=80; j<100; j++) {
				Assert.AreEqual(0, f2.x[j]);
				Assert.AreEqual(0, f2.y[j]);
			}
			// The clone keeps the fill position, so Add continues from index 80.
			for (i=80; i<100; i++) {
				f2.Add(i, 3*i);
			}
			for (i=0; i<100; i++) {
				Assert.AreEqual(i, f2.x[i]);
				Assert.AreEqual(3*i, f2.y[i]);
			}
		}
	}
}
