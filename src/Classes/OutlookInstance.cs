/*
 * Carries an Outlook interop Application and its NameSpace as settable references, so callers can
 * pass one Outlook session around and later drop the application reference through
 * AssignNullToValues.
 */
using System;

namespace PDFShared.Classes
{
    public class OutlookInstance
    {
        #region private Var
        private Microsoft.Office.Interop.Outlook.Application _outlookApplication;
        private Microsoft.Office.Interop.Outlook.NameSpace _outlookNameSpace;
        #endregion
        #region Constructors
        public OutlookInstance()
        {
        }
        #endregion
        #region Properties
        public Microsoft.Office.Interop.Outlook.Application OutlookApplication
        {
            get { return _outlookApplication; }
            set { _outlookApplication = value; }
        }

        public Microsoft.Office.Interop.Outlook.NameSpace OutlookNameSpace
        {
            get { return _outlookNameSpace; }
            set { _outlookNameSpace = value; }
        }
        #endregion



        #region Functions
        /// <summary>
        /// Clears the application reference through its property; any exception is written to the
        /// shared ErrorLog with an empty context string instead of reaching the caller.
        /// </summary>
        public void AssignNullToValues()
        {
            try
            {
                OutlookApplication = null;
            }
            catch (Exception exc)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(exc, string.Empty));
            }
        }
        #endregion
    }
}
