using System;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Completion form
	/// </summary>
	public partial class CCompletionForm : System.Windows.Forms.Form
	{
		#region private

		/// <summary>
		/// stated object
		/// </summary>
		protected CCompletionFormState m_roFormState;

		#endregion

		#region Function

		/// <summary>
		/// constructor
		/// </summary>
		public CCompletionForm()
			: base()
		{
			//
			// Win フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			AdjustComponent();

			// An empty state for the FormState setter to copy into
			m_roFormState = new CCompletionFormState("", "", null, new string[] { "" }, "");
			m_roCompletionFormStateBindingSource.Add(m_roFormState);
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="roFormState">State object displayed on the form</param>
		public CCompletionForm(CCompletionFormState roFormState)
			: base()
		{
			//
			// Win フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			AdjustComponent();

			m_roFormState = roFormState;
			// Makes the state object the binding source's item, so the title, message, image,
			// button text and status lines all show its values.
			m_roCompletionFormStateBindingSource.Add(m_roFormState);
		}
		#endregion

		#region Exposed Processing

		/// <summary>
		/// state object
		/// </summary>
		public CCompletionFormState FormState
		{
			get { return m_roFormState; }
			set
			{
				// Copies into the existing instance instead of replacing it, because the binding
				// source holds that instance and would keep showing the old one.
				m_roFormState.FormTitle = value.FormTitle;
				m_roFormState.MessageField = value.MessageField;
				m_roFormState.StatusLines = value.StatusLines;
				m_roFormState.Button1 = value.Button1;
				m_roFormState.Icon1 = value.Icon1;

				// The values were copied without going through the binding, so the controls are
				// refreshed here; false keeps the property layout, since the type is unchanged.
				RefreshFormState();
			}
		}

		/// <summary>
		/// Refreshes the display in the current state of the displayed information.
		/// </summary>
		public void RefreshFormState()
		{
			// Refresh the set value as binding information
			m_roCompletionFormStateBindingSource.ResetBindings(false);
		}
		#endregion

		#region Event handler

		/// <summary>
		/// Invoked when the OK button is pressed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_roCloseButton_Click(Object sender, EventArgs e)
		{
			// The designer sets this button's DialogResult to OK, so closing here returns OK.
			Close();
		}

		/// <summary>
		/// Scroll the status field to the end when it changes
		/// </summary>
		/// <remarks>reason: Fields that are multi-line edit fields by default will be changed if they contain other characters when they are clicked. for Anti.</remarks>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnStatusTextChanged(object sender, EventArgs e)
		{
			// Scrolls the read-only log to its last line whenever the bound status lines replace
			// the text, so the newest entry stays visible.
			SendMessage(m_roStatusTextBox.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, (IntPtr)0);
		}

		/// <summary>
		/// SendMessage
		/// </summary>
		/// <param name="hWnd"> window handle</param>
		/// <param name="Msg">message</param>
		/// <param name="wParam">WParam</param>
		/// <param name="lParam">LParam</param>
		/// <returns></returns>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern int SendMessage(IntPtr hWnd, // handle to destination window
			uint Msg, // message
			IntPtr wParam, // first message parameter
			IntPtr lParam // second message parameter
		);
		#endregion
	}
}
