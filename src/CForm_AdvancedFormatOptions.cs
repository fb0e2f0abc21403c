using System;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// 格式化オプションフォーム
	/// </summary>
	public partial class CForm_AdvancedFormatOptions : System.Windows.Forms.Form
	{
		#region private member

		/// <summary>
		/// option object
		/// </summary>
		private CFormatOptions m_roOptions;

		#endregion

		/// <summary>
		/// constructor for designer
		/// </summary>
		public CForm_AdvancedFormatOptions()
		   : base()
		{
			InitializeComponent();
			AdjustComponent();
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="roOpts">option object</param>
		public CForm_AdvancedFormatOptions(CFormatOptions roOpts)
			: base()
		{
			// Set Data
			m_roOptions = roOpts;

			// Controls exist only after this call, so everything below that touches them must come
			// after it.
			InitializeComponent();

			AdjustComponent();

			// Replaces the resource-key placeholder text from the designer with the localized
			// warning strings.
			m_roSizeWarnTextBox.Text = Properties.StringResources.formFormat_WarnInvalidSizeFilter_Text;
			m_roNameWarnLabel.Text = Properties.StringResources.formFormat_WarnNameFilterNoSize_Text;

			m_roOKButton.Enabled = true;
			// Block size controls are hidden in the designer and shown only when an options object
			// is supplied.
			m_roBlockLabel.Visible = true;
			m_roBlockSizeComboBox.Visible = true;
			m_roBlockSizeComboBox.Items.AddRange(m_roOptions.AvailableBlockSizes);

			// Binds to the instance last, after the block size list is filled, so the bound values
			// load into fully populated controls.
			m_roFormatFormOptionsBindingSource.DataSource = m_roOptions;
		}

		/// <summary>
		/// option object
		/// </summary>
		public CFormatOptions Options
		{
			// Returns the same object passed in, which the text handlers edit in place, so Cancel
			// does not undo those edits.
			get { return m_roOptions; }
		}

		private void On_CancelButton_Click(Object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// OK button clicked
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event arg</param>
		private void On_OKButton_Click(Object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Filter the value by numerical value (returns the invalid value in red)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void On_SizeTextBox_TextChanged(object sender, EventArgs e)
		{
			// Written straight to the options rather than waiting for the binding's
			// validation-time update, so the checks below see the current text.
			m_roOptions.SizeFilter = m_roSizeTextBox.Text;
			CheckFilterFields();
		}

		/// <summary>
		/// File name filter value checked (returns the invalid value in red)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void On_NameTextBox_TextChanged(object sender, EventArgs e)
		{
			m_roOptions.NameFilter = m_roNameTextBox.Text;
			CheckFilterFields();
		}

		/// <summary>
		/// Check to see if the filter label and OK button should be red
		/// </summary>
		private void CheckFilterFields()
		{
			// Size filter string
			bool bIsValid = m_roOptions.IsSizeFilterValid;
			m_roSizeWarnTextBox.Visible = !bIsValid;
			m_roSizeTextBox.ForeColor = bIsValid ? System.Drawing.Color.Black : System.Drawing.Color.Red;

			// Label string
			if (0 < m_roOptions.NameFilter.Length)
			{
				// A name filter is accepted only together with a size filter; otherwise the
				// no-size warning is shown.
				if (0 < m_roOptions.SizeFilter.Length)
				{
					bool bIsNameValid = m_roOptions.IsNameFilterValid;
					m_roNameWarnLabel.Visible = !bIsNameValid;
					m_roNameWarnLabel.Text = Properties.StringResources.formFormat_WarnTooLongNameFilter_Text;
				}
				else
				{
					m_roNameWarnLabel.Visible = true;
					m_roNameWarnLabel.Text = Properties.StringResources.formFormat_WarnNameFilterNoSize_Text;
				}
			}
			else
			{
				// An empty name filter never shows a warning.
				m_roNameWarnLabel.Visible = false;
			}

			// Text box color
			m_roNameTextBox.ForeColor = m_roNameWarnLabel.Visible ? System.Drawing.Color.Red : System.Drawing.Color.Black;

			// IsButtonEnabled
			m_roOKButton.Enabled = m_roOptions.IsFiltersValid;
		}
	}
}
