using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Pelrevan.SMC100.AppletToolBox
{
    /// <summary>
    /// Rolling buffer of memorized positions of one controller, newest first, kept in the
    /// configuration as one string.
    /// </summary>
    public class MemorizedPositionManager
    {
        /// <summary>
        /// Notification without arguments
        /// </summary>
        public delegate void ChangedHandler();

        /// <summary>
        /// A memorized position: its name and the position of each axis.
        /// </summary>
        public class MemorizePosition
        {
            private readonly string m_name;
            private readonly Dictionary<int, double> m_points;

            public MemorizePosition(string name, Dictionary<int, double> points)
            {
                m_name = name;
                m_points = points;
            }

            /// <summary>Name, the time the position was memorized</summary>
            public string Name
            {
                get { return m_name; }
            }

            /// <summary>Positions in axis order, separated by ", "; for example "12.5"</summary>
            public string PointStr
            {
                get { return string.Join(", ", m_points.OrderBy(p => p.Key).Select(p => p.Value.ToString("R", CultureInfo.InvariantCulture))); }
            }

            /// <summary>Position of each axis, by axis number</summary>
            public Dictionary<int, double> Points
            {
                get { return m_points; }
            }

            public override string ToString()
            {
                return string.Format("{0} ({1})", m_name, PointStr);
            }
        }

        #region private datas
        private readonly int m_nbAxes;
        private readonly List<MemorizePosition> m_positions = new List<MemorizePosition>();
        private int m_maxMemorizePosition = 1;
        private int m_axis;
        private DeviceInterface m_device;
        #endregion

        /// <summary>
        /// Raised when a position is added.
        /// </summary>
        public event ChangedHandler Changed;

        /// <summary>
        /// Manager for positions of nbAxes axes, numbered from 0.
        /// </summary>
        public MemorizedPositionManager(int nbAxes)
        {
            m_nbAxes = nbAxes;
        }

        #region properties
        /// <summary>Depth of the buffer; the oldest positions beyond it are dropped</summary>
        public int MaxMemorizePosition
        {
            get { return m_maxMemorizePosition; }
            set
            {
                m_maxMemorizePosition = value;
                Trim();
            }
        }

        /// <summary>Number of positions held</summary>
        public int CurrentMemorizePositionsIndex
        {
            get { return m_positions.Count; }
        }

        /// <summary>
        /// The positions as "name=value, value;name=value", newest first, values in invariant
        /// culture.
        /// </summary>
        public string ConfigurationString
        {
            get { return string.Join(";", m_positions.Select(p => p.Name + "=" + p.PointStr)); }
            set
            {
                m_positions.Clear();
                foreach (string entry in (value ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = entry.Split('=');
                    string[] values = parts[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    Dictionary<int, double> points = new Dictionary<int, double>();
                    for (int axis = 0; axis < values.Length && axis < m_nbAxes; axis++)
                    {
                        points.Add(axis, double.Parse(values[axis], CultureInfo.InvariantCulture));
                    }
                    m_positions.Add(new MemorizePosition(parts[0], points));
                }
                Trim();
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Device and axis whose positions are memorized.
        /// </summary>
        public void initializeInterface(int axis, DeviceInterface device)
        {
            m_axis = axis;
            m_device = device;
        }

        /// <summary>
        /// Memorizes the points under the current time, drops the oldest beyond the depth and
        /// raises Changed.
        /// </summary>
        public MemorizePosition AddPosition(Dictionary<int, double> points)
        {
            MemorizePosition position = new MemorizePosition(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), points);
            m_positions.Insert(0, position);
            Trim();
            if (Changed != null)
            {
                Changed();
            }
            return position;
        }

        /// <summary>
        /// Position at index, 0 being the newest.
        /// </summary>
        public MemorizePosition GetMemorizePosition(int index)
        {
            return m_positions[index];
        }

        /// <summary>
        /// Moves the device to the position at index, 0 being the newest. A position without a
        /// value for the manager's axis, or no device, leaves the stage where it is.
        /// </summary>
        public void MoveToPosition(int index)
        {
            double target;
            if (m_device != null && GetMemorizePosition(index).Points.TryGetValue(m_axis, out target))
            {
                m_device.MoveAbsolute(target);
            }
        }

        private void Trim()
        {
            if (m_positions.Count > m_maxMemorizePosition)
            {
                m_positions.RemoveRange(m_maxMemorizePosition, m_positions.Count - m_maxMemorizePosition);
            }
        }
        #endregion
    }
}
