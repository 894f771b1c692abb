/*
 * Displays one piece of question content in the child control that suits its type: a
 * BookViewerWrapper for Text, a read-only RichTextBox for Rtf, or a WebBrowser for Htm.
 * ShowContent reuses the current first child when it already has the right type; otherwise it
 * clears the children and adds a fresh, docked one. Reset blanks that same first child. The
 * background colour given to each viewer is captured once in the Load handler. ContentID and
 * ColumnID are passed to the text viewer, so both should be set before ShowContent is called.
 */
using static QuestionMain.QuesDAL.QuestEnum;using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UtilControl.Learn;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 显示题干的控件(自动进行选择显示)
    /// </summary>
    public partial class UCShowerByType : UserControl
    {
        private string contentid;
        /// <summary>
        /// Copy of BackColor taken in the Load handler. Until Load runs it holds the default Color
        /// value, and later BackColor changes are not picked up.
        /// </summary>
        private Color BGColor;
        private string columnid;
        public string ContentID
        {
            get { return contentid; }
            set { contentid = value; }
        }
        public string ColumnID
        {
            get { return columnid; }
            set { columnid = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCShowerByType()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 重置内容
        /// </summary>
        public void Reset()
        {
            // Only the first child is inspected, which matches ShowContent keeping at most one
            // viewer. With no children there is nothing to clear, and a child of any other type is
            // left as it is.
            if (this.Controls.Count == 0)
            {
                return;
            }
            Control c=this.Controls[0];
            if (c is MarkerForm.GUI.BookViewerWrapper)
            {
                (c as MarkerForm.GUI.BookViewerWrapper).SetContent("", "", "");
            }
            else if (c is RichTextBox)
            {
                (c as RichTextBox).Rtf = "";
            }
            else if (c is WebBrowser)
            {
                (c as WebBrowser).Navigate("");
            }
        }
        /// <summary>
        /// 显示内容
        /// </summary>
        /// <param name="typestr"></param>
        /// <param name="content"></param>
        public void ShowContent(QuestContentType typestr, string content)
        {
            // Each branch first tries to reuse Controls[0] when its type already matches, so
            // repeated calls with the same content type update one viewer instead of rebuilding
            // it. A change of type clears every child before the new viewer is added. A value
            // outside the three handled types changes nothing.
            switch (typestr)
            {
                case QuestContentType.Text:
                    {
                        if (this.Controls.Count > 0 && this.Controls[0] is MarkerForm.GUI.BookViewerWrapper)
                        {
                            MarkerForm.GUI.BookViewerWrapper wpc = this.Controls[0] as MarkerForm.GUI.BookViewerWrapper;
                            wpc.BackColor = BGColor;
                            if (this.BackColor == Color.Transparent)
                            {
                                wpc.Assistant.SetUserBackColor(BGColor);
                            }
                            else
                            {
                                wpc.Assistant.SetUserBackColor(BGColor);
                            }
                            
                            // ContentID and ColumnID are read at this moment, so they must be
                            // assigned before the call.
                            wpc.SetContent(content, ContentID, ColumnID);
                        }
                        else
                        {
                            this.Controls.Clear();
                            MarkerForm.GUI.BookViewerWrapper wpcnew = new MarkerForm.GUI.BookViewerWrapper();
                            wpcnew.BackColor = BGColor;
                          
                            if (this.BackColor == Color.Transparent)
                            {
                                wpcnew.Assistant.SetUserBackColor(BGColor);
                            }
                            else
                            {
                                wpcnew.Assistant.SetUserBackColor(BGColor);
                            }
                            wpcnew.Dock = DockStyle.Fill;
                            wpcnew.SetContent(content, ContentID, ColumnID);
                            this.Controls.Add(wpcnew);
                        }
                    }
                    break;
                case QuestContentType.Rtf:
                    {
                        if (this.Controls.Count > 0 && this.Controls[0] is RichTextBox)
                        {
                            RichTextBox rtb = this.Controls[0] as RichTextBox;
                            rtb.BackColor = BGColor;
                            // Short strings are set as plain text and longer ones are parsed as
                            // RTF. For example, an empty string (length 0) or a 12-character
                            // phrase goes to Text, while a full RTF document goes through Rtf,
                            // where malformed markup makes RichTextBox throw. A null content
                            // throws here when Length is read.
                            if (content.Length < 20)
                            {
                                rtb.Text = content;
                            }
                            else
                            {
                                rtb.Rtf = content;
                            }                                                        
                            // The reused box gets CommonValue plus 0.0001, a value slightly
                            // different from the plain CommonValue a newly created box receives
                            // below.
                            rtb.ZoomFactor = UCRate.CommonValue+0.0001f;
                        }
                        else
                        {
                            // The new box is read-only and borderless, and its text and zoom are
                            // set before it is added to Controls.
                            this.Controls.Clear();
                            RichTextBox rtb = new RichTextBox();
                            rtb.Dock = DockStyle.Fill;
                            rtb.ReadOnly = true;
                            rtb.BackColor = BGColor;
                            
                            if (content.Length < 20)
                            {
                                rtb.Text = content;
                            }
                            else
                            {
                                rtb.Rtf = content;
                            }
                            rtb.BorderStyle = BorderStyle.None;
                            rtb.ZoomFactor = UCRate.CommonValue;
                            this.Controls.Add(rtb);
                        }
                    }
                    break;
                case QuestContentType.Htm:
                    {
                        if (this.Controls.Count > 0 && this.Controls[0] is WebBrowser)
                        {
                            WebBrowser wb = this.Controls[0] as WebBrowser;
                            wb.Navigate("");
                            // content is used as an absolute address: the Uri constructor throws
                            // for a relative path, a malformed string or null.
                            wb.Navigate(new Uri(content));
                        }
                        else
                        {
                            this.Controls.Clear();
                            WebBrowser wb = new WebBrowser();
                            wb.Dock = DockStyle.Fill;
                            wb.Navigate(new Uri(content));
                            this.Controls.Add(wb);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Resizes the sending browser to the scroll height of the loaded document's body. A
        /// completed document is required, because Document and Body are read without checks.
        /// </summary>
        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser wb = sender as WebBrowser;

            wb.Height = wb.Document.Body.ScrollRectangle.Height;
        }

        private void UCShowerByType_Load(object sender, EventArgs e)
        {
            // Captures the background the control has at load time; every viewer that ShowContent
            // creates or reuses is painted with this value.
            BGColor = this.BackColor;
        }
    }
}
