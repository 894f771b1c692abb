/*
 * Shows a question whose content is an HTML file in an embedded browser, with the answer control
 * beneath it. Setting Ques loads the file and fills the answer control; reading Ques pulls the
 * question back from that control.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using QuestionMain.QuesModel;

namespace QuestionMain.QuesPaper
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class QuesHtml : UserControl
    {
        private QuestionModel _ques;
        internal QuestionModel Ques
        {
            get
            {
                getAnswer();
                return _ques;
            }
            set
            {
                _ques = value;
                if (_ques != null)
                {
                    SetData();
                }
            }
        }
        public QuesHtml()
        {
            InitializeComponent();
            //允许脚本访问
            this.QuesWebBrowser.ObjectForScripting = this;
        }

        private void QuesHtml_Load(object sender, EventArgs e)
        {
            this.QuesWebBrowser.Dock = DockStyle.Top;
            this.QuesAnswerCtrl.Dock = DockStyle.Top;
        }

        private void getAnswer()
        {
            if (_ques == null)
            {
                return;
            }
            _ques = QuesAnswerCtrl.Exam;
        }

        private void SetData()
        {
            if (_ques == null)
            {
                return;
            }
            // A relative path resolves against the current directory; a missing file shows an
            // empty page, yet the answer control is still filled.
            if (File.Exists(_ques.Content))
                this.QuesWebBrowser.Url = new Uri(Path.GetFullPath(_ques.Content));//Html题目的话，content就是html文件
            else
                this.QuesWebBrowser.DocumentText = "";
            this.QuesAnswerCtrl.Exam = _ques;
        }

        /// <summary>
        /// 设置web控件的高度
        /// </summary>
        /// <param name="height"></param>
        public void SetBrowserHeight(int height)
        {
            this.QuesWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.QuesWebBrowser.Height = height;
            this.QuesWebBrowser.Width = this.Width - 10;
            // For height 300 the answer control starts at y 305 and the whole control becomes 305
            // plus the answer control's height.
            this.QuesAnswerCtrl.Location = new System.Drawing.Point(0, height + 5);
            this.Height = height + this.QuesAnswerCtrl.Height + 5;
            this.QuesAnswerCtrl.Width = this.Width - 10;

        }

        private void QuesWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser wb = sender as WebBrowser;
            // Grows the browser to the page body's full scroll height, since its own scroll bars
            // are turned off.
            wb.Height = wb.Document.Body.ScrollRectangle.Height;

        }
    }
}
