using System.Globalization;

namespace Pelrevan.SMC100
{
    /// <summary>
    /// Interval of positions from Left to Right, compared by value.
    /// </summary>
    public class Range
    {
        #region private datas
        private readonly double m_left;
        private readonly double m_right;
        #endregion

        /// <summary>
        /// Interval from left to right
        /// </summary>
        public Range(double left, double right)
        {
            m_left = left;
            m_right = right;
        }

        /// <summary>Start of the interval</summary>
        public double Left
        {
            get { return m_left; }
        }

        /// <summary>End of the interval</summary>
        public double Right
        {
            get { return m_right; }
        }

        /// <summary>
        /// Reads "left; right", numbers in the current culture; for example "-12.5; 25".
        /// </summary>
        public static Range Parse(string text)
        {
            string[] bounds = text.Split(';');
            return new Range(double.Parse(bounds[0], CultureInfo.CurrentCulture), double.Parse(bounds[1], CultureInfo.CurrentCulture));
        }

        #region equality
        /// <summary>
        /// Same bounds; NaN bounds equal NaN bounds.
        /// </summary>
        public override bool Equals(object obj)
        {
            Range other = obj as Range;
            return !ReferenceEquals(other, null) && m_left.Equals(other.m_left) && m_right.Equals(other.m_right);
        }

        public override int GetHashCode()
        {
            return m_left.GetHashCode() ^ (m_right.GetHashCode() * 31);
        }

        public static bool operator ==(Range a, Range b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(Range a, Range b)
        {
            return !(a == b);
        }
        #endregion
    }
}
