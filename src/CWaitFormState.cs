/*
 * Holds the title, message and status texts for a wait window; each is empty unless passed to the
 * constructor or set later.
 */
namespace LtfsGuiLeAdmin
{
    /// <summary>
    /// The LTFSGUIAdmin application wait window form state class
    /// </summary>
    public class CWaitFormState
    {
        public CWaitFormState(string strFormTitle = "", string strMessage = "", string strState = "")
        {
            this.FormTitle = strFormTitle;
            this.MesssageField = strMessage;
            // The strState argument becomes the status text.
            this.StatusField = strState;
        }
        public string StatusField { get; set; }
        public string MesssageField { get; set; }
        public string FormTitle { get; set; }
    }
}
