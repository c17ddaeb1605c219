using System;
namespace Geometry {
    /// <summary>
    /// Interval of values: [Inf-Sup]
    /// </summary>
    public class Interval {
        #region Private fields
        double inf;
        double sup;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new empty interval to hold no values.
        /// </summary>
        public Interval() {
            // Inf starts above Sup, so Contains is false for every value. The first Update sets
            // both limits to that value.
            this.inf = double.MaxValue;
            // double.MinValue is the most negative double, not the smallest positive one, so any
            // value passes the upper check.
            this.sup = double.MinValue;
        }
        /// <summary>
        /// Creates a new interval between the given double values.
        /// The order of the supplied values does not matter.
        /// </summary>
        /// <param name="inf">Inferior limit of the interval.</param>
        /// <param name="sup">Superior limit of the interval.</param>
        public Interval(double inf, double sup) {
            // The limits are sorted, so Interval(5, 2) becomes [2 - 5].
            this.inf = Math.Min(inf, sup);
            this.sup = Math.Max(inf, sup);
        }
        /// <summary>
        /// Creates a new Interval which is a copy of this one.
        /// </summary>
        /// <returns>Clone of the interval.</returns>
        public Interval Clone() {
            return new Interval(this.inf, this.sup);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Returns the lower limit of the interval.
        /// </summary>
        public double Inf {
            get {
                return inf;
            }
        }
        /// <summary>
        /// Returns the upper limit of the interval.
        /// </summary>
        public double Sup {
            get {
                return sup;
            }
        }
        /// <summary>
        /// Returns the central value of the interval; i.e., (inf+sup)/2.
        /// </summary>
        public double Middle {
            get {
                // For an empty interval this gives (MaxValue + MinValue)/2 = 0, not a meaningful
                // centre.
                return (inf + sup) / 2;
            }
        }
        #endregion
        #region Interval methods
        /// <summary>
        /// Updates the Interval values given the new values.
        /// If the interval contains the new value, then it is left unchanged.
        /// Otherwise, we update either the inferior limit of the interval or
        /// the superior limit of the interval, to contain the new value.
        /// </summary>
        /// <param name="value">Value to update the interval for.</param>
        public void Update(double value) {
            if (value < inf)
                inf = value;
            if (value > sup)
                sup = value;
        }
        /// <summary>
        /// Checks whether a given value is inside the interval.
        /// </summary>
        /// <param name="value">Value to be checked.</param>
        /// <returns>True if the interval contains the given value.</returns>
        public bool Contains(double value) {
            // Both limits are inclusive.
            if (inf <= value && value <= sup)
                return true;
            return false;
        }
        #endregion
        #region Overriden methods
        /// <summary>
        /// Returns a format string [inf - sup]
        /// </summary>
        public override string ToString() {
            // Two decimals are shown and the leading zero is dropped, so 0.5 prints as ".50".
            return String.Format("[{0:.00} - {1:.00}]", inf, sup);
        }
        #endregion
    }
}
