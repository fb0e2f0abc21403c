/*
 * Lets the user edit a CFormatOptions object that the form owns and the caller reads back through
 * Options after the dialog closes. Each text box writes into that object on every change, checks
 * its validity, and shows or hides a red warning. Advanced options are edited on a copy in a child
 * dialog and merged back only when that dialog returns OK. OK and Cancel both just close the form;
 * the dialog result comes from the buttons' DialogResult settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
    public partial class CForm_FormatOptions : Form
    {
        public CForm_FormatOptions()    // CTOR
        {
            InitializeComponent();
            AdjustComponent();

            // The resource strings replace the warning texts set in the designer.
            m_roWarnSerialLabel.Text = LtfsGuiLeAdmin.Properties.StringResources.formFormat_WarnInvalidSerial_Text;
            m_roWarnVolumeTextBox.Text = LtfsGuiLeAdmin.Properties.StringResources.formFormat_WarnInvalidVolume_Text;

            // The designer binds only to the CFormatOptions type; this points the bindings at the
            // live instance.
            m_roFormatFormOptionsBindingSource.DataSource = m_roOptions;
            m_roSerialTextBox.Visible = false;
            m_roWarnSerialLabel.Visible = false;
            m_roLabelSerialNumber.Visible = false;
        }

        public CFormatOptions Options               // Options being edited in form
        {
            get { return (m_roOptions); }
        }

        private void On_OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void On_CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void On_OptionsButton_Click(object sender, EventArgs e)
        {
            // Edit a copy of options so they aren't changed if form is cancelled

            CFormatOptions roOptionsCopy = new CFormatOptions(m_roOptions);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // by hand.
            CForm_AdvancedFormatOptions roAdvancedOptionsForm = new CForm_AdvancedFormatOptions(roOptionsCopy);
            DialogResult eResult = roAdvancedOptionsForm.ShowDialog();
            roAdvancedOptionsForm.Dispose();

            // Update options if OK button was pressed

            if (eResult == DialogResult.OK)
            {
                m_roOptions.CopyValuesFrom(roOptionsCopy);
                // Passing false tells the bound controls that only values changed, not the
                // property list, so they re-read them from m_roOptions.
                m_roFormatFormOptionsBindingSource.ResetBindings(false);
            }

            // Display policy summary in this form

            m_roPolicyLabel.Visible = (0 < m_roOptions.Policy.Length);
        }

        private void On_SerialTextBox_TextChanged(object sender, EventArgs e)
        {
            // Validate serial number.

            m_roOptions.TapeSerialNumber = m_roSerialTextBox.Text;
            bool bValid = m_roOptions.IsTapeSerialNumberValid;

            m_roWarnSerialLabel.Visible = !bValid;
            m_roSerialTextBox.ForeColor = (bValid ? Color.Black : Color.Red);

            // Update OK button

            m_roOKButton.Enabled = m_roOptions.IsValid;
        }

        private void On_VolumeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Validate volume name

            m_roOptions.TapeVolumeName = m_roVolumeTextBox.Text;
            // The warning reflects only the volume name, but IsValid checks the whole object, so
            // OK can stay disabled for another reason.
            bool bValid = m_roOptions.IsTapeVolumeNameValid;

            m_roWarnVolumeTextBox.Visible = !bValid;
            m_roVolumeTextBox.ForeColor = (bValid ? Color.Black : Color.Red);

            // Update OK button

            m_roOKButton.Enabled = m_roOptions.IsValid;
        }

        CFormatOptions m_roOptions = new CFormatOptions();
    }
}
