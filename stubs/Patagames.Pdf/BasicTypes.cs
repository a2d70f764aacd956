// Stand-in for the Pdfium.Net SDK (Patagames.Pdf.Net.BasicTypes): the PDF object model, read through PDFsharp.
using System;
using System.Collections;
using System.Collections.Generic;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace Patagames.Pdf.Net.BasicTypes
{
    /// <summary>A PDF object, direct or indirect.</summary>
    public class PdfTypeBase : IDisposable
    {
        internal PdfTypeBase(PdfItem item)
        {
            Item = item;
        }

        internal PdfItem Item { get; }

        internal static PdfTypeBase Create(PdfItem item)
        {
            switch (item)
            {
                case null:
                    return null;
                case PdfDictionary dictionary when dictionary.Stream != null:
                    return new PdfTypeStream(dictionary);
                case PdfDictionary dictionary:
                    return new PdfTypeDictionary(dictionary);
                case PdfArray array:
                    return new PdfTypeArray(array);
                case PdfString text:
                    return new PdfTypeString(text);
                default:
                    return new PdfTypeBase(item);
            }
        }

        /// <summary>The object an indirect reference points to, or this object.</summary>
        public PdfTypeBase GetDirect() => Item is PdfReference reference ? Create(reference.Value) : this;

        public T As<T>() where T : PdfTypeBase => GetDirect() as T;

        public void Dispose()
        {
        }
    }

    public class PdfTypeDictionary : PdfTypeBase
    {
        internal PdfTypeDictionary(PdfDictionary dictionary) : base(dictionary)
        {
        }

        PdfDictionary Dictionary => (PdfDictionary)Item;

        public bool ContainsKey(string key) => Dictionary.Elements.ContainsKey("/" + key);

        public PdfTypeBase this[string key] => Create(Dictionary.Elements["/" + key]);
    }

    public class PdfTypeArray : PdfTypeBase, IEnumerable<PdfTypeBase>
    {
        internal PdfTypeArray(PdfArray array) : base(array)
        {
        }

        PdfArray Array => (PdfArray)Item;

        public int Count => Array.Elements.Count;

        public PdfTypeBase this[int index] => Create(Array.Elements[index]);

        public IEnumerator<PdfTypeBase> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PdfTypeString : PdfTypeBase
    {
        internal PdfTypeString(PdfString text) : base(text)
        {
        }

        /// <summary>The text decoded as the PDF says (UTF-16 with a byte order mark, else PDFDocEncoding).</summary>
        public string UnicodeString => ((PdfString)Item).Value;

        /// <summary>The text as PDFsharp reads it; a string without a byte order mark has one character per byte.</summary>
        public string AnsiString => ((PdfString)Item).Value;
    }

    public class PdfTypeStream : PdfTypeBase
    {
        readonly byte[] content;

        internal PdfTypeStream(PdfDictionary dictionary) : base(dictionary)
        {
        }

        internal PdfTypeStream(byte[] content) : base(null)
        {
            this.content = content;
        }

        /// <summary>The stream's data with its filters undone.</summary>
        public byte[] DecodedData => content ?? ((PdfDictionary)Item).Stream.UnfilteredValue;
    }
}
