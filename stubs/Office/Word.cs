// Stand-in for Microsoft Word's interop (Microsoft.Office.Interop.Word), a host program that
// cannot run here. Only what 011 PrintUI calls: a "document" opened from an HTML file keeps its
// text, and SaveAs writes that text as RTF.
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0,
        wdSaveChanges = -1
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatRTF = 6
    }

    public interface _Application
    {
        Documents Documents { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private Documents documents = new Documents();

        public Documents Documents
        {
            get { return documents; }
        }

        /// <summary>
        /// Quit ignores its arguments and does nothing, whereas Word's Quit shuts down the Word
        /// application.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Documents
    {
        /// <summary>
        /// Opens an HTML (or text) file: its text without tags is the document.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Only FileName is used, and only the text survives, whereas Word's Open honours the
            // other arguments and keeps the HTML's layout and formatting.
            string html = File.ReadAllText((string)FileName);
            html = Regex.Replace(html, @"<(br|/p|/div|/tr|/h\d)[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            string text = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
            return new DocumentClass(text.Trim());
        }
    }

    public interface _Document
    {
        void Activate();
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Document : _Document
    {
    }

    public class DocumentClass : Document
    {
        private string text;

        public DocumentClass(string text)
        {
            this.text = text;
        }

        public void Activate()
        {
        }

        /// <summary>
        /// Writes the text as RTF (one paragraph a line, characters past ASCII as \u escapes).
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat and every other argument are ignored, so the file is always plain RTF
            // text, whereas Word saves in the requested format with the document's formatting.
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 SimSun;}}\f0\fs24 ");
            foreach (char c in text.Replace("\r\n", "\n"))
            {
                if (c == '\n') rtf.Append(@"\par ");
                else if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                else if (c > 127) rtf.Append(@"\u").Append((int)(short)c).Append('?');
                else rtf.Append(c);
            }
            rtf.Append('}');
            File.WriteAllText((string)FileName, rtf.ToString(), System.Text.Encoding.ASCII);
        }

        /// <summary>
        /// Close ignores SaveChanges and does nothing, whereas Word's Close closes the document.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }
}
