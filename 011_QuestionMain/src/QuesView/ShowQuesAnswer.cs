/*
 * Renders the answer section for one question into a top-down flow panel, and lets the user score
 * it or add it to a wrong-question book. Assigning Exam runs setData, which clears the panel and
 * can fetch answer statistics. It then adds BookViewer and RTFShow controls by question type and
 * display flags, and finally adds the self-scoring dropdown or a wrong-question panel. The flags
 * are read only inside setData, so set them before assigning Exam; later changes take effect only
 * when Exam is assigned again. Click handlers on the generated controls write remark, score and
 * wrong-book membership back into the shared QuestionModel and through QuesDal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuestionMain.QuesEntity;
using QuestionMain.QuesModel;
using QuestionMain.QuesDAL;
using QuestionMain.Properties;
using LoginInfoDAL;
using DBUtility;
using NetModel.TransferModel.CenterToClient;
using BaseView;
using MarkerForm.GUI;
using UtilControl.RichTextBoxShow;
namespace QuestionMain.QuesView
{
    public partial class ShowQuesAnswer : UserControl
    {
        public ShowQuesAnswer()
        {
            // InitializeComponent creates fillPanel, which every render method adds to, so it must
            // run before Exam can be assigned.
            InitializeComponent();
            choiceArray = new string[] { "A", "B", "C", "D", "E", "F", "G", "H","I","J" };
        }

        /// <summary>
        /// When true and the question is already marked as wrong, setData appends the remark-only
        /// panel built by the parameterless AddWrongQuest after the main content.
        /// </summary>
        private bool _addRemark = false;
        public bool AddRemark
        {
            get { return _addRemark; }
            set { _addRemark = value; }
        }
        
        /// <summary>
        /// When true, a non-empty Remark is rendered under its own heading in every question type.
        /// </summary>
        private bool _isShowRemark;//显示收藏或者错误分析

        public bool IsShowRemark
        {
            get { return _isShowRemark; }
            set { _isShowRemark = value; }
        }

        /// <summary>
        /// When true and Point is above zero, setData puts the user's RealPoint in front of the
        /// answer, and the self-scoring dropdown is not added.
        /// </summary>
        private bool _isShowRealPoint;//显示自动计算判分
        public bool IsShowRealPoint
        {
            get { return _isShowRealPoint; }
            set { _isShowRealPoint = value; }
        }

        /// <summary>
        /// When false, the user's own answer is rendered and, for choice types, compared with the
        /// correct one. When true, the user's answer and the wrong-question panels are left out.
        /// </summary>
        private bool _isShowDoResult;//显示做题结果
        public bool IsShowDoResult
        {
            get { return _isShowDoResult; }
            set { _isShowDoResult = value; }
        }

        /// <summary>
        /// When false and the user is logged in, answer statistics are appended. When true, types 4
        /// to 6 with Point above zero get the self-scoring dropdown, unless IsShowRealPoint is set.
        /// </summary>
        private bool _isShowMark;//显示自动计算判分
        public bool IsShowMark
        {
            get { return _isShowMark; }
            set { _isShowMark = value; }
        }

        /// <summary>
        /// A wrong-question panel is added at the end of setData only when this is true and
        /// IsShowDoResult is false.
        /// </summary>
        private bool _isShowWrongCheck;//显示错题本按钮、
        public bool IsShowWrongCheck
        {
            get { return _isShowWrongCheck; }
            set { _isShowWrongCheck = value; }
        }

        /// <summary>
        /// Teacher mode renders types 1 to 4 without Id, ColumnID or statistics, after switching
        /// the current directory.
        /// </summary>
        private bool isTeacher = false;

        public bool IsTeacher
        {
            get { return isTeacher; }
            set { isTeacher = value; }
        }

        /// <summary>
        /// Every handler mutates this same object (RealPoint, Accuracy, Remark, IsWrongExam), so
        /// the caller's model sees the user's edits.
        /// </summary>
        private QuestionModel _exam = null;

        public QuestionModel Exam
        {
            get { return _exam; }
            set {
                // Assigning null leaves the previously rendered controls in place, because setData
                // returns before clearing the panel.
                _exam = value;
                setData();
            }
        }

        private string[] choiceArray = null;

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void setData()
        {
            if(_exam == null)
            {
                return;
            }
            // DoResult and Remark become empty strings so later Trim and Equals calls work.
            // ShowType, Result, Parser and PlumplyJudge are used directly and must be non-null.
            if (_exam.DoResult == null)
            {
                _exam.DoResult = "";
            }
            if (_exam.Remark == null)
            {
                _exam.Remark = "";
            }
            string CustomText = _exam.Subtype;
            // ShowType "1" selects the layout that joins answer, parse and remark into one
            // BookViewer. Any other value renders each part as a separate RTF box through
            // setLeftAndContent.
            bool showParser = _exam.ShowType.Equals("1");
            // Compared against "否" at the end to decide whether the wrong-question checkbox starts
            // unchecked.
            string Printable = _exam.PlumplyJudge;

            // Only types 1 to 3 set this, and only when the user's answer is shown. Otherwise it
            // stays false, which at the end gives a checked wrong-question panel.
            bool isRight = false;

            // Clearing first makes a repeated Exam assignment replace the rendered controls
            // instead of stacking them.
            this.fillPanel.Controls.Clear();
            // strPoint holds the user's score heading and goes in front of the answer. strData
            // holds the statistics line and goes after it.
            string strPoint = "";

            string strData = "";

            // Statistics need a logged-in context and a non-null result from getnetQuestion; if
            // either is missing, strData stays empty.
            if(F_Context.IsLogin)
            {
                QuestionInfo questionInfo = new QuestionInfo();
                
                questionInfo = QuesDal.getnetQuestion(_exam.Id);
                if (!_isShowMark && questionInfo != null)
                {
                    string strpoint = "";
                    if (_exam.Point > 0)
                    {
                        // The \emp, \flabel, \ftext and \fcent sequences are markup passed to
                        // BookViewer and are kept as-is in every string built here.
                        strpoint = "\\emp\\emp\\flabel 本题分数:\\ftext\\fcent" + _exam.Point;

                    }
                    strData = "\n\n" + strpoint + "\\ftext\\emp\\emp\\flabel 答题人次:\\ftext\\fcent" + questionInfo.AnswerNum + "\\ftext\\emp\\emp";
                    // When PlumplyJudge is "是", the right count is shown over the answer count,
                    // e.g. 12/40. Otherwise the average score is shown: ScoreSale divided by 100,
                    // times Point, formatted to one decimal.
                    if (_exam.PlumplyJudge.Equals("是"))
                        strData = strData + "\\flabel 正确率:\\ftext \\fcent" + questionInfo.RightNum + "/" + questionInfo.AnswerNum + "\\ftext\\emp\\emp";
                    else
                        strData = strData + "\\flabel 平均得分:\\ftext \\fcent" + ((questionInfo.ScoreSale / 100) * _exam.Point).ToString("0.0") + "\\ftext\n\n";
                }
            }
            
            //显示分数
            if (_isShowRealPoint && _exam.Point > 0)
            {
                // RealPoint is cast to int before it is shown.
                strPoint = strPoint + "【\\flabel 您的得分\\ftext 】\\fcent" + (int)_exam.RealPoint + "\\ftext\n\n";
            } 
            // QuesTypes.GetResult maps Subtype to a type code. Codes outside 1 to 6 reach the
            // default branch and throw, leaving the panel empty after the Clear above.
            switch (QuesTypes.GetResult(_exam.Subtype))
            {
                case 1:
                case 2:
                case 3://单选题,不定向选择,判断题
                    
                    // One BookViewer holds the whole answer block. Its width comes from this.Width
                    // at render time.
                    BookViewer bvfirst = new BookViewer();
                    bvfirst.Width = this.Width - 20;
                    bvfirst.parindent = 0;
                    fillPanel.Controls.Add(bvfirst);

                    string s = "";
                    if (QuesTypes.GetResult(_exam.Subtype) == 2)
                    {
                        // For type 2, commas and single pipes are removed while "$|" survives
                        // through the "$*$" placeholder. For example, "A,B|C" becomes "ABC" and
                        // "x$|y|z" becomes "x$|yz".
                        s = _exam.Result.Replace("$|", "$*$").Replace("|", "").Replace(",", "").Replace("$*$", "$|").Trim();
                    }
                    else
                    {
                        s = _exam.Result.Trim();

                    }
                    string value = strPoint + "【\\flabel 正确答案\\ftext 】" + s;
                    if (!_isShowDoResult)
                    {
                        // Exact, order-sensitive string compare against the untrimmed DoResult:
                        // "AB" is right for "AB", but "BA" is wrong.
                        isRight = s.Equals(_exam.DoResult);
                        // A blank answer is shown as "未答"; any other answer is followed by "对" or
                        // "错".
                        value = value + "\n\n【\\flabel 您的答案\\ftext 】" + (_exam.DoResult.Trim().Equals("") ? "未答" : _exam.DoResult.Trim()) + "(" + (isRight ? "对" : "错") + ")";
                    }
                    // Parser is inlined only in the ShowType "1" layout and only when it is
                    // non-empty.
                    if (showParser && !_exam.Parser.Equals(""))
                    {
                        value = value + "\n\n【\\flabel 解\\emp\\emp\\emp析\\ftext 】\n\n" + _exam.Parser;
                    }


                    if (_isShowRemark && !_exam.Remark.Equals(""))
                    {
                        value = value + "\n\n【\\flabel 错误分析\\ftext 】\n\n" + _exam.Remark;
                    }
                    if (isTeacher)
                    {
                        // CurrentDirectory is process-wide and is set before SetContent renders.
                        // The teacher call passes empty id and column and leaves out strData.
                        System.Environment.CurrentDirectory = QuesTeachDal.GetFilePathByQuestID(_exam.Id);
                        bvfirst.SetContent(value, "", "", true);
                    }
                    else
                    {
                        bvfirst.SetContent(value + strData, _exam.Id, _exam.ColumnID, true);
                    }

                    // In the other layout the parse gets its own RTF box, but only when
                    // CheckRtfIsNull finds content in it.
                    if (!showParser && CheckRtfIsNull(_exam.Parser))
                    {
                        setLeftAndContent(_exam.ShowType, "【\\flabel 解\\emp\\emp\\emp析\\ftext 】", _exam.Parser, Color.Black);
                    }

                    break;
                case 4://选词填空
                    // Fill-in type. With ShowType "1" everything goes into one BookViewer;
                    // otherwise each part, including each blank of the user's answer, gets its own
                    // RTF box.
                    if (showParser)
                    {
                        BookViewer bv = new BookViewer();
                        bv.Width = this.Width - 20;
                        bv.parindent = 0;
                        fillPanel.Controls.Add(bv);
                        // In the correct answer, single pipes become ";" and a double backslash
                        // becomes "或", with "$|" kept. For example, "x|y" becomes "x;y".
                        string answerRtf = strPoint + "【\\flabel 正确答案\\ftext 】\n\n" + _exam.Result.Replace("$|", "$*$").Replace("|", ";").Replace("$*$", "$|").Replace("\\\\", "或");
                        if (!_isShowDoResult)
                        {
                            // Each blank is trimmed and a blank one shows "未答". For example,
                            // "a||b" gives "a;未答;b", and an empty DoResult gives "未答".
                            string[] resultarr = _exam.DoResult.Split('|');
                            string result = "";
                            for (int i = 0; i < resultarr.Length; i++)
                            {
                                if (i == 0)
                                {
                                    if (resultarr[i].Trim().Equals(""))
                                    {
                                        result = "未答";
                                    }
                                    else
                                    {
                                        result = resultarr[i].Trim();
                                    }
                                }
                                else
                                {
                                    if (resultarr[i].Trim().Equals(""))
                                    {
                                        result = result + ";未答";
                                    }
                                    else
                                    {
                                        result = result + ";" + resultarr[i].Trim();
                                    }
                                }
                            }
                            answerRtf = answerRtf + "\n\n【\\flabel 您的答案\\ftext 】\n\n" + result;
                        }

                        if (!_exam.Parser.Equals(""))
                        {
                            answerRtf = answerRtf + "\n\n【\\flabel 解\\emp\\emp\\emp析\\ftext 】\n\n" + _exam.Parser;
                        }


                        // Unlike types 1 to 3, the remark is appended here only in the non-teacher
                        // branch.
                        if (isTeacher)
                        {
                            System.Environment.CurrentDirectory = QuesTeachDal.GetFilePathByQuestID(_exam.Id);
                            bv.SetContent(answerRtf, "", "", true);
                        }
                        else
                        {
                            if (_isShowRemark && !_exam.Remark.Equals(""))
                            {
                                answerRtf = answerRtf + "\n\n【\\flabel 错误分析\\ftext 】\n\n" + _exam.Remark;
                            }

                            bv.SetContent(answerRtf + strData, _exam.Id, _exam.ColumnID, true);
                        }
                    }
                    else
                    {
                        // The score heading gets its own viewer only when IsShowRealPoint produced
                        // one.
                        if(!strPoint.Equals(""))
                        {
                            BookViewer bv = new BookViewer();
                            bv.Width = this.Width - 20;
                            bv.parindent = 0;
                            fillPanel.Controls.Add(bv);
                            bv.SetContent(strPoint, "", "", true);
                        }
                        // Result is loaded as RTF in this layout, not as viewer markup.
                        setLeftAndContent(_exam.ShowType, "【\\flabel 正确答案\\ftext 】", _exam.Result, Color.Black);
                        if (!_isShowDoResult)
                        {
                            // One RTF box per blank of the user's answer, in order. Only the first
                            // carries the heading.
                            string[] resultarr = _exam.DoResult.Split('|');
                            for (int i = 0; i < resultarr.Length; i++)
                            {
                                if (i == 0)
                                {
                                    setLeftAndContent(_exam.ShowType, "【\\flabel 您的答案\\ftext 】", resultarr[i], Color.Black);

                                }
                                else
                                {
                                    setLeftAndContent(_exam.ShowType, "", resultarr[i], Color.Black);
                                }
                            }
                        }

                        if (CheckRtfIsNull(_exam.Parser))
                        {
                            setLeftAndContent(_exam.ShowType, "【\\flabel 解\\emp\\emp\\emp析\\ftext 】", _exam.Parser, Color.Black);
                        }

                        if (_isShowRemark && !_exam.Remark.Equals(""))
                        {
                            // Remark is passed with isText true, so it is shown as plain text
                            // rather than parsed as RTF.
                            setLeftAndContent(_exam.ShowType, "【\\flabel 错误分析\\ftext 】", _exam.Remark, Color.Black, true);
                        }
                        // strData is shown as the heading of an otherwise empty content box. When
                        // statistics are empty, only that empty box is added.
                        setLeftAndContent(_exam.ShowType, strData, "", Color.Black);
                    }
                    // Self-scoring is offered only for types 4 to 6, only for scored questions,
                    // and only when the real score isn't already shown.
                    if (_exam.Point > 0 && _isShowMark && !_isShowRealPoint)
                    {
                        fillPanel.Controls.Add(AddSelfPoint());
                    }
                    break;

                case 5://问答题
                case 6://论述题
                    if (showParser)
                    {
                        BookViewer bv = new BookViewer();
                        bv.Width = this.Width - 20;
                        bv.parindent = 0;
                        fillPanel.Controls.Add(bv);
                        // Essay types have no teacher branch, so Id and ColumnID are always
                        // passed.
                        string answerRtf = strPoint + "【\\flabel 参考答案\\ftext 】\n\n" + _exam.Result;
                        if (!_isShowDoResult)
                        {
                            answerRtf = answerRtf + "\n\n【\\flabel 您的答案\\ftext 】\n\n" + (_exam.DoResult.Trim().Equals("") ? "未答" : _exam.DoResult.Trim());
                        }
                       

                        if (!_exam.Parser.Equals(""))
                        {
                            answerRtf = answerRtf + "\n\n【\\flabel 解\\emp\\emp\\emp析\\ftext 】\n\n" + _exam.Parser;
                        }


                        if (_isShowRemark && !_exam.Remark.Equals(""))
                        {
                            answerRtf = answerRtf + "\n\n【\\flabel 错误分析\\ftext 】\n\n" + _exam.Remark;
                        }
                        bv.SetContent(answerRtf + strData, _exam.Id, _exam.ColumnID, true);
                    }
                    else
                    {
                        if (!strPoint.Equals(""))
                        {
                            BookViewer bv = new BookViewer();
                            bv.Width = this.Width - 20;
                            bv.parindent = 0;
                            fillPanel.Controls.Add(bv);
                            bv.SetContent(strPoint, "", "", true);
                        }
                        setLeftAndContent(_exam.ShowType, "【\\flabel 参考答案\\ftext 】", _exam.Result, Color.Black);
                        if (!_isShowDoResult)
                        {
                            // In this layout DoResult goes in as RTF, untrimmed, without the "未答"
                            // placeholder.
                            setLeftAndContent(_exam.ShowType, "【\\flabel 您的答案\\ftext 】", _exam.DoResult, Color.Black);
                        }
                       
                        if (CheckRtfIsNull(_exam.Parser))
                        {
                            setLeftAndContent(_exam.ShowType, "【\\flabel 解\\emp\\emp\\emp析\\ftext 】", _exam.Parser, Color.Black);
                        }

                        if (_isShowRemark && !_exam.Remark.Equals(""))
                        {
                            setLeftAndContent(_exam.ShowType, "【\\flabel 错误分析\\ftext 】", _exam.Remark, Color.Black, true);
                        }
                        setLeftAndContent(_exam.ShowType, strData, "", Color.Black);
                    }
                    if (_exam.Point > 0 && _isShowMark && !_isShowRealPoint)
                    {
                        fillPanel.Controls.Add(AddSelfPoint());
                    }
                    break;

                default:
                    throw new Exception("the type have not dealed.");
            }

            // A question already in the wrong book gets a checked panel. Otherwise PlumplyJudge
            // "否" gets an unchecked panel, and any other value gets a checked panel only when
            // isRight is false.
            if (_exam.IsWrongExam)
            {
                if (!_isShowDoResult && _isShowWrongCheck)
                {
                    fillPanel.Controls.Add(AddWrongQuest(true));
                }
            }
            else
            {
                if (!_isShowDoResult && _isShowWrongCheck)
                {
                    if (Printable.Equals("否"))//只有否需要分析
                    {
                        fillPanel.Controls.Add(AddWrongQuest(false));
                    }
                    else
                    {
                        if (!isRight)
                        {
                            fillPanel.Controls.Add(AddWrongQuest(true));
                        }
                    }

                }
            }

            // The first AddWrongQuest call only tests for null (null when Pid is set). The panel
            // it builds is discarded, and a second one is added.
            if (_addRemark && _exam.IsWrongExam && AddWrongQuest() != null)
            {
                fillPanel.Controls.Add(AddWrongQuest());
            }

            // AutoSize lets the panel grow to fit the controls added above.
            fillPanel.AutoSize = true;
        }


        /// <summary>
        /// 题目设置自己的判分
        /// </summary>
        /// <returns></returns>
        private Panel AddSelfPoint()
        {
            // The panel pairs a caption with a dropdown whose item index equals the score.
            System.Windows.Forms.Panel pan1 = new System.Windows.Forms.Panel();
            pan1.Name = "InnerPanel";
            WordsView wv = new WordsView();
            wv.Size = new Size(117, 143);
            wv.SetContent("自己判分", 12f, Color.Black, Color.Blue);
            wv.BackColor = Color.White;
            wv.Location = new Point(5, 0);
            System.Windows.Forms.ComboBox numberSelect = new System.Windows.Forms.ComboBox();
            numberSelect.Location = new Point(122, 0);
            numberSelect.FormattingEnabled = true;
            // Items run from "0" to Point, e.g. Point 5 gives six items, 0 to 5.
            for (int i = 0; i <= _exam.Point; i++)
            {
                numberSelect.Items.Add(Convert.ToString(i));
            }
            numberSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            numberSelect.Width = 50;
            numberSelect.Name = "Accuracy";
            // RealPoint must lie between 0 and Point to be a valid index. It is set before the
            // handler is attached, so the initial selection does not write back.
            numberSelect.SelectedIndex = (Int32)_exam.RealPoint;
            numberSelect.SelectedIndexChanged += new EventHandler(selNumber_SelectedIndexChanged);
            pan1.Controls.Add(wv);
            pan1.Controls.Add(numberSelect);
            // Width leaves a 20 pixel margin like the viewers, plus a further 50.
            pan1.Width = this.Width - 20 - 50;
            pan1.Height = 25;

            return pan1;
        }
        private void selNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler reads the item text, which equals the chosen index.
            String strselect = ((System.Windows.Forms.ComboBox)sender).Text;
            _exam.RealPoint = Convert.ToInt16(strselect);
            // Accuracy is a percentage. For example, choosing 3 with Point 5 gives 3*100/5 = 60.
            // Point is above zero here because this dropdown is only added when Point > 0.
            _exam.Accuracy = (Int32)_exam.RealPoint * 100 / _exam.Point;
        }
        /// <summary>
        /// The shorter overload treats content as RTF.
        /// </summary>
        private void setLeftAndContent(string showModel, string lblStr, string content, Color fontColor)
        {
            setLeftAndContent(showModel, lblStr, content, fontColor, false);
        }

        /// <summary>
        /// An optional heading goes in a BookViewer, then the content goes in an RTFShow below it.
        /// isText chooses plain text over RTF parsing.
        /// </summary>
        private void setLeftAndContent(string showModel, string lblStr, string content, Color fontColor, bool isText)
        {
            if (!lblStr.Equals(""))
            {
                BookViewer bv = new BookViewer();
                bv.Width = this.Width - 20;
                fillPanel.Controls.Add(bv);
                bv.parindent = 0;
                bv.SetContent(lblStr, "", "", true);
            }

            RTFShow rtb = new RTFShow();
            rtb.ScrollBars = RichTextBoxScrollBars.None;
            // Scrollbars are off, and the resize handler sets the box height to the content
            // height, so the box grows to show everything.
            rtb.ContentsResized += new ContentsResizedEventHandler(rtb_ContentsResized);
            rtb.Width = this.Width - 20;
            fillPanel.Controls.Add(rtb);
            if (isText)
            {
                rtb.Text = content;
            }
            else
            {
                rtb.Rtf = content;
            }
            // Zoom is applied after loading content; SetRTFZoomFactor can change it later.
            rtb.ZoomFactor = QuestionUtil.RTFZOOM;
        }
        private void rtb_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            ((RichTextBox)sender).Height = e.NewRectangle.Height;
        }
      

        /// <summary>
        /// Returns true when the string looks like RTF and has something to show. Plain strings
        /// without "rtf" after the first character return false.
        /// </summary>
        private bool CheckRtfIsNull(string tempRtf)
        {
            RichTextBox tbx = new RichTextBox();
            // IndexOf must be above 0, so "rtf" at position 0 doesn't count, while a string
            // starting "{\rtf1" matches at index 2.
            if(tempRtf.IndexOf("rtf") > 0)
            {
                tbx.Rtf = tempRtf;
                // RTF with no visible text still returns true when it is 200 characters or longer.
                if (tbx.Text.Trim().Length == 0 && tempRtf.Length < 200)
                {
                    return false;
                }
                return true;
            }
            
            return false;
        }

        #region "添加错题分析"

        #region 没有加入错题本
        /// <summary>
        /// Builds a remark editor with a save button but no wrong-book checkbox. Returns null when
        /// Pid is set.
        /// </summary>
        private Panel AddWrongQuest()
        {
            if (_exam.Pid == null || _exam.Pid.Equals(""))
            {
                System.Windows.Forms.Panel pan1 = new System.Windows.Forms.Panel();
                pan1.Name = "WrongPanel";

                WordsView wv = new WordsView();
                wv.Size = new Size(117, 143);
                wv.SetContent("错误分析", 12f, Color.Black, Color.Blue);
                wv.BackColor = Color.White;
                wv.Location = new Point(5, 62);
                pan1.Controls.Add(wv);


                System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
                label4.Size = new Size(575, 121);
                label4.Image = Resources.QuestTextMul;
                label4.Location = new Point(125, 5);
                // The background label is added after the editor, so the editor sits above it in
                // z-order.
                label4.SendToBack();

                SourceEditorText txtRemark = new SourceEditorText();
                // Remarks are limited to 5120 characters.
                txtRemark.MaxLength = 5120;
                txtRemark.Name = "RemarkInfo";
                txtRemark.Size = new Size(562, 107);
                txtRemark.BorderStyle = BorderStyle.None;
                txtRemark.Location = new Point(128, 11);
                txtRemark.Font = new Font("宋体", 12);
                txtRemark.Multiline = true;
                txtRemark.ScrollBars = ScrollBars.Vertical;
                txtRemark.Text = _exam.Remark;
                pan1.Controls.Add(txtRemark);
                pan1.Controls.Add(label4);
                System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
                label6.Name = "btnSubmit";
                label6.Text = "确  定";
                label6.Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                label6.ForeColor = Color.FromArgb(64, 64, 64);
                label6.TextAlign = ContentAlignment.MiddleCenter;
                label6.Size = new Size(82, 26);
                label6.Image = Resources.ExamConfirm;
                label6.Location = new Point(702, 80);
                // lblSubmitRemark_Click finds the editor through this label's own Parent panel.
                label6.Click += new EventHandler(lblSubmitRemark_Click);
                label6.Cursor = Cursors.Hand;
                label6.MouseEnter += new EventHandler(lblSubmit_MouseEnter);
                label6.MouseLeave += new EventHandler(lblSubmit_MouseLeave);
                pan1.Controls.Add(label6);
                
                pan1.Width = this.Width - 20 - 50;
                pan1.Height = 176;
                return pan1;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Swaps the button image on hover, using the button's own parent panel.
        /// </summary>
        private void lblSubmit_MouseEnter(object sender, EventArgs e)
        {
            // Both wrong-question panels are named WrongPanel, so the button's own panel is used.
            Panel pan = (Panel)((Control)sender).Parent;
            ((Label)pan.Controls["btnSubmit"]).Image = Resources.ExamConfirm1;
        }

        private void lblSubmit_MouseLeave(object sender, EventArgs e)
        {
            Panel pan = (Panel)((Control)sender).Parent;
            ((Label)pan.Controls["btnSubmit"]).Image = Resources.ExamConfirm;
        }

        /// <summary>
        /// Saves only when Pid is empty and the text isn't blank. Remark is updated locally even if
        /// the update affects no rows; the message appears only when it does.
        /// </summary>
        private void lblSubmitRemark_Click(object sender, EventArgs e)
        {
            Panel pan = (Panel)((Control)sender).Parent;
            string remark = "";
            if (_exam.Pid == null || _exam.Pid.Equals(""))
            {
                remark = ((SourceEditorText)pan.Controls["RemarkInfo"]).Text.Trim();
                if (!remark.Trim().Equals(""))
                {
                    _exam.Remark = remark;
                    if (QuesDal.UpdateWrongQuestRemark(_exam.Id, _exam.ColumnID, remark) > 0)
                    {
                        MessageBoxForm.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Builds the wrong-question panel. When Pid is empty it includes a remark editor, plus a
        /// save button for PlumplyJudge "是". A hidden checkbox with a clickable label holds
        /// membership.
        /// </summary>
        private Panel AddWrongQuest(bool isInWrongQuest)
        {
            System.Windows.Forms.Panel pan1 = new System.Windows.Forms.Panel();
            pan1.Name = "WrongPanel";

            if (_exam.Pid == null || _exam.Pid.Equals(""))
            {
                WordsView wv = new WordsView();
                wv.Size = new Size(117, 143);
                wv.SetContent("错误分析", 12f, Color.Black, Color.Blue);
                wv.BackColor = Color.White;
                wv.Location = new Point(5, 62);
                pan1.Controls.Add(wv);


                System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
                label1.Size = new Size(575, 121);
                label1.Image = Resources.QuestTextMul;
                label1.Location = new Point(122, 5);
                label1.SendToBack();

                SourceEditorText txtRemark = new SourceEditorText();
                txtRemark.MaxLength = 5120;
                txtRemark.Name = "RemarkInfo";
                txtRemark.Size = new Size(562, 107);
                txtRemark.BorderStyle = BorderStyle.None;
                txtRemark.Location = new Point(128, 11);
                txtRemark.Font = new Font("宋体", 12);
                txtRemark.Multiline = true;
                txtRemark.ScrollBars = ScrollBars.Vertical;
                txtRemark.Text = _exam.Remark;
                pan1.Controls.Add(txtRemark);
                pan1.Controls.Add(label1);

                // The save button exists only when PlumplyJudge is "是". Otherwise the remark is
                // saved only by checking the box.
                if (_exam.PlumplyJudge.Equals("是"))
                {
                    System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
                    label2.Name = "btnSubmit";
                    label2.Text = "确 定";
                    label2.Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    label2.ForeColor = Color.FromArgb(64, 64, 64);
                    label2.TextAlign = ContentAlignment.MiddleCenter;
                    label2.Size = new Size(82, 26);
                    label2.Image = Resources.ExamConfirm;
                    label2.Location = new Point(702, 80);
                    label2.Click += new EventHandler(lblSubmit_Click);
                    label2.Cursor = Cursors.Hand;
                    label2.MouseEnter += new EventHandler(lblSubmit_MouseEnter);
                    label2.MouseLeave += new EventHandler(lblSubmit_MouseLeave);
                    pan1.Controls.Add(label2);
                }
            }
            // The hidden checkbox stores the membership state; the label next to it is what the
            // user clicks, and its image mirrors that state.
            System.Windows.Forms.CheckBox wrSelect = new System.Windows.Forms.CheckBox();
            wrSelect.Name = "WrongExamSelect";
            wrSelect.Visible = false;
            System.Windows.Forms.Label lblWrSelect = new System.Windows.Forms.Label();
            lblWrSelect.AutoSize = false;
            lblWrSelect.Size = new Size(300, 19);
            lblWrSelect.Name = "lblWrongExamSelect";
            // isInWrongQuest sets the starting checkbox state and image.
            if (isInWrongQuest)
            {
                wrSelect.Checked = true;
                lblWrSelect.Image = Resources.QuesTypeT;
                lblWrSelect.Location = new Point(0, 0);
            }
            else
            {
                wrSelect.Checked = false;
                lblWrSelect.Image = Resources.QuestCheckedF;
            }

            lblWrSelect.Font = new Font("微软雅黑", 11);
            lblWrSelect.Text = "      加入错题本";
            lblWrSelect.ForeColor = Color.FromArgb(220, 20, 60);
            lblWrSelect.Cursor = Cursors.Hand;
            lblWrSelect.ImageAlign = ContentAlignment.MiddleLeft;
            lblWrSelect.TextAlign = ContentAlignment.MiddleLeft;
            lblWrSelect.Click += new EventHandler(lbl_Click);
            // Without Pid the panel is tall enough for the editor and puts the toggle below it.
            // With Pid it is a 30 pixel strip holding only the toggle.
            if (_exam.Pid == null || _exam.Pid.Equals(""))
            {
                pan1.Height = 176;
                lblWrSelect.Location = new Point(120, 153);
            }
            else
            {
                pan1.Height = 30;
                lblWrSelect.Location = new Point(25, 5);
            }

            pan1.Controls.Add(wrSelect);
            pan1.Controls.Add(lblWrSelect);
            pan1.Width = this.Width - 20 - 50;
            return pan1;
        }

        /// <summary>
        /// Toggles membership in the wrong book. It looks up the panel by name in fillPanel, which
        /// returns the first control called "WrongPanel".
        /// </summary>
        private void lbl_Click(object sender, EventArgs e)
        {
            Panel pan = (Panel)fillPanel.Controls["WrongPanel"];

            if (((CheckBox)pan.Controls["WrongExamSelect"]).Checked)
            {
                ((CheckBox)pan.Controls["WrongExamSelect"]).Checked = false;
                ((Label)pan.Controls["lblWrongExamSelect"]).Image = Resources.QuestCheckedF;
                // Unchecking clears Remark locally and deletes the row by Id, SubOwner and
                // ColumnID.
                _exam.IsWrongExam = false;
                _exam.Remark = ""; 
                QuesDal.DeleteFromWrongExamTable(_exam.Id, _exam.SubOwner, _exam.ColumnID);



            }
            else
            {
                ((CheckBox)pan.Controls["WrongExamSelect"]).Checked = true;
                ((Label)pan.Controls["lblWrongExamSelect"]).Image = Resources.QuesTypeT;
                _exam.IsWrongExam = true;
                string remark = "";
                // Checking reads the remark from the editor only when Pid is empty; otherwise an
                // empty remark is inserted with the question.
                if (_exam.Pid == null || _exam.Pid.Equals(""))
                {
                    remark = ((SourceEditorText)pan.Controls["RemarkInfo"]).Text.Trim();
                   _exam.Remark = remark;
                }

                QuesDal.InsertWrongExam(_exam, _exam.ColumnID, remark);

            }


        }

        /// <summary>
        /// Saves the remark only while the checkbox is checked, Pid is empty and the text isn't
        /// blank; the message appears only when the update affects rows.
        /// </summary>
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            Panel pan = (Panel)fillPanel.Controls["WrongPanel"];

            if (((CheckBox)pan.Controls["WrongExamSelect"]).Checked)
            {
                string remark = "";
                if (_exam.Pid == null || _exam.Pid.Equals(""))
                {
                    remark = ((SourceEditorText)pan.Controls["RemarkInfo"]).Text.Trim();

                    if (!remark.Trim().Equals(""))
                    {
                        _exam.Remark = remark;
                        if (QuesDal.UpdateWrongQuestRemark(_exam.Id, _exam.ColumnID, remark) > 0)
                        {
                            MessageBoxForm.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 设置显示缩放比例
        /// </summary>
        /// <param name="zoomValue"></param>
        public void SetRTFZoomFactor(float zoomValue)
        {
            // Only RTFShow controls that are direct children of fillPanel change zoom; BookViewer
            // controls keep theirs.
            foreach (Control control in this.fillPanel.Controls)
            {
                if (control is RTFShow)
                {
                    ((RTFShow)control).ZoomFactor = zoomValue;
                }
            }
        }
    }
}
