using System;
using System.Windows.Forms;

using Pelrevan.SMC100.AppletFormInterface;

namespace Pelrevan.SMC100.AppletToolBox
{
    /// <summary>
    /// Combo box listing the motor axes by address, as "address: description".
    /// </summary>
    public class AxisComboBox : ComboBox
    {
        /// <summary>
        /// Upper bound on axes: the list setter only accepts fewer than this many ';'-separated
        /// pieces, and the address setter only keeps indexes below it.
        /// </summary>
        private const int NB_MAX_AXES = 31;

        #region private datas
        private int             m_currentIndex = -1;
        private IAxisDeviceInterface m_device;
        private bool            m_removing;
        #endregion

        #region events
        event EventHandler      m_selectedAxisChanged;
        #endregion

        public AxisComboBox()
        {
        }

        public IAxisDeviceInterface Device
            {
            get { return m_device; }
            set { m_device = value;}
            }

        #region methods
        public void initializeInterface ( IAxisDeviceInterface dev )
            {
            // A null device is ignored, and the current list and device are kept.
            if (dev != null)
                {
                m_device = dev;

                // Only the address of the first listed item (the configured one, set through
                // SelectedAxesString) is queried, or address 1 when the list is empty. Setting
                // SelectedIndex afterwards raises SelectedAxisChanged.
                int address = (Items.Count > 0) ? Convert.ToInt32(GetItemText(Items[0]).Split(':')[0]) : 1;
                Reseted ();
                FillItem ( address );
                if (Items.Count > 0)
                    {
                    SelectedIndex = 0;
                    }
                }
            }
        #endregion

        /// <summary>
        /// Event fired when selection has changed.
        /// Notify the selected axis changed.
        /// </summary>
        public event EventHandler SelectedAxisChanged
            {
            add     { m_selectedAxisChanged += value; }
            remove  { m_selectedAxisChanged -= value; }
            }

        /// <summary>
        /// Get or set selected axis address.
        /// </summary>
        public int SelectedAxisAddress
            {
            get 
                {
                int nAddress = 0;
                if ( m_currentIndex >= 0 && m_currentIndex < Items.Count )
                    {
                    string strDescription = GetItemText( Items[m_currentIndex] );
                    nAddress = GetAddress(strDescription);
                    }
                return nAddress;
                }

            set
                {
                // Moves only the internal index used by the getters. The displayed selection stays
                // as it was, and no event is raised.
                int index = SearchAddress(value);
                if (index >= 0 && index < NB_MAX_AXES)
                    m_currentIndex = index;
                }
            }

        /// <summary>
        /// Get selected axis description.
        /// </summary>
        public string SelectedAxisDescription
            {
            get
                {
                string strDescription = String.Empty;

                // This is the item text after the "address: " prefix.
                if (m_currentIndex >= 0 && m_currentIndex < Items.Count)
                    {
                    strDescription = GetAxisDescription( GetItemText( Items[m_currentIndex] ) ).TrimStart();
                    }

                return strDescription;
                }
            }

        /// <summary>
        /// Get or set string contained all axes in the combobox :
        /// 2: Port1 Mot1;3: Port2 Mot2;4: Not assigned....
        /// </summary>
        public string SelectedAxesString
            {
            get
                {
                string strAxes = String.Empty;
                int nCount = Items.Count;
                if ( nCount > 0 )
                    {
                    // One slot more than the item count, so Join ends with a ';'. For example, two
                    // items give "2: P1;3: P2;".
                    string[] axe = new string[ nCount + 1 ];
                    string strDesc = String.Empty;

                    for ( int i = 0 ; i < nCount ; i++ )
                        {
                        strDesc = Items[ i ].ToString();
                        
                        if (!String.IsNullOrEmpty( strDesc ))
                            {
                            axe[i] = strDesc;
                            }
                        else
                            {
                            axe[i] = String.Empty;
                            }
                        }
                    
                    strAxes = String.Join( ";", axe );
                    }
                    return strAxes;
                }

            set
                {
                Reseted();

                // The trailing ';' written by the getter produces a final empty piece, which the
                // loop skips. For example, "2: P1;3: P2;" splits into 3 pieces and yields 2 items.
                string[] strAxisList = value.Split(';');

                // A text with 31 or more pieces, trailing empty piece included, leaves the list
                // cleared.
                if ((strAxisList.Length > 0) && strAxisList.Length < NB_MAX_AXES)
                    {
                    for ( int i = 0 ; i < strAxisList.Length ; i++ )
                        {
                        if ( !String.IsNullOrEmpty( strAxisList[i] ) )
                            {
                            Insert ( i, strAxisList[i] );
                            }
                        }
                    }

                if (Items.Count > 0)
                    {
                    // Only the internal index is reset here; SelectedIndex and the displayed text
                    // are not changed.
                    m_currentIndex = 0;
                    }
                }
            }

        /// <summary>
        /// Event when index has changed.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
            {
            // The index is synced before the events are raised, so handlers that read
            // SelectedAxisAddress see the new item. It becomes -1 when nothing is selected.
            // Nothing is raised while Delete removes an item.
            if (m_removing)
                {
                return;
                }
            m_currentIndex = SelectedIndex;

            base.OnSelectedIndexChanged(e);

            if (m_selectedAxisChanged != null)
                {
                m_selectedAxisChanged(this, e);
                }
            }

        /// <summary>
        /// Return axis address from X Y Z axis desc.
        /// </summary>
        public int GetAddress(string strDescription)
            {
            int nAddress = 0;

            // Text without a colon, or with the colon first, gives 0. For example, "12: Port1"
            // gives 12.
            if (strDescription.Length > 0)
                {
                int index = strDescription.IndexOf(':');

                if ( index > 0 )
                    {
                    string strAddress = strDescription.Substring(0, index);
                    if (strAddress.Length > 0)
                        {
                        // Convert.ToInt32 tolerates surrounding spaces but throws FormatException
                        // if the prefix is not a number.
                        nAddress = Convert.ToInt32(strAddress);
                        }
                    }
                }

            return nAddress;
            }

        /// <summary>
        /// Get axis description with no address.
        /// </summary>
        public string GetAxisDescription(string strDescription)
        {
            string strAxeDesc = string.Empty;

            if (strDescription.Length > 0)
            {
                int index = strDescription.IndexOf(':');

                if (index > 0)
                {
                    // Skips the colon but keeps the space after it. For example, "12: Port1" gives
                    // " Port1", and "12:" gives an empty string.
                    ++index;

                    if (strDescription.Length > index)
                    {
                        strAxeDesc = strDescription.Substring(index, strDescription.Length - index);
                    }
                }
            }

            return strAxeDesc;
        }

        public void Reset()
            {
            Reseted();
            }

        public void FillItem(int address)
            {
            if (m_device != null)
                {
                string strDescription = String.Empty;
                string strSerialNumber = String.Empty, strModelNumber = String.Empty, strErrString = String.Empty;

                // A return value of 0 means the device reported the axis. Any other value lists
                // the address as "Not assigned".
                if (m_device.GetAxisInformations(address, out strModelNumber, out strSerialNumber,
                                                 out strErrString) == 0)
                {
                    strDescription = String.Format("{0} {1}", strModelNumber, strSerialNumber);

                    // AddItem adds the "address: " prefix itself and ignores an address that is
                    // already listed; the index points at the address's entry either way.
                    AddItem(address, strDescription);
                    m_currentIndex = SearchAddress(address);
                    }
                else
                {
                    int indexCount = Items.Count;

                    strDescription = String.Format("{0}: {1}", address, "Not assigned");
                    // This path appends even when the address is already in the list.
                    Insert(indexCount, strDescription);

                    m_currentIndex = indexCount;
                }
            }
            }

        public void ReplaceItem(int address)
            {
            if (m_device != null)
            {
                string strDescription = String.Empty;
                string strSerialNumber = String.Empty, strModelNumber = String.Empty, strErrString = String.Empty;

                if (m_device.GetAxisInformations(address, out strModelNumber, out strSerialNumber,
                                                 out strErrString) == 0)
                {
                    int indexToReplace = SearchAddress(address);

                    strDescription = String.Format("{0}: {1} {2}", address, strModelNumber, strSerialNumber);

                    // An address that is not listed is left out, and the selection stays.
                    if (indexToReplace != -1)
                    {
                        Replace(indexToReplace, strDescription);
                        m_currentIndex = indexToReplace;

                        // Setting SelectedIndex fires SelectedAxisChanged to subscribers.
                        SelectedIndex = indexToReplace;
                    }
                }
            }
            }

        public void AddItem(int address, string strDescription)
            {
            // Each address is kept to at most one entry.
            if ((SearchAddress(address)) == -1)
                {
                int index = Items.Count;

                Insert(index, string.Format("{0}: {1}", address, strDescription));
                m_currentIndex = index;
                }
            }

        public void DeleteItem(int index)
            {
            int nCount = Items.Count;

            if (nCount > 0 && index >= 0 && index < nCount)
                {
                // Clears the edit text so it no longer shows the removed entry.
                ResetText();
                Delete(index);
                // Reset to the first entry even when the list is now empty.
                m_currentIndex = 0;
                }
            }

        public void DeleteAxisNumber(int address)
            {
            int nCount = Items.Count;

            // Only addresses from 1 to the current item count are looked up. For example, with 3
            // items, address 5 is ignored even if it is listed.
            if (nCount > 0 && address >= 1 && address <= nCount)
                {
                    int index = SearchAddress(address);

                    if (index != -1)
                    {
                        ResetText();
                        Delete(index);
                        m_currentIndex = 0;
                    }
                }
            }

        public void Copy(AxisComboBox axisComboBoxToCopy)
            {
            Reseted();
            // Both boxes now refer to the same device object, and the item objects are added as
            // they are.
            Device = axisComboBoxToCopy.Device;

            int nCount = axisComboBoxToCopy.Items.Count;

            for (int i = 0; i < nCount; i++)
                {
                Items.Add(axisComboBoxToCopy.Items[i]);
                }

            // Only the internal index is copied. The visible selection of this box stays unset
            // after the clear.
            m_currentIndex = axisComboBoxToCopy.m_currentIndex;
            }

        #region private methods
        /// <summary>
        /// Search axis address match with Address.
        /// </summary>
        private int SearchAddress(int address)
            {
            int index = -1;

            if (Items.Count > 0)
                {
                // FindString matches the start of each item text, ignoring case, and returns the
                // first hit or -1. The trailing colon keeps address 1 from matching "11: ...",
                // because "11:" does not start with "1:".
                string strCompare = string.Format("{0}:", address);
                index = FindString( strCompare );
                }

            return index;
            }

        /// <summary>
        /// Insert item in the list.
        /// </summary>
        private void Insert(int index, string desc)
            {
            Items.Insert(index, desc);
            }

        /// <summary>
        /// Replace item in the list.
        /// </summary>
        private void Replace(int index, string desc)
            {
            if (Items.Count > 0)
                {
                Items[index] = desc;
                }
            }

        /// <summary>
        /// Delete item in the list.
        /// </summary>
        private void Delete(int index)
            {
            if (Items.Count > 0)
                {
                // The list may raise a selection change before the item is gone, with an index
                // that still points at it; it is kept from the handlers.
                m_removing = true;
                Items.RemoveAt(index);
                m_removing = false;
                }
            }

        private void Reseted()
            {
            Items.Clear();
            }
        #endregion

    }
}
