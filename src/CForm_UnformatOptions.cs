/*
 * Shows a small dialog whose long-erase check box is data-bound to the CUnformatOptions object
 * returned by Options. Both buttons only close the form; callers read DialogResult to tell OK from
 * Cancel.
 */
using System;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
    public partial class CForm_UnformatOptions : Form
    {
        public CForm_UnformatOptions()
        {
            InitializeComponent();

            // Swapping the designer's type placeholder for this instance makes check box edits
            // land in m_roOptions.
            m_roUnformatFormOptionsBindingSource.DataSource = m_roOptions;
        }

        public CUnformatOptions Options { get { return m_roOptions; } }

        private CUnformatOptions m_roOptions = new CUnformatOptions();

        private void m_roOKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_roCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
