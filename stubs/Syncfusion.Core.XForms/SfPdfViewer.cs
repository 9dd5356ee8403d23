// Stands in for Syncfusion's SfPdfViewer (Syncfusion.SfPdfViewer.XForms): holds the loaded PDF document.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Syncfusion.SfPdfViewer.XForms
{
    public class SfPdfViewer : View
    {
        byte[] document;

        public int PageCount { get; private set; }

        public void LoadDocument(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            var text = Encoding.Latin1.GetString(copy.ToArray());
            if (!text.StartsWith("%PDF-", StringComparison.Ordinal)) throw new ArgumentException("The stream is not a PDF document.");
            document = copy.ToArray();
            // Pages are counted here by matching /Type /Page in the raw bytes, unlike Syncfusion's
            // viewer, which parses the document.
            PageCount = Regex.Matches(text, @"/Type\s*/Page(?![A-Za-z])").Count;
        }

        internal string Describe() => document == null ? "no document" : "PDF document, " + PageCount + " page(s), " + document.Length + " bytes";
    }
}
