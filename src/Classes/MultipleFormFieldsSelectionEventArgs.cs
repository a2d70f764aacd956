/*
 * Event arguments that carry a list of selected form fields and one chosen extraction rule, filled
 * through property setters, since the empty constructor leaves SelectedFormFields null.
 */
using Patagames.Pdf.Net;
using static PDFShared.Classes.PDFFormsProvider;
using PDFShared.Classes;
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;

namespace PDFShared.Classes
{
    public class MultipleFormFieldsSelectionEventArgs : EventArgs
    {
        public MultipleFormFieldsSelectionEventArgs()
        {

        }

        public List<FieldData> SelectedFormFields { get; set; }
        public DataExtractionRule SelectedRule { get; set; }
    }
}
