/*
 * Shows a question's stem in a viewer chosen by ShowType: "1" a BookViewer fed numbered plain
 * text, "2" an RTFShow loaded with RTF, "3" a WebBrowser pointed at a local file. Any other
 * ShowType shows a message box. The control grows and shrinks with its content, and the rich box
 * and browser resize themselves to their content's height so the whole stem is visible without
 * inner scrolling. SetColor and ReleaseResource walk the child controls and act only on the viewer
 * types they recognise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using QuestionMain.QuesModel;
using QuestionMain.QuesDAL;
using UtilControl.RichTextBoxShow;
using MarkerForm.GUI;
using BaseView;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 试题内容控件
    /// </summary>
    public partial class QuesContent : UserControl
    {
        /// <summary>
        /// One RTFShow instance is reused for the RTF case and is exposed publicly.
        /// </summary>
        public RTFShow rtb = new RTFShow();
        public QuesContent()
        {
            InitializeComponent();
            AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;  // v2.9
        }

        /// <summary>
        /// Must be set before Exam, because it chooses how the BookViewer content is loaded.
        /// </summary>
        bool isTeacher = false;
        public bool IsTeacher
        {
            get { return isTeacher; }
            set { isTeacher = value; }
        }

        /// <summary>
        /// 设置背景色
        /// </summary>
        /// <param name="color"></param>
        public void SetColor(Color color)
        {
            // Only BookViewer and RTFShow children are recoloured; a WebBrowser child keeps its
            // colours.
            foreach (Control con in (Control.ControlCollection)Controls)
            {
                if (con is BookViewer)
                {
                    (con as BookViewer).Assistant.SetUserBackColor(color);
                }
                else if (con is RTFShow)
                {
                    (con as RTFShow).BackColor = color;
                }
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void ReleaseResource()
        {
            // Only BookViewer children hold resources released here.
            foreach (Control con in (Control.ControlCollection)Controls)
            {
                if (con is BookViewer)
                {
                    (con as BookViewer).ReleaseResource();
                }
            }
        }

        QuestionModel _exam;
        public QuestionModel Exam
        {
            get
            {
                return _exam;
            }
            set
            {
                _exam = value;
                if (_exam != null)
                {
                    if (_exam.ShowType.Equals("1"))  //绝对路径
                    {
                        string contentText = "";
                        // Without a score or parent id the prefix is just the order number, e.g.
                        // "3. ", or a single space when OrderNo is not positive. Otherwise the
                        // score is added, e.g. "3.  (5分)  ".
                        if (_exam.Point == 0 || _exam.Pid == null || _exam.Pid.Equals(""))
                        {
                            contentText = _exam.OrderNo > 0 ? _exam.OrderNo + ". " : " ";
                        }
                        else
                        {
                            contentText = _exam.OrderNo + ".  (" + Convert.ToString(_exam.Point) + "分)  ";
                        }
                        string linkStr = contentText + _exam.Content.Trim();
                        // Collapses a newline, any whitespace or '|' characters, then another
                        // newline into one newline, so blank lines vanish.
                        Regex reg = new Regex("\\n[\\s| ]*\\n");
                        linkStr = reg.Replace(linkStr, "\n");
                        linkStr = DeleteLastChar(linkStr);
                        // DeleteLastChar already doubled each newline; this undoes that and the
                        // next line doubles again. For example, "A\n \nB" becomes "A\nB", then
                        // "A\n\nB".
                        linkStr = linkStr.Replace("\n\n", "\n");
                        linkStr = linkStr.Replace("\n", "\n\n");
                        BookViewer bv = new BookViewer();
                        // Top-level questions (SubOwner "0") get no paragraph indent;
                        // sub-questions are indented 32.
                        if (_exam.SubOwner.Equals("0"))
                        {
                            bv.parindent = 0;
                        }
                        else
                        {
                            bv.parindent = 32;
                        }
                        bv.Width = this.Width - 24;  //v2.9
                        Controls.Add(bv);
                        if (IsTeacher)
                        {
                            // Teacher mode changes the process-wide current directory to the
                            // question's folder and passes empty ids, so the path affects
                            // everything that resolves relative paths afterwards.
                            System.Environment.CurrentDirectory = QuestionUtil.GetFilePathByQuestID(_exam.Id);
                            bv.SetContent(linkStr, "", "", true);
                        }
                        else
                        {
                            bv.SetContent(linkStr, _exam.Id, _exam.ColumnID, true);
                        }
                    }
                    else if (_exam.ShowType.Equals("2"))
                    {
                        // With scrollbars off, the ContentsResized handler attached next, before
                        // Rtf is set, lets loading the content size the box to its full height.
                        rtb.ScrollBars = RichTextBoxScrollBars.None;    //v3.1
                        rtb.ContentsResized += new ContentsResizedEventHandler(rtb_ContentsResized);
                        rtb.Width = this.Width - 24;  //v2.9
                        Controls.Add(rtb);
                        rtb.Rtf = _exam.Content;
                        // The stem has its own zoom; the shared QuestionUtil.RTFZOOM is left alone.
                        rtb.ZoomFactor = 1.2f;   //改变显示比例  v3.1
                    }
                    else if (_exam.ShowType.Equals("3"))
                    {
                        WebBrowser web = new WebBrowser();
                        string url = _exam.Content;
                        // Only an existing local file is loaded; otherwise the browser stays
                        // empty.
                        if (System.IO.File.Exists(url))
                        {
                            web.Url = new System.Uri(url);
                        }
                        web.Dock = DockStyle.Top;
                        web.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(web_DocumentCompleted);  //v3.1
                        Controls.Add(web);
                    }
                    else
                    {
                        MessageBoxForm.Show("试题类型未处理！");
                    }
                }
            }
        }      

        /// <summary>
        /// Sets the browser's height to the page body's scroll height so the top-docked browser
        /// shows the whole page.
        /// </summary>
        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser web = sender as WebBrowser;
            int height = web.Document.Body.ScrollRectangle.Height;
            web.Height = height;
        }

        //v3.1 调节富文本框大小
        private void rtb_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            ((RichTextBox)sender).Height = e.NewRectangle.Height;
        }

        /// <summary>
        /// 除去最后一个换行符
        /// </summary>
        /// <param name="oldStr"></param>
        /// <returns></returns>
        private string DeleteLastChar(string oldStr)
        {
            // CRLF is normalised to LF and surrounding whitespace trimmed before each remaining
            // newline is doubled, e.g. "a\r\nb\r\n" becomes "a\n\nb".
            oldStr = oldStr.Replace("\r\n", "\n").Trim();
            string newStr = oldStr;
            while (oldStr.StartsWith("\n"))
            {
                newStr = oldStr.Substring(1);
                newStr = newStr.Trim();
            }

            while (oldStr.EndsWith("\n"))
            {
                newStr = oldStr.Substring(0, oldStr.Length - 1);
                newStr = newStr.Trim();
            }
            newStr = newStr.Replace("\n", "\n\n");
            return newStr;
        }
    }
}
