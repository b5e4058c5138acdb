using System;
using System.Windows.Forms;

namespace Pelrevan.SMC100.AppletToolBox
{
    /// <summary>
    /// List of the positions of a MemorizedPositionManager.
    /// </summary>
    public class MemorizePositionListBox : ListBox
    {
        private MemorizedPositionManager m_memorizedPositionManager;

        /// <summary>
        /// Manager listed; the list is filled again each time it adds a position.
        /// </summary>
        public MemorizedPositionManager MemorizedPositionManager
        {
            get { return m_memorizedPositionManager; }
            set
            {
                if (m_memorizedPositionManager != null)
                {
                    m_memorizedPositionManager.Changed -= Manager_Changed;
                }
                m_memorizedPositionManager = value;
                if (m_memorizedPositionManager != null)
                {
                    m_memorizedPositionManager.Changed += Manager_Changed;
                }
            }
        }

        #region methods
        /// <summary>
        /// Empties the list.
        /// </summary>
        public void Reseted()
        {
            Items.Clear();
        }

        /// <summary>
        /// Lists the position at index.
        /// </summary>
        public void Insert(int index, MemorizedPositionManager.MemorizePosition position)
        {
            Items.Insert(index, position);
        }

        /// <summary>
        /// Double-clicking an entry moves the stage to that position.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (m_memorizedPositionManager != null && SelectedIndex >= 0)
            {
                m_memorizedPositionManager.MoveToPosition(SelectedIndex);
            }
        }

        private void Manager_Changed()
        {
            Reseted();
            for (int i = 0; i < m_memorizedPositionManager.CurrentMemorizePositionsIndex; i++)
            {
                Insert(i, m_memorizedPositionManager.GetMemorizePosition(i));
            }
        }
        #endregion
    }
}
