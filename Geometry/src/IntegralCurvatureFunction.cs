using System;
namespace Geometry {
	/// <summary>
	/// Encapsulates a function obtained from the integral of the curvature.
	/// </summary>
	public class IntegralCurvatureFunction : Function2D
	{
		/// <summary>
		/// Creates a new integral function from the given points.
		/// The integral function is defined by computing the curvature function
		/// and then integrating this function.
		/// </summary>
		/// <param name="points">Points to compute the function for.</param>
		public IntegralCurvatureFunction(Point[] points) : base(points.Length)
		{
			ComputeIntegralFromCurvature(new CurvatureFunction(points));
		}
		/// <summary>
		/// Creates a new integral function from the given curvature function.
		/// </summary>
		/// <param name="curvature">Curvature function.</param>
		public IntegralCurvatureFunction(CurvatureFunction curvature) : base(curvature.Count)
		{
			ComputeIntegralFromCurvature(curvature);
		}
		private void ComputeIntegralFromCurvature(CurvatureFunction curvature) {
			int count = curvature.Count;
			// Compute the integral of the absolute values of the curvature.
			double integral = 0.0;
			// The integral starts at 0 at the first x. A curvature function with no points throws
			// here.
			Add(curvature.x[0], integral);
			for (int i=1; i<count; i++) {
				double curr = Math.Abs(curvature.y[i]);
				double prev = Math.Abs(curvature.y[i-1]);
				// A trapezoid on |curvature|, so the integral never decreases. For example, |y|
				// values of 1 and 3 over dx=2 add 4.
				double partialArea = (curr + prev)/2*(curvature.x[i] - curvature.x[i-1]);
				integral = integral + partialArea;
				Add(curvature.x[i], integral);
			}
		}
		/// <summary>
		/// Creates a new integral function from the given function.
		/// The two provided functions should be equal and this new function does not need computation.
		/// The creation of this function sorves to provide the equals operator for integral functions.
		/// </summary>
		/// <param name="function">Function.</param>
		public IntegralCurvatureFunction(Function2D function) : base(function.Count)
		{
			// Count is the capacity taken from function.Count, so every point of the source is
			// copied, including unfilled zero slots.
			for (int i=0; i<Count; i++) {
				Add(function.x[i], function.y[i]);
			}
		}
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		public IntegralCurvatureFunction Clone() {
			// Copies through the Function2D constructor, so no curvature is recomputed.
			return new IntegralCurvatureFunction(this);
		}
	}
}
