/*
 * Renders one question with its answer review. Assigning Exam runs setData, which builds an HTML
 * string from the question stem, the correct or reference answer, the parse and the error
 * analysis. Which parts appear depends on the subtype group from QuesTypes.GetResult and on the
 * display flags. QuestionUtil turns that string into a file path that the top WebBrowser loads,
 * while RTF answer boxes, a self-scoring combo and wrong-question panels are added to the flow
 * panel below. The flags must be set before Exam, because their setters do not re-render. The
 * wrong-question panels call back into handlers that update the shared _exam and write through
 * QuesDal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using UtilControl.Learn;
using BaseView;
using QuestionMain.Properties;
using MarkerForm.GUI;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using DBLib;


namespace QuestionMain.QuesView
{
    [ComVisible(true)]
    public partial class ShowQuestHtm : UserControl
    {
        /// <summary>
        /// ObjectForScripting = this lets script in the loaded page call public members of this
        /// control, which needs the class to be ComVisible as declared above.
        /// </summary>
        public ShowQuestHtm()
        {
            InitializeComponent();
            choiceArray = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
            QuestWebBrowser.ObjectForScripting = this;
        }

        /// <summary>
        /// 是否增加修改设定按钮
        /// </summary>
        bool _addRemark = false;
        /// <summary>
        /// 是否增加修改设定按钮
        /// </summary>
        public bool AddRemark
        {
            get { return _addRemark; }
            set { _addRemark = value; }
        }
        /// <summary>
        /// 是否显示错题解析
        /// </summary>
        bool _isShowRemark = false;
        /// <summary>
        /// 是否显示错题解析
        /// </summary>
        public bool IsShowRemark
        {
            get { return _isShowRemark; }
            set { _isShowRemark = value; }
        }
        /// <summary>
        /// 是否展示实际得分
        /// </summary>
        bool _isShowRealPoint = false;
        /// <summary>
        /// 是否展示实际得分
        /// </summary>
        public bool IsShowRealPoint
        {
            get { return _isShowRealPoint; }
            set { _isShowRealPoint = value; }
        }
        /// <summary>
        /// 是否显示我的答案
        /// </summary>
        bool _isShowDoResult = false;
        /// <summary>
        /// 是否显示我的答案
        /// </summary>
        public bool IsShowDoResult
        {
            get { return _isShowDoResult; }
            set { _isShowDoResult = value; }
        }
        /// <summary>
        /// 是否显示自己判分
        /// </summary>
        bool _isShowMark = false;
        /// <summary>
        /// 是否显示自己判分
        /// </summary>
        public bool IsShowMark
        {
            get { return _isShowMark; }
            set { _isShowMark = value; }
        }
        /// <summary>
        /// 是否显示错题判断
        /// </summary>
        bool _isShowWrongCheck = false;
        /// <summary>
        /// 是否显示错题判断
        /// </summary>
        public bool IsShowWrongCheck
        {
            get { return _isShowWrongCheck; }
            set { _isShowWrongCheck = value; }
        }

        bool isTeacher = false;
        public bool IsTeacher
        {
            get { return isTeacher; }
            set { isTeacher = value; }
        }

        /// <summary>
        /// 试题数据
        /// </summary>
        QuestionModel _exam;
        /// <summary>
        /// 试题数据
        /// </summary>
        internal QuestionModel Exam
        {
            // Each assignment re-renders at once through setData. Assigning null leaves the
            // current page and child controls as they are, because setData returns early.
            get { return _exam; }
            set { _exam = value; setData(); }
        }

        private string[] choiceArray;

        /// <summary>
        /// 填充内容
        /// </summary>
        private void setData()
        {
            if (_exam == null)
            {
                return;
            }
            //解析结果
            if (_exam.DoResult == null)
            {
                // DoResult and Remark are normalized to "" on the model itself, so the later Trim,
                // Equals and Split calls can run on them.
                _exam.DoResult = "";
            }
            //错误分析
            if (_exam.Remark == null)
            {
                _exam.Remark = "";
            }

            string subtype = _exam.Subtype;//题目具体题型

            // A ShowType of "3" turns on the parse and, for groups 4 to 6, the whole answer
            // section; ShowType must not be null.
            bool isShowParse = _exam.ShowType.Equals("3");//是否展示解析

            string yesOrNo = _exam.PlumplyJudge;//是否参与判断

            bool isRight = false;//是否正确

            // The previous children are removed, so assigning Exam again does not stack a second
            // set of answer boxes and panels.
            fillPanel.Controls.Clear();

            // Content holds a file path; the stem shown is that file's text, trimmed.
            string content = QuestionUtil.GetFilecontentByPath(_exam.Content).Trim();//题干
            string contentView = "";//待展示html格式内容

            // The score line appears only for questions worth points. The cast to int drops any
            // fraction, so a RealPoint of 3.5 would show as 3.
            if (_isShowRealPoint && _exam.Point > 0)
            {
                content += "<div algin='left'>【<font color='blue'>您的得分</font>】<font color='red'>" + ((int)_exam.RealPoint) + "</font></div>";
            }



            // Groups 1 to 3 are the objective types (single, multiple, true/false); 4 and 5 to 6
            // are rendered as subjective. Any other group throws after fillPanel has already been
            // cleared.
            switch (QuesTypes.GetResult(_exam.Subtype))
            {
                case 1:
                case 2:
                case 3:
                    contentView = content + "<div algin='left'>【<font color='blue'>正确答案</font>】" + _exam.Result + "</div>";
                    //单选、多选、判断
                    if (!_isShowDoResult)
                    {
                        // isRight is computed only in this branch and only while IsShowDoResult is
                        // false. The trimmed correct answer must equal the stored DoResult
                        // exactly; in every other case isRight stays false, which drives the
                        // wrong-check logic further down.
                        isRight = _exam.Result.Trim().Equals(_exam.DoResult);
                        // A blank answer is shown as 未答, followed by 对 or 错 in parentheses.
                        contentView += "<div algin='left'>【<font color='blue'>您的答案</font>】" + (_exam.DoResult.Trim().Equals("") ? "未答" : _exam.DoResult.Trim()) + "(" + (isRight ? "对" : "错") + ")</div>";
                    }
                    //展示解析
                    if (isShowParse && !(_exam.Parser.Equals("")))
                    {
                        // Parser is also a file path whose contents are inlined.
                        contentView += "<div algin='left'>【<font color='blue'>解&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;析</font>】<br>" + QuestionUtil.GetFilecontentByPath(_exam.Parser) + "</div>";
                    }
                    //填写错误分析
                    if (_isShowRemark && !_exam.Remark.Equals(""))
                    {
                        contentView += "<div algin='left'>【<font color='blue'>错误分析</font>】<br>" + _exam.Remark + "</div>";
                    }
                    break;
                case 4:
                    // For group 4 the correct answer, the parse, the remark and the user's answer
                    // are all shown only when isShowParse is true. Otherwise contentView stays ""
                    // and the browser gets an empty page.
                    if (isShowParse)
                    {
                        contentView = content + "<div algin='left'>【<font color='blue'>正确答案</font>】" + _exam.Result + "</div>";
                        if (!(_exam.Parser.Equals("")))
                        {
                            contentView += "<div algin='left'>【<font color='blue'>解&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;析</font>】" + QuestionUtil.GetFilecontentByPath(_exam.Parser) + "</div>";
                        }
                        if (_isShowRemark && !_exam.Remark.Equals(""))
                        {
                            contentView += "<div algin='left'>【<font color='blue'>错误分析 】" + _exam.Remark + "</div>";
                        }
                        if (!_isShowDoResult)
                        {
                            //您的答案
                            string[] arrayDoResult = _exam.DoResult.Split('|');
                            for (int i = 0; i < arrayDoResult.Length; i++)
                            {
                                if (i == 0)
                                {
                                    setLeftAndContent(_exam.ShowType, "【\\flabel 您的答案\\ftext 】", arrayDoResult[i], Color.Black);
                                }
                                else
                                {
                                    setLeftAndContent(_exam.ShowType, "", arrayDoResult[i], Color.Black);
                                }
                            }
                        }

                    }
                    //展示自己判分
                    if (_exam.Point > 0 && _isShowMark && !_isShowRealPoint)
                    {
                        Panel markpanel = AddSelfPoint();
                        fillPanel.Controls.Add(markpanel);
                    }
                    break;
                case 5:
                case 6:
                    //问答题
                    if (isShowParse)
                    {
                        // For these types Result is a file path, whereas groups 1 to 4 print
                        // Result inline as text.
                        contentView = content + "<div algin='left'>【<font color='blue'>参考答案</font>】" + QuestionUtil.GetFilecontentByPath(_exam.Result) + "</div>";
                        //解析
                        if (!(_exam.Parser.Equals("")))
                        {
                            contentView += "<div algin='left'>【<font color='blue'>解&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;析</font>】<br>" + QuestionUtil.GetFilecontentByPath(_exam.Parser) + "</div>";
                        }
                        //错误分析
                        if (_isShowRemark && !_exam.Remark.Equals(""))
                        {
                            contentView += "<div algin='left'>【<font color='blue'>错误分析</font>】<br>" + _exam.Remark + "</div>";
                        }
                        //您得答案
                        if (!_isShowDoResult)
                        {
                            setLeftAndContent(_exam.ShowType, "【\\flabel 您的答案\\ftext 】", _exam.DoResult, Color.Black);
                        }

                    }
                    if (_exam.Point > 0 && _isShowMark && !_isShowRealPoint)
                    {
                        Panel markpanel = AddSelfPoint();
                        fillPanel.Controls.Add(markpanel);
                    }
                    break;
                default:
                    throw new Exception("the type have not dealed.");
            }

            // The HTML is handed to QuestionUtil together with the exam Id and the "doresult" tag.
            // The page loads only if the returned file exists; otherwise the browser is blanked.
            string fileName = QuestionUtil.getHtmQuestPathByContentPrint(contentView, _exam.Id, "doresult");
            if (File.Exists(fileName))
            {
                QuestWebBrowser.Url = new Uri(fileName);
            }
            else
            {
                QuestWebBrowser.DocumentText = "";
            }

            // A question already in the wrong-question set gets the panel checked. Any other
            // question gets it unchecked when it is excluded from judging ("否") or was not
            // answered right. Because isRight is always false for groups 4 to 6, those types
            // always get the panel when the flags allow.
            if (_exam.IsWrongExam)
            {
                if (!_isShowDoResult && _isShowWrongCheck)
                {
                    AddWrongQuest(true);
                }
            }
            else if (!_isShowDoResult && _isShowWrongCheck)
            {
                if (yesOrNo.Equals("否"))
                {
                    AddWrongQuest(false);
                }
                else if (!isRight)
                {
                    AddWrongQuest(false);
                }
            }

            // This remark-only panel is independent of the check panel above, so a question in the
            // wrong set can show both.
            if (_addRemark && _exam.IsWrongExam)
            {
                AddWrongQuest();
            }
            fillPanel.AutoSize = true;
        }

        private void setLeftAndContent(string showModel, string lblStr, string content, Color fontColor)
        {
            setLeftAndContent(showModel, lblStr, content, fontColor, false);
        }

        /// <summary>
        /// The optional label goes through BookViewer with its own \flabel/\ftext markup. The
        /// content follows in an RTFShow box 20 pixels narrower than this control, as RTF unless
        /// isText is set, zoomed to the shared UCRate.CommonValue.
        /// </summary>
        private void setLeftAndContent(string showModel, string lblStr, string content, Color fontColor, bool isText)
        {
            if (!lblStr.Equals(""))
            {
                BookViewer viewer = new BookViewer();
                viewer.Width = (this.Width - 20);
                fillPanel.Controls.Add(viewer);
                viewer.parindent = 0f;
                viewer.SetContent(lblStr, "", "", true);
            }

            UtilControl.RichTextBoxShow.RTFShow rtb = new UtilControl.RichTextBoxShow.RTFShow();
            rtb.ScrollBars = RichTextBoxScrollBars.None;
            // The resize handler is attached before the content is set, so the first resize event
            // already fits the box's height to its text.
            rtb.ContentsResized += new ContentsResizedEventHandler(rtb_ContentsResized);
            rtb.Width = (this.Width - 20);
            fillPanel.Controls.Add(rtb);
            if (isText)
            {
                rtb.Text = content;
            }
            else
            {
                rtb.Rtf = content;
            }
            rtb.ZoomFactor = UCRate.CommonValue;
        }

        /// <summary>
        /// With scrollbars turned off, each box's height follows its content rectangle, so the
        /// whole answer stays visible inside the flow panel.
        /// </summary>
        private void rtb_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            RichTextBox abc = sender as RichTextBox;
            abc.Height = e.NewRectangle.Height;
        }

        /// <summary>
        /// The combo lists the scores 0 through Point, so an index equals a score. For example,
        /// Point 5 gives "0" to "5", and a RealPoint of 3 selects "3". RealPoint must lie in
        /// 0..Point or setting SelectedIndex throws.
        /// </summary>
        private System.Windows.Forms.Panel AddSelfPoint()
        {
            System.Windows.Forms.Panel markPanel = new System.Windows.Forms.Panel();
            markPanel.Name = "InnerPanel";
            WordsView wv = new WordsView();
            wv.Size = new System.Drawing.Size(117, 143);
            wv.SetContent("自己判分", 12, Color.Black, Color.Blue);
            wv.Location = new System.Drawing.Point(5, 0);

            //添加答题数描述
            ComboBox began = new ComboBox();
            began.Location = new System.Drawing.Point(122, 0);
            began.FormattingEnabled = true;
            for (int i = 0; i <= _exam.Point; i++)
            {
                began.Items.Add(Convert.ToString(i));
            }
            began.DropDownStyle = ComboBoxStyle.DropDownList;
            began.Width = 50;
            began.Name = "Accuracy";
            began.SelectedIndex = (int)_exam.RealPoint;
            // The handler is attached after the initial selection, so showing the stored score
            // does not write it back into the model.
            began.SelectedIndexChanged += new EventHandler(selNumber_SelectedIndexChanged);

            markPanel.Controls.Add(wv);
            markPanel.Controls.Add(began);
            markPanel.Width = this.Width - 20 - 50;
            markPanel.Height = 25;
            return markPanel;
        }

        private void selNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            _exam.RealPoint = Convert.ToInt16(box.Text);
            // Accuracy is an integer percent. For example, choosing 3 of a Point of 4 gives
            // 3*100/4 = 75, and 2 of 3 gives 66.
            _exam.Accuracy = (int)_exam.RealPoint * 100 / _exam.Point;
        }

        /// <summary>
        /// 错题集判断
        /// </summary>
        private void AddWrongQuest()
        {
            // Only top-level questions (empty Pid) get this panel: it shows a submit button and
            // hides the checkbox, for editing the remark of a question already in the set.
            if (_exam.Pid == null || _exam.Pid.Equals(""))
            {
                UCWrQstInfoAdd wadd = new UCWrQstInfoAdd();
                wadd.Width = this.Width - 20 - 50;
                wadd.isshowsubmit = true;
                wadd.isshowcheck = false;
                wadd.isinwrongqst = _exam.IsWrongExam;
                wadd.submitclick += new EventHandler(wadd_submitclick);
                fillPanel.Controls.Add(wadd);
            }
        }

        private void AddWrongQuest(bool isInWrongQuest)
        {
            UCWrQstInfoAdd wadd = new UCWrQstInfoAdd();
            // The submit button appears only for top-level questions that take part in judging
            // ("是"). The checkbox starts in the state passed in.
            if ((_exam.Pid == null || _exam.Pid.Equals("")) && _exam.PlumplyJudge.Equals("是"))
            {
                wadd.isshowsubmit = true;
            }
            wadd.isinwrongqst = isInWrongQuest;
            wadd.addwrongclick += new EventHandler(wadd_addwrongclick);
            wadd.submitclick += new EventHandler(wadd_submitclick);
            fillPanel.Controls.Add(wadd);
        }

        /// <summary>
        /// Unchecking removes the question from the wrong-question table and clears its remark.
        /// Checking inserts it, taking the typed remark only for top-level questions, so
        /// sub-questions are inserted with an empty remark.
        /// </summary>
        void wadd_addwrongclick(object sender, EventArgs e)
        {
            UCWrQstInfoAdd wadd = sender as UCWrQstInfoAdd;
            bool noSub = _exam.Pid == null || _exam.Pid.Equals("");
            string remarkstr = "";
            if (!wadd.isinwrongqst)
            {
                _exam.IsWrongExam = false;
                _exam.Remark = "";
                QuestionMain.QuesDAL.QuesDal.DeleteFromWrongExamTable(_exam.Id, _exam.SubOwner, _exam.ColumnID);
            }
            else
            {
                _exam.IsWrongExam = true;
                if (noSub)
                {
                    remarkstr = wadd.remarkstr;
                    _exam.Remark = remarkstr;
                }
                QuestionMain.QuesDAL.QuesDal.InsertWrongExam(_exam, _exam.ColumnID, remarkstr);
            }
        }

        void wadd_submitclick(object sender, EventArgs e)
        {
            UCWrQstInfoAdd wadd = sender as UCWrQstInfoAdd;
            // Saving requires the question to be in the wrong set, to be top-level and to have a
            // non-blank remark. The success message appears only when the update reports at least
            // one affected row.
            if (wadd.isinwrongqst)
            {
                string TemRemark = "";
                if (_exam.Pid == null || _exam.Pid.Equals(""))
                {
                    TemRemark = wadd.remarkstr;
                    if (!TemRemark.Trim().Equals(""))
                    {
                        _exam.Remark = TemRemark;
                        if (QuestionMain.QuesDAL.QuesDal.UpdateWrongQuestRemark(_exam.Id, _exam.ColumnID, TemRemark) > 0)
                        {
                            MessageBoxForm.Show("保存成功！", SbjUtil.Message_Caption,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when "rtf" occurs after index 0 and the parsed text is non-blank or the markup
        /// is at least 200 characters long. A typical "{\rtf1..." string finds "rtf" at index 1; a
        /// string without "rtf" returns false.
        /// </summary>
        private bool CheckRtfIsNull(string tempRtf)
        {
            System.Windows.Forms.RichTextBox box = new System.Windows.Forms.RichTextBox();
            if (tempRtf.IndexOf("rtf") > 0)
            {
                box.Rtf = tempRtf;
                if (box.Text.Trim().Length == 0 && tempRtf.Length<200)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// These image swaps expect fillPanel to hold a Panel named WrongPanel that contains a
        /// Label named btnSubmit.
        /// </summary>
        private void lblSubmit_MouseEnter(object sender, EventArgs e)
        {
            ((Label)((System.Windows.Forms.Panel)fillPanel.Controls["WrongPanel"]).Controls["btnSubmit"]).Image = Resources.ExamConfirm1;
        }

        private void lblSubmit_MouseLeave(object sender, EventArgs e)
        {
            ((Label)((System.Windows.Forms.Panel)fillPanel.Controls["WrongPanel"]).Controls["btnSubmit"]).Image = Resources.ExamConfirm;
        }


        /// <summary>
        /// The remark is saved only while the WrongExamSelect checkbox is ticked, under the same
        /// top-level and non-blank rules as wadd_submitclick.
        /// </summary>
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            Panel wrongpanel = fillPanel.Controls["WrongPanel"] as Panel;
            if (((CheckBox)wrongpanel.Controls["WrongExamSelect"]).Checked == true)
            {
                string TemRemark = "";
                if (_exam.Pid == null || _exam.Pid.Equals(""))
                {
                    TemRemark = ((SourceEditorText)wrongpanel.Controls["RemarkInfo"]).Text.Trim();
                    if (!TemRemark.Trim().Equals(""))
                    {
                        _exam.Remark = TemRemark;
                        if (QuestionMain.QuesDAL.QuesDal.UpdateWrongQuestRemark(_exam.Id, _exam.ColumnID, TemRemark) > 0)
                        {
                            MessageBoxForm.Show("保存成功！", SbjUtil.Message_Caption,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This works like lblSubmit_Click but without the checkbox condition.
        /// </summary>
        private void lblSubmitRemark_Click(object sender, EventArgs e)
        {
            Panel wrongpanel = fillPanel.Controls["WrongPanel"] as Panel;
            string TemRemark = "";
            if (_exam.Pid == null || _exam.Pid.Equals(""))
            {
                TemRemark = ((SourceEditorText)wrongpanel.Controls["RemarkInfo"]).Text.Trim();
                if (!TemRemark.Trim().Equals(""))
                {
                    _exam.Remark = TemRemark;
                    if (QuestionMain.QuesDAL.QuesDal.UpdateWrongQuestRemark(_exam.Id, _exam.ColumnID, TemRemark) > 0)
                    {
                        MessageBoxForm.Show("保存成功！", SbjUtil.Message_Caption,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Only the RTF answer boxes are rezoomed; the BookViewer labels and the web page keep
        /// their size.
        /// </summary>
        public void SetRTFZoomFactor(float zoomValue)
        {
            foreach (Control ctrl in fillPanel.Controls)
            {
                if (ctrl is UtilControl.RichTextBoxShow.RTFShow)
                {
                    (ctrl as UtilControl.RichTextBoxShow.RTFShow).ZoomFactor = zoomValue;
                }
            }
        }

        private void QuestWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser wb = sender as WebBrowser;
            // The browser is sized to the full height of the document body because its scrollbars
            // are disabled. The Fill-docked flow panel below then takes the remaining space.
            wb.Height = wb.Document.Body.ScrollRectangle.Height;

        }
        private void ShowQuestHtm_Load(object sender, EventArgs e)
        {
            // Both widths are set once at load, 10 pixels narrower than the control, and do not
            // follow later resizes.
            QuestWebBrowser.Width = this.Width - 10;
            fillPanel.Width = this.Width - 10;
        }




    }

}
