using System;

namespace LtfsGuiLeAdmin
{
    /// <summary>
    /// Generic exception thrown from the LTFS admin backend.
    /// </summary>
    public class CAdminException : Exception
    {
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="strMsg">Error message associated with the error.</param>
        /// <returns>Return an instance of this class.</returns>
        public static CAdminException Create(string strMsg)
        {
            // Only builds the exception; the caller must still throw it.
            return new CAdminException(strMsg);
        }        
        
        public CAdminException() : base() { }
        
        public CAdminException(string strMsg) : base(strMsg) { }

        /// <summary>
        /// Keeps the underlying cause in InnerException for diagnosis; Message stays the
        /// operator-facing text.
        /// </summary>
        public CAdminException(string strMsg, Exception roInnerExc) : base(strMsg, roInnerExc) { }        
    }
}
