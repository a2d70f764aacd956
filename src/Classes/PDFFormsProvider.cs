using Patagames.Pdf;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.AcroForms;
using Patagames.Pdf.Net.Annotations;
using Patagames.Pdf.Net.Controls.WinForms;
using Patagames.Pdf.Net.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes
{
    /// <summary>
    /// Documents AcroForm provider
    /// </summary>
    public class PDFFormsProvider
    {
        #region Inner Entities

        /// <summary>
        /// Field type and value.
        /// </summary>
        public class FieldData
        {
            /// <summary>
            /// Field type enumeration
            /// </summary>       
            public enum FieldTypes
            {
                /// <summary>
                /// Unknown or unsupported field type.
                /// </summary>
                None = 0, 				

                /// <summary>
                /// Represent CheckBox field. Such field can contain 2 possible values - "On" and "Off"
                /// </summary>
                CheckBox, 

                /// <summary>
                /// Represent a RadioButton field.
                /// </summary>
                RadioButton,

                /// <summary>
                /// The "Textbox" field is used to enter non-formatted text.
                /// </summary>
                TextBox,

                /// <summary>
                /// Represent the "ComboBox" field. The ComboBox includes a drop-down list of choices and an editable text box where the user type a value.
                /// </summary>
                ComboBox,

                /// <summary>
                /// Present a ListBox field. Pdf ListBox field consists of a scrollable list of choices. The list box typically displays several items at once. Pdf specification allow only select one item from list, 
                /// but Pdfium library doesn't have API to change selected item, so Pdfium also considered one option.
                /// </summary>
                ListBox,

                /// <summary>
                /// Represent the "ListBox" and the "ComboBox" fields
                /// </summary>
                Choice,

                /// <summary>
                /// Represent a signature field in Acroform. (Pdfium doesn't support it, so these fields you can't create from the library)
                /// </summary>
                Signature
            };

            /// <summary>
            ///   Parent Forms class
            /// </summary>
            private readonly PDFFormsProvider parent;

            /// <summary>
            /// Initializes a new instance of the <see cref="FieldData" /> class.
            /// </summary>
            /// <param name="parent">Parent Forms class</param>
            public FieldData(PDFFormsProvider parent)
            {
                this.parent = parent;
            }

            /// <summary>
            /// Gets or sets the type.
            /// </summary>
            /// <value>The type.</value>
            public FieldTypes Type { get; set; } = FieldTypes.None;

            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>The name.</value>
            public string Name { get; set; } = string.Empty;

            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>The value.</value>
            public string Value { get; set; } = string.Empty;

            /// <summary>
            /// Gets or sets the rect, used to order the list
            /// </summary>
            /// <value>The rect.</value>
            public FS_RECTF Rect { get; set; }

            /// <summary>
            /// Gets or sets the index of the page.
            /// </summary>
            /// <value>The index of the page.</value>
            public int PageIndex { get; set; } = 1;

            /// <summary>
            /// Gets or sets the page count.
            /// </summary>
            /// <value>The page count.</value>
            public int PageCount { get; set; } = 1;

            /// <summary>
            /// Gets or sets the index of the field.
            /// </summary>
            /// <value>The index of the field.</value>
            public int FieldIndex { get; set; } = 1;

            /// <summary>
            /// Gets a full name.
            /// </summary>
            /// <returns>The constructed name</returns>
            public string GetFullName()
            {
                return parent.GetFullName(this);
            }
        }

        #endregion

        #region Fields and Properties

        /// <summary>
        ///   Form fields
        /// </summary>
        private List<FieldData> fields = [];
        /// <summary>
        /// Gets or sets the field list.
        /// </summary>
        /// <value>The field list.</value>
        public List<FieldData> Fields
        {
            get { return fields; }
            set { fields = value; }
        }

        /// <summary> 
        ///   Error Message 
        /// </summary> 
        private string errorMessage = string.Empty;
        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>The error message.</value>
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }


        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFFormsProvider" /> class.
        /// </summary>
        /// <param name="pdfDocument">The PdfFile.</param>
        /// <param name="forms">pdfDocument.Forms</param>
        public PDFFormsProvider(PdfDocument pdfDocument, PdfForms forms)
        {
            try
            {
                // When there are no fields or no controls, the constructor returns early, leaving
                // Fields empty and ErrorMessage empty, so callers cannot tell this case apart from
                // a form with no usable fields.
                if(forms?.InterForm?.Fields == null || forms?.InterForm?.Controls?.Count == 0)
                {
                    return;
                }

                // process all pages of the document 
                for(int pageIndex = 0; pageIndex < pdfDocument.Pages.Count; pageIndex++)
                {
                    PdfPage page = pdfDocument.Pages[pageIndex];
                    // iterate all controls on the page
                    foreach(PdfControl control in pdfDocument.FormFill.InterForm.GetPageControls(page))
                    {
                        // Unsupported field types come back as None and are dropped by the type
                        // check below.
                        var field = GetFieldType(control.Field);

                        // Rect is kept only so GetFieldListOrdered can sort by position on the
                        // page.
                        field.Rect = control.Rect;
                        if(field.Type == FieldData.FieldTypes.RadioButton)
                        {
                            // this isn't a real field, its just a button
                            field.FieldIndex = Fields.Count(z => z.Name == field.Name);
                            field.PageIndex = page.PageIndex + 1;
                            field.PageCount = pdfDocument.Pages.Count;
                            // Only the first button of a radio group on each page is kept, so the
                            // group shows up once per page rather than once per button.
                            if(Fields.Any(z => z.PageIndex == field.PageIndex && z.Name == field.Name))
                            {
                                continue;
                            }
                        }

                        // Fields with no usable name are skipped, because the name is what groups
                        // and numbers repeated fields.
                        if(field.Type != FieldData.FieldTypes.None && !string.IsNullOrWhiteSpace(field.Name))
                        {
                            // The field is added before counting, so the count includes itself and
                            // FieldIndex starts at 1. For example, the third "Date" field on page
                            // 2 gets FieldIndex 3.
                            Fields.Add(field);
                            // PageIndex is 1-based here, while the loop counter is 0-based.
                            field.PageIndex = page.PageIndex + 1;
                            field.PageCount = pdfDocument.Pages.Count;
                            field.FieldIndex = Fields.Count(z => z.PageIndex == field.PageIndex && z.Name == field.Name);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any fields collected before the exception stay in Fields, so the list may be
                // partial when ErrorMessage is set.
                ErrorMessage = (ex.InnerException ?? ex).Message;
            }
        }

        /// <summary>
        /// Gets the fields in the order they should be sequenced in according to the location in the document
        /// </summary>
        /// <returns></returns>
        public List<FieldData> GetFieldListOrdered()
        {
            // Sorts by page, then from the top of the page down (PDF y coordinates grow upward),
            // then by left.
            return Fields.OrderBy(z => z.PageIndex).ThenByDescending(z => z.Rect.top).ThenBy(z => z.Rect.left).ToList();
        }

        /// <summary>
        /// Gets a full named
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        string GetFullName(FieldData field)
        {
            // one that appears once will not have a number designation
            if(Fields.Count(z => z.PageIndex == field.PageIndex && z.Name == field.Name) == 1)
            {
                return field.Name;
            }


            // For multi-page documents the name also carries the page label and number.
            // Single-page documents get only the item index.
            if(field.PageCount != 1)
            {
                return string.Format(Strings.UnnecessaryDataFormat, field.Name, AppData.Translate(TranslationKeys.MessageFragment_Page), field.PageIndex, AppData.Translate(TranslationKeys.Word_Item), field.FieldIndex);
            }
            else
            {
                return string.Format("{0} ({1})", field.Name, field.FieldIndex);
            }
        }

        #region Methods

        /// <summary>
        /// Returns the type, name and value of the required field
        /// </summary>
        /// <param name="Field">Required field</param>
        /// <returns>Field data</returns> 
        private FieldData GetFieldType(PdfField Field)
        {
            FieldData ret = new(this);
            if(Field is PdfCheckBoxField)
            {
                var field = Field as PdfCheckBoxField;
                ret.Type = FieldData.FieldTypes.CheckBox;
                ret.Value = field.Value.ToLower() == "off" ? AppData.Translate(TranslationKeys.Word_No) : AppData.Translate(TranslationKeys.Word_Yes);
                ret.Name = GetFieldName(field);
            }
            else if(Field is PdfRadioButtonField)
            {
                var field = Field as PdfRadioButtonField;
                ret.Type = FieldData.FieldTypes.RadioButton;
                ret.Value = Field.Value;
                ret.Name = GetFieldName(field);
            }
            else if(Field is PdfTextBoxField)
            {
                var field = Field as PdfTextBoxField;
                ret.Type = FieldData.FieldTypes.TextBox;
                ret.Value = Field.Value;
                ret.Name = GetFieldName(field);
            }
            else if(Field is PdfComboBoxField)
            {
                var field = Field as PdfComboBoxField;
                ret.Type = FieldData.FieldTypes.ComboBox;
                ret.Name = GetFieldName(field);

                var itm = new List<ChoiceFieldItem>();
                // SelectedItems holds indexes into Items, not the items themselves.
                foreach(var sel in field.SelectedItems)
                {
                    var item = field.Items[sel];
                    itm.Add(item);
                }
                // The export value is used when present, otherwise the display name. Empty results
                // are dropped, so a field with no selection gets an empty Value.
                var values = itm.Select(z => string.IsNullOrEmpty(z.Value) ? z.Name : z.Value).ToList();
                values.RemoveAll(z => string.IsNullOrEmpty(z));
                // Several selections are joined with the list separator of
                // AppData.OriginalCulture, not the current culture.
                ret.Value = string.Join(AppData.OriginalCulture.TextInfo.ListSeparator, values);
            }
            else if(Field is PdfListBoxField)
            {
                var field = Field as PdfListBoxField;
                ret.Type = FieldData.FieldTypes.ListBox;
                ret.Name = GetFieldName(field);

                var itm = new List<ChoiceFieldItem>();
                // Handled the same way as the combo box: selected indexes resolve to items, and
                // export values fall back to names.
                foreach(var sel in field.SelectedItems)
                {
                    var item = field.Items[sel];
                    itm.Add(item);
                }
                var values = itm.Select(z => string.IsNullOrEmpty(z.Value) ? z.Name : z.Value).ToList();
                values.RemoveAll(z => string.IsNullOrEmpty(z));
                ret.Value = string.Join(AppData.OriginalCulture.TextInfo.ListSeparator, values);
            }
            return ret;
        }

        /// <summary>
        /// Returns the name of required field
        /// </summary>
        /// <param name="Field">Required field</param>
        /// <returns>The mapping name, the alternate name or the full name</returns>
        private static string GetFieldName(PdfField Field)
        {
            // The mapping name wins, then the alternate name, and the full qualified name is the
            // last resort.
            if(string.IsNullOrWhiteSpace(Field.MappingName))
            {
                if(string.IsNullOrWhiteSpace(Field.AlternateName))
                {
                    return Field.FullName;
                }
                else
                {
                    return Field.AlternateName;
                }
            }
            else
            {
                return Field.MappingName;
            }
        }
        #endregion Methods
    }
}
