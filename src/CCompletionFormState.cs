using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace LtfsGuiLeAdmin
{
    /// <summary>
    /// The LTFSGUIAdmin application completion window form state class
    /// </summary>
    public class CCompletionFormState
    {
        /// <summary>
        /// The bitmap is rebuilt whenever Icon1 is set, so it always shows the current icon.
        /// </summary>
        private Icon m_roIcon1 = null;
        private Bitmap m_roBitmap1 = null;
        private string[] m_astrStatusLines;

        /// <summary>
        /// Creates a CCompletionFormState object
        /// </summary>
        /// <param name="strFormTitle">The title of the form</param>
        /// <param name="strMessageField">The message to display in the form</param>
        /// <param name="roIcon1">An icon to display on the completion form</param>
        /// <param name="strStatusLines">An array strings to display in the status display field. Each string containes a line of output to display.</param>
        /// <param name="strButton1">The text to display on the button</param>
        public CCompletionFormState(string strFormTitle = "", 
                                    string strMessageField = "", 
                                    System.Drawing.Icon roIcon1=null,
                                    string[] strStatusLines = null,
                                    string strButton1 = "")
        {
            this.FormTitle = strFormTitle;
            this.MessageField = strMessageField;
            this.StatusLines = strStatusLines;
            // A null button text is stored as an empty string.
            this.Button1 = ((string.IsNullOrEmpty(strButton1)) ? "" : strButton1);
            // A null icon falls back to the system Information icon, so Icon1 and Bitmap1 are
            // never null after construction.
            this.Icon1 = (object.ReferenceEquals(roIcon1, null)) ? System.Drawing.SystemIcons.Information : roIcon1;
        }

        /// <summary>
        /// With every argument left at its default this overload and the array one both match, so
        /// the call is ambiguous; pass the status line or line array explicitly.
        /// </summary>
        public CCompletionFormState(string strFormTitle = "",
                                    string strMessageField = "",
                                    System.Drawing.Icon roIcon1 = null,
                                    string strStatusLine = "",
                                    string strButton1 = "")
        {
            this.FormTitle = strFormTitle;
            this.MessageField = strMessageField;

            var roStatusLines = new System.Collections.Generic.List<string>();
            // The single line is stored even when empty, so StatusLines always holds exactly one
            // entry here.
            roStatusLines.Add(strStatusLine);

            this.StatusLines = roStatusLines.ToArray();
            this.Button1 = ((string.IsNullOrEmpty(strButton1)) ? "" : strButton1);
            this.Icon1 = (object.ReferenceEquals(roIcon1, null)) ? System.Drawing.SystemIcons.Information : roIcon1;
        }

    

        /// <summary>
        /// The form title text.
        /// </summary>
        public string FormTitle {get; set; }

        /// <summary>
        /// The text to display on the button
        /// </summary>
        public string Button1 { get; set; }

        /// <summary>
        /// Set the lines of text to display in the status display field. Each string 
        /// in the array contains a line of output for the status field.
        /// </summary>
        public string[] StatusLines {
            get { return m_astrStatusLines; }
            // Null is replaced by an array holding one empty string, so readers never see a null
            // array.
            set { m_astrStatusLines = ((object.ReferenceEquals(value, null)) ? (new string[] { "" }) : value);}
        }

        /// <summary>
        /// The message to display in the message field
        /// </summary>
        public string MessageField {get; set; }

        /// <summary>
        /// Read-only; it changes only through the Icon1 setter.
        /// </summary>
        public Bitmap Bitmap1 {
            get { return m_roBitmap1; }
        }

        public Icon Icon1
        {
            get { return m_roIcon1; }
            set { m_roIcon1 = value;
                // Drawn at 32 by 32 from the top-left corner; a larger icon is clipped. Setting a
                // null icon here throws in DrawIcon. The previous bitmap is disposed.
                if (m_roBitmap1 != null) m_roBitmap1.Dispose();
                m_roBitmap1 = new Bitmap(32, 32);
            Graphics g1 = Graphics.FromImage(m_roBitmap1);
            g1.DrawIcon(m_roIcon1, 0, 0);
            g1.Dispose();
            }
        }
    }
}
