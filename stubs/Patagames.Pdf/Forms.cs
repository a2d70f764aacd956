// Stand-in for the Pdfium.Net SDK (Patagames.Pdf.Net, .AcroForms): the interactive form of a document, read through PdfPig.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Patagames.Pdf.Net.AcroForms;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;

namespace Patagames.Pdf.Net
{
    /// <summary>Form support of a document; given to PdfDocument.Load, it reads the form of that document.</summary>
    public class PdfForms
    {
        PdfInteractiveForms interForm;

        public PdfForms()
        {
        }

        internal PdfDocument Document { get; set; }

        public PdfInteractiveForms InterForm => Document == null ? null : interForm ??= new PdfInteractiveForms(Document);
    }

    /// <summary>The fields of a document's interactive form and their widgets (controls).</summary>
    public class PdfInteractiveForms
    {
        readonly List<PdfControl> controls = new List<PdfControl>();

        internal PdfInteractiveForms(PdfDocument document)
        {
            // The form is read once, from a copy saved with security removed and parsed by PdfPig.
            // Its fields, values and control rectangles are a snapshot taken on the first read of
            // InterForm and do not follow later changes to the document.
            byte[] content = document.SaveToBytes(Pdfium.FPDF_REMOVE_SECURITY, 0);
            using (UglyToad.PdfPig.PdfDocument reader = UglyToad.PdfPig.PdfDocument.Open(content))
            {
                if (!reader.TryGetForm(out AcroForm form))
                    return;
                Fields = new PdfFieldCollections();
                foreach (AcroFieldBase field in form.Fields)
                    AddField(document, field, null);
            }
            Controls = new PdfControlCollections(document, controls);
        }

        void AddField(PdfDocument document, AcroFieldBase field, string parentName)
        {
            string name = field.Information.PartialName;
            string fullName = parentName == null ? name : name == null ? parentName : parentName + "." + name;
            PdfField pdfField;
            IEnumerable<AcroFieldBase> widgets = new[] { field };
            switch (field)
            {
                case AcroRadioButtonsField radioButtons:
                    widgets = radioButtons.Children;
                    string selected = radioButtons.Children.OfType<AcroRadioButtonField>().Where(b => b.IsSelected).Select(b => b.CurrentValue?.Data).FirstOrDefault();
                    pdfField = new PdfRadioButtonField(selected ?? "Off");
                    break;
                case AcroCheckboxesField checkboxes:
                    widgets = checkboxes.Children;
                    string checkedValue = checkboxes.Children.OfType<AcroCheckboxField>().Where(b => b.IsChecked).Select(b => b.CurrentValue?.Data).FirstOrDefault();
                    pdfField = new PdfCheckBoxField(checkedValue ?? "Off");
                    break;
                case AcroNonTerminalField nonTerminal:
                    foreach (AcroFieldBase child in nonTerminal.Children)
                        AddField(document, child, fullName);
                    return;
                case AcroCheckboxField checkbox:
                    pdfField = new PdfCheckBoxField(checkbox.IsChecked ? checkbox.CurrentValue?.Data ?? "Yes" : "Off");
                    break;
                case AcroRadioButtonField radioButton:
                    pdfField = new PdfRadioButtonField(radioButton.IsSelected ? radioButton.CurrentValue?.Data : "Off");
                    break;
                case AcroTextField text:
                    pdfField = new PdfTextBoxField(text.Value);
                    break;
                case AcroComboBoxField comboBox:
                    pdfField = new PdfComboBoxField(comboBox.Options, comboBox.SelectedOptionIndices);
                    break;
                case AcroListBoxField listBox:
                    pdfField = new PdfListBoxField(listBox.Options, listBox.SelectedOptionIndices);
                    break;
                default:
                    pdfField = new PdfField(null);
                    break;
            }
            pdfField.FullName = fullName;
            pdfField.AlternateName = field.Information.AlternateName;
            pdfField.MappingName = field.Information.MappingName;
            Fields.Add(pdfField);
            foreach (AcroFieldBase widget in widgets)
            {
                if (widget.PageNumber.HasValue && widget.Bounds.HasValue)
                {
                    UglyToad.PdfPig.Core.PdfRectangle bounds = widget.Bounds.Value;
                    // PdfPig numbers pages from 1, so one is taken off to match PDFium's 0-based
                    // page index.
                    controls.Add(new PdfControl(pdfField, widget.PageNumber.Value - 1, new FS_RECTF((float)bounds.Left, (float)bounds.Top, (float)bounds.Right, (float)bounds.Bottom)));
                }
            }
        }

        public PdfFieldCollections Fields { get; }

        public PdfControlCollections Controls { get; }

        public PdfControlCollections GetPageControls(PdfPage page)
            => new PdfControlCollections(page.Document, controls, controls.Where(c => c.PageIndex == page.PageIndex).ToList());
    }

    /// <summary>A widget of a field on a page.</summary>
    public class PdfControl
    {
        internal PdfControl(PdfField field, int pageIndex, FS_RECTF rect)
        {
            Field = field;
            PageIndex = pageIndex;
            Rect = rect;
        }

        internal int PageIndex { get; }

        public PdfField Field { get; }

        public FS_RECTF Rect { get; }
    }

    /// <summary>A set of controls. Enumerating it takes a copy, so controls can be removed while it is walked.</summary>
    public class PdfControlCollections : IEnumerable<PdfControl>
    {
        readonly PdfDocument document;
        readonly List<PdfControl> allControls;
        readonly List<PdfControl> controls;

        internal PdfControlCollections(PdfDocument document, List<PdfControl> allControls, List<PdfControl> controls = null)
        {
            this.document = document;
            this.allControls = allControls;
            this.controls = controls ?? allControls;
        }

        public int Count => controls.Count;

        /// <summary>Removes the control from the form and its widget annotation from its page.</summary>
        public void Remove(PdfControl control)
        {
            controls.Remove(control);
            allControls.Remove(control);
            IntPtr page = document.Pages[control.PageIndex].Handle;
            for (int i = Pdfium.FPDFPage_GetAnnotCount(page) - 1; i >= 0; i--)
            {
                IntPtr annotation = Pdfium.FPDFPage_GetAnnot(page, i);
                // The annotation is matched only by widget subtype and by the left and bottom of
                // its rectangle, each within half a unit. The search runs from the last annotation
                // down and removes just the first match.
                bool isWidget = Pdfium.FPDFAnnot_GetSubtype(annotation) == Pdfium.FPDF_ANNOT_WIDGET && Pdfium.FPDFAnnot_GetRect(annotation, out FS_RECTF rect) != 0
                    && Math.Abs(rect.left - control.Rect.left) < 0.5f && Math.Abs(rect.bottom - control.Rect.bottom) < 0.5f;
                Pdfium.FPDFPage_CloseAnnot(annotation);
                if (isWidget)
                {
                    Pdfium.FPDFPage_RemoveAnnot(page, i);
                    break;
                }
            }
        }

        public IEnumerator<PdfControl> GetEnumerator() => controls.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Patagames.Pdf.Net.AcroForms
{
    /// <summary>The fields of a form.</summary>
    public class PdfFieldCollections : List<PdfField>
    {
    }

    /// <summary>A form field. Value changes stay in memory.</summary>
    public class PdfField
    {
        internal PdfField(string value)
        {
            Value = value ?? string.Empty;
        }

        public string FullName { get; internal set; }

        public string AlternateName { get; internal set; }

        public string MappingName { get; internal set; }

        public string Value { get; set; }
    }

    public class PdfCheckBoxField : PdfField
    {
        internal PdfCheckBoxField(string value) : base(value)
        {
        }
    }

    public class PdfRadioButtonField : PdfField
    {
        internal PdfRadioButtonField(string value) : base(value)
        {
        }
    }

    public class PdfTextBoxField : PdfField
    {
        internal PdfTextBoxField(string value) : base(value)
        {
        }
    }

    /// <summary>A field offering items to choose from.</summary>
    public class PdfChoiceField : PdfField
    {
        internal PdfChoiceField(IEnumerable<AcroChoiceOption> options, IEnumerable<int> selected) : base(null)
        {
            Items = options.Select(o => new ChoiceFieldItem(o.Name, o.HasExportValue ? o.ExportValue : null)).ToList();
            SelectedItems = (selected ?? Enumerable.Empty<int>()).ToList();
            Value = string.Join(",", SelectedItems.Select(i => Items[i].Value ?? Items[i].Name));
        }

        public IList<ChoiceFieldItem> Items { get; }

        public IList<int> SelectedItems { get; }
    }

    public class PdfComboBoxField : PdfChoiceField
    {
        internal PdfComboBoxField(IEnumerable<AcroChoiceOption> options, IEnumerable<int> selected) : base(options, selected)
        {
        }
    }

    public class PdfListBoxField : PdfChoiceField
    {
        internal PdfListBoxField(IEnumerable<AcroChoiceOption> options, IEnumerable<int> selected) : base(options, selected)
        {
        }
    }

    /// <summary>An item of a choice field: its shown name and its export value.</summary>
    public class ChoiceFieldItem
    {
        internal ChoiceFieldItem(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }
}
