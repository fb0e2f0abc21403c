using System.Drawing;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Contains all parameter that may vary depends on state.
	/// This avoids, in example, to disable input field on the prompt form.
	/// </summary>

	public class CConfirmationFormState
	{
		public CConfirmationFormState(
			string	 strFormTitle 	= "",
			string	 strMessageLabel 	= "",
			string	 strLabel1 			= null,
			Icon	roIcon1			= null)
		{
			this.FormTitle		= strFormTitle;

			this.MessageField	= strMessageLabel;

			// Null and empty both become an empty string, so StatusField is never null.
			this.StatusField	= ((strLabel1 == null) || (string.IsNullOrEmpty(strLabel1))) ? "" : strLabel1;

			// A missing icon falls back to the system exclamation icon, which also builds Bitmap1
			// through the Icon1 setter.
			this.Icon1			= (object.ReferenceEquals(roIcon1, null)) ? (System.Drawing.SystemIcons.Exclamation) : (roIcon1);
		}
		public string FormTitle { get; set; }
		public string MessageField { get; set; }
		public string StatusField { get; set; }

		private Icon m_roIcon1;

		private Bitmap m_roBitmap1;
		public Bitmap Bitmap1 { get { return (m_roBitmap1); } }
		public Icon Icon1
		{
			get
			{
				return(m_roIcon1);
			}

			set
			{
				m_roIcon1	= value;
				// Each assignment makes a fresh 32 by 32 bitmap of the icon and disposes the
				// previous bitmap.
				if (m_roBitmap1 != null) m_roBitmap1.Dispose();
				m_roBitmap1	= new Bitmap(32, 32);

				Graphics roGraphics	= Graphics.FromImage(m_roBitmap1);
				roGraphics.DrawIcon(m_roIcon1, 0, 0);
				roGraphics.Dispose();
			}
		}
	}
}
