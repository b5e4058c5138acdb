// Stands in for the outside XmlViewer library's XmlGrid control: it shows the elements and
// attributes of an XML file in a grid, lets their values be edited and saves them to the file.
using System;
using System.Windows.Forms;
using System.Xml;

namespace XmlViewer
{
    /// <summary>
    /// One row per attribute or element text of the file: element name, attribute name, value.
    /// Only the value column can be edited; an edit goes straight into the document.
    /// </summary>
    public class XmlGrid : UserControl
    {
        #region Variables
        private string m_path;
        private DataGridView m_grid = new DataGridView();
        #endregion

        #region Properties
        /// <summary>
        /// The loaded document; changes made through RootNode.XmlNode are saved by BtnSave_Click.
        /// </summary>
        public XmlGridDocument XmlGridDocument { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Loads the XML file at path and fills the grid with its values.
        /// </summary>
        public XmlGrid(string path)
        {
            m_path = path;
            XmlDocument document = new XmlDocument();
            document.Load(path);
            XmlGridDocument = new XmlGridDocument(document.DocumentElement);

            m_grid.Dock = DockStyle.Fill;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_grid.Columns.Add("Element", "Element");
            m_grid.Columns.Add("Attribute", "Attribute");
            m_grid.Columns.Add("Value", "Value");
            m_grid.Columns[0].ReadOnly = true;
            m_grid.Columns[1].ReadOnly = true;
            foreach (XmlNode node in document.SelectNodes("//@* | //text()"))
            {
                XmlAttribute attribute = node as XmlAttribute;
                XmlNode element = (attribute != null) ? attribute.OwnerElement : node.ParentNode;
                int row = m_grid.Rows.Add(element.Name, (attribute != null) ? attribute.Name : string.Empty, node.Value);
                m_grid.Rows[row].Tag = node;
            }
            m_grid.CellValueChanged += Grid_CellValueChanged;
            Controls.Add(m_grid);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the document, with every edited value, to the file and shows the saved values.
        /// </summary>
        public void BtnSave_Click()
        {
            m_grid.EndEdit();
            XmlGridDocument.RootNode.XmlNode.OwnerDocument.Save(m_path);
            ShowValues();
        }

        /// <summary>
        /// Shows the document's current values, including those changed through XmlGridDocument.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            ShowValues();
            base.OnVisibleChanged(e);
        }

        private void ShowValues()
        {
            foreach (DataGridViewRow row in m_grid.Rows)
            {
                row.Cells[2].Value = ((XmlNode)row.Tag).Value;
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ((XmlNode)m_grid.Rows[e.RowIndex].Tag).Value = Convert.ToString(m_grid[2, e.RowIndex].Value);
            }
        }
        #endregion
    }

    /// <summary>
    /// The document shown by an XmlGrid.
    /// </summary>
    public class XmlGridDocument
    {
        public XmlGridDocument(XmlNode rootNode)
        {
            RootNode = new XmlGridNode(rootNode);
        }

        /// <summary>
        /// The document element.
        /// </summary>
        public XmlGridNode RootNode { get; private set; }
    }

    /// <summary>
    /// A node of an XmlGridDocument.
    /// </summary>
    public class XmlGridNode
    {
        public XmlGridNode(XmlNode xmlNode)
        {
            XmlNode = xmlNode;
        }

        /// <summary>
        /// The XML node itself; its child elements and attributes can be read and changed.
        /// </summary>
        public XmlNode XmlNode { get; private set; }
    }
}
