using System;
using System.Collections.Generic;

namespace Geometry {
    /// <summary>
    /// A collection of Functions2D.
    /// </summary>
    public class Functions2DCollection {
        #region Private fields
        private List<Function2D> m_functions = new List<Function2D>();
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new empty collection.
        /// </summary>
        public Functions2DCollection() {
        }
        #endregion

        #region Functions2DCollection methods
        /// <summary>
        /// Appends a function to the collection.
        /// </summary>
        /// <param name="f">The function to be added.</param>
        public void Add(Function2D f) {
            m_functions.Add(f);
        }

        /// <summary>
        /// Returns the number of functions in the collection.
        /// </summary>
        public int Count {
            get {
                return m_functions.Count;
            }
        }
        /// <summary>
        /// Valid indices are 0 to Count-1. The message shows the valid range and the index that was
        /// asked for.
        /// </summary>
        private void CheckRange(int index) {
            if (0 > index || index >= m_functions.Count)
                throw new IndexOutOfRangeException(String.Format("[{0} - {1}] : {2}", 0, m_functions.Count - 1, index));
        }
        /// <summary>
        /// Returns the function at the given index.
        /// </summary>
        /// <param name="index">The position of the function.</param>
        public Function2D this[int index] {
            get {
                CheckRange(index);
                return m_functions[index];
            }
        }
        #region Average and Standard Deviation methods
        /// <summary>
        /// Computes the least-cost reference curve of the collection by 
        /// comparing every curve with every other curve.
        /// </summary>
        /// <param name="avg">Out parameter. The average of the curves.</param>
        /// <param name="stdev">Out parameter. The standard deviation of the average (in Y-dimension).</param>
        /// <param name="sortXValues">Flag to consider an alignment-free mode.</param>
        /// <returns>The index of the reference curve in the collection.</returns>
        public int PerformAverage(ref Function2D avg, ref Function2D stdev, bool sortXValues) {
            // Identify the reference curve - least total cost of alignment against all other curves.
            double minAlignmentCost = 0;
            // -1 marks that no curve has been scored yet, so the first curve always becomes the
            // candidate. With an empty collection it stays -1, and the final call then fails on
            // the indexer.
            int refCurveIndex = -1;
            for (int i = 0; i < m_functions.Count; i++) {
                double alignCost = PerformAverage(i, ref avg, ref stdev, sortXValues);
                if (refCurveIndex == -1 || minAlignmentCost > alignCost) {
                    minAlignmentCost = alignCost;
                    refCurveIndex = i;
                }
            }
            // Perform the average again but using the precise reference curve.
            PerformAverage(refCurveIndex, ref avg, ref stdev, sortXValues);
            return refCurveIndex;
        }
        /// <summary>
        /// Computes the average of the curves in the collection based on a particular reference
        /// curve.
        /// </summary>
        /// <param name="indexReferenceCurve">The index of the reference curve.</param>
        /// <param name="avg">Out parameter. On return, it contains the average of the points in all curves.</param>
        /// <param name="stdev">Out parameter. On return, it contains the standard deviation (in Y dimension) of the average curve.</param>
        /// <param name="sortXValues">Flag indicating whether the average/stdev points must be sorted.</param>
        /// <returns>The total alignment cost of all the other curves against the reference curve.</returns>
        public double PerformAverage(int indexReferenceCurve, ref Function2D avg, ref Function2D stdev, bool sortXValues) {
            Function2D refCurve = m_functions[indexReferenceCurve];
            int averageCount = refCurve.Count;
            Function2D avg2 = new Function2D(averageCount);
            Function2D stdev2 = new Function2D(averageCount);
            // count[i] is how many points of the other curves were aligned to reference point i.
            // Alignment can map several points to the same i, or none.
            double[] count = new double[averageCount];
            // Compute the sum and sum of squares for every point in the average curve.
            for (int i = 0; i < averageCount; i++) {
                avg2.x[i] = 0; avg2.y[i] = 0;
                stdev2.x[i] = 0; stdev2.y[i] = 0;
                count[i] = 0;
            }
            double totalAlignmentCost = 0;
            // Compare the reference curve R against the other curves C
            for (int ifunc = 0; ifunc < m_functions.Count; ifunc++) {
                if (ifunc != indexReferenceCurve) {
                    Function2D curve = m_functions[ifunc];
                    Function2DAlignment align = new Function2DAlignment(refCurve, curve);
                    align.Align();
                    PairList pairs = align.Pairs;
                    totalAlignmentCost += align.AlignmentCost;
                    for (int i = 0; i < pairs.Count; i++) {
                        int iRef = pairs[i].i;
                        int iCurve = pairs[i].j;
                        avg2.x[iRef] += curve.x[iCurve];
                        avg2.y[iRef] += curve.y[iCurve];
                        stdev2.x[iRef] += curve.x[iCurve] * curve.x[iCurve];
                        stdev2.y[iRef] += curve.y[iCurve] * curve.y[iCurve];
                        count[iRef]++;
                    }
                }
            }
            for (int ipt = 0; ipt < averageCount; ipt++) {
                // A reference point with count 0 divides zero by zero and yields NaN. The sorted
                // mode skips these points.
                avg2.x[ipt] = avg2.x[ipt] / count[ipt];
                avg2.y[ipt] = avg2.y[ipt] / count[ipt];
                // Change the standard deviation to be the sample standard deviation instead of
                // the population standard deviation. A single match has no spread to correct.
                double correction = count[ipt] > 1 ? count[ipt] / (count[ipt] - 1) : 1;
                // The variance is E[v²] - mean². Abs guards against small negative results from
                // rounding before the square root is taken.
                stdev2.x[ipt] = Math.Sqrt(correction * Math.Abs(stdev2.x[ipt] / count[ipt] - avg2.x[ipt] * avg2.x[ipt]));
                stdev2.y[ipt] = Math.Sqrt(correction * Math.Abs(stdev2.y[ipt] / count[ipt] - avg2.y[ipt] * avg2.y[ipt]));
            }

            if (sortXValues) {
                avg = new Function2D(averageCount);
                stdev = new Function2D(averageCount);
                // A selection sort by mean x, over points that had matches. Setting count to 0
                // removes a picked point. Once only unmatched points are left, index stays at -1
                // and the sort stops; their slots keep 0.
                for (int i = 0; i < averageCount; i++) {
                    double min = 0;
                    int index = -1;
                    for (int j = 0; j < averageCount; j++)
                        if (count[j] > 0) {
                            if (index == -1 || min > avg2.x[j]) {
                                index = j;
                                min = avg2.x[j];
                            }
                        }
                    if (index == -1)
                        break;
                    avg.Add(avg2.x[index], avg2.y[index]);
                    stdev.Add(stdev2.x[index], stdev2.y[index]);
                    count[index] = 0;
                }
            }
            else {
                avg = avg2.Clone();
                stdev = stdev2.Clone();
            }

            return totalAlignmentCost;
        }
        #endregion
        #endregion
    }
}
