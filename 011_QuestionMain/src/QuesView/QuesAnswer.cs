/*
 * Builds the answer-entry widgets for one question and reads the student's answer back into the
 * same QuestionModel. Setting Exam clears the control and rebuilds it in ShowAnswer, using the
 * subtype code from QuesTypes.GetResult (1 single choice, 2 multiple choice, 3 drawing, 4
 * fill-in-blank, 5 short answer, 6 essay). It also uses ShowType, where "2" or "3" selects RTF
 * editors. Reading Exam runs GetAnswer, which calls getResult to collect the input and write
 * DoResult, IsDo and, for choice and drawing questions, IsRight, RealPoint and Accuracy. Both
 * directions find child controls by the names "resultContent"+index and "QuestPanel", so the
 * builder and the reader must keep those names in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MarkerForm.GUI;
using QuestionMain.QuesModel;
using BaseView;
using QuestionMain.Properties;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 答案控件
    /// </summary>
    public partial class QuesAnswer : UserControl
    {
        /// <summary>
        /// Letters used as the text and tag of multiple-choice options; ShowAnswer indexes it by
        /// option number, so a multiple-choice question can show at most ten options.
        /// </summary>
        string[] choiceArray ;
        /// <summary>
        /// Essay panel, kept so QuesAnswer_Resize can keep its width tied to this control's width.
        /// </summary>
        Panel ptz;

        public QuesAnswer()
        {
            InitializeComponent();
            choiceArray = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
        }

        QuestionModel _exam;
        /// <summary>
        /// The getter is not a plain read: each access first copies the current on-screen answer
        /// into the model, so callers get graded, up-to-date data.
        /// </summary>
        public QuestionModel Exam
        {
            get
            {
                GetAnswer();
                return _exam;
            }
            set
            {
                _exam = value;
                if (_exam != null)
                {
                    ShowAnswer();
                }
            }
        }

        /// <summary>
        /// Runs on every Exam read and does nothing when no question is set.
        /// </summary>
        private void GetAnswer()
        {
            if (_exam == null)
            {
                return;
            }

            // A null key becomes "" so the Trim/Replace/Equals calls on Result in getResult cannot
            // hit null.
            if (_exam.Result == null)
            {
                _exam.Result = "";
            }
            // For drawing questions getResult has already written DoResult itself; this overwrites
            // it with the trimmed return value.
            _exam.DoResult = getResult();
            // IsDo is only ever raised here, never cleared, so an answer that is later erased
            // still counts as attempted.
            if (!_exam.DoResult.Equals(""))
            {
                _exam.IsDo = true;
            }
        }

        /// <summary>
        /// 获得学生所作答案
        /// </summary>
        /// <returns></returns>
        private string getResult()
        {
            string resultStr = "";
            bool isRight = false;
            // ShowType "2" or "3" means the editors were built as RichTextBox and must be read
            // through Rtf rather than Text.
            bool isRich = _exam.ShowType.Equals("2") || _exam.ShowType.Equals("3");
            switch (QuesTypes.GetResult(_exam.Subtype))
            {
                case 1: //单选
                    // ShowAnswer adds only a UCradio for single choice, so every child can be
                    // treated as one. The first non-empty checkedStr wins; e.g. key "B " and
                    // selection "B" give IsRight, RealPoint = Point, Accuracy 100. With nothing
                    // selected, resultStr stays "" and the grading fields keep their old values.
                    foreach (UCradio ucr in (Control.ControlCollection)Controls)
                    {
                        if (ucr.checkedStr.Length > 0)
                        {
                            resultStr = ucr.checkedStr.Trim();
                            isRight = _exam.Result.Trim().Equals(resultStr);
                            _exam.IsRight = isRight;
                            if (isRight)
                            {
                                _exam.RealPoint = _exam.Point;
                                _exam.Accuracy = 100;
                            }
                            else
                            {
                                _exam.RealPoint = 0;
                                _exam.Accuracy = 0;
                            }
                            break;
                        }
                    }
                    break;
                case 2: //复选
                    // Joins the tags of checked boxes in the order they were added, which is A to
                    // J. The key has '|' and ',' removed before comparing, so key "A,C" becomes
                    // "AC" and matches A and C being checked. The key must list its letters in A–J
                    // order to match.
                    foreach (Control con in (Control.ControlCollection)Controls)
                    {
                        // Exact type-name test, so the image labels placed beside each hidden
                        // checkbox are skipped.
                        if (con.GetType().ToString() == "System.Windows.Forms.CheckBox")
                        {
                            CheckBox cbb = (CheckBox)con;
                            if (cbb.Checked)
                            {
                                resultStr += ((string)cbb.Tag).Trim();
                            }
                        }
                    }
                    // An empty selection is graded wrong rather than compared with the key.
                    if (resultStr.Equals(""))
                    {
                        isRight = false;
                    }
                    else
                    {
                        isRight = _exam.Result.Replace("|", "").Replace(",", "").Trim().Equals(resultStr);
                    }
                    _exam.IsRight = isRight;
                    if (isRight)
                    {
                        _exam.RealPoint = _exam.Point;
                        _exam.Accuracy = 100;
                    }
                    else
                    {
                        _exam.RealPoint = 0;
                        _exam.Accuracy = 0;
                    }
                    break;
                case 4: //填空
                    // Joins each blank's text with '|', e.g. two blanks "x" and "y" give "x|y".
                    // ShowAnswer splits on the same character when restoring. RTF blanks keep
                    // their full Rtf markup. Only Accuracy is reset; IsRight and RealPoint are
                    // left as they were.
                    int cou = Convert.ToInt16(_exam.BlankCount);
                    for (int i = 0; i < cou; i++)
                    {
                        if (i == 0)
                        {
                            if (isRich)
                            {
                                // The cast relies on ShowAnswer having created a RichTextBox under
                                // this name when isRich is true.
                                resultStr = ((RichTextBox)Controls["resultContent" + "0"]).Rtf;
                            }
                            else
                            {
                                resultStr = ((SourceEditorText)Controls["resultContent" + "0"]).Text.Trim();
                            }
                        }
                        else
                        {
                            if (isRich)
                            {
                                resultStr = resultStr + "|" + ((RichTextBox)Controls["resultContent" + (Convert.ToString(i))]).Rtf;
                            }
                            else
                            {
                                resultStr = resultStr + "|" + ((SourceEditorText)Controls["resultContent" + Convert.ToString(i)]).Text.Trim();
                            }
                        }
                    }
                    _exam.Accuracy = 0;
                    break;
                case 5://问答题
                case 6://论述
                    // Reads the first editor in the panel named QuestPanel. For RTF ShowTypes of
                    // short-answer questions only a RichTextBox counts.
                    foreach (Control con in ((Panel)Controls["QuestPanel"]).Controls)
                    {
                        if (isRich && QuesTypes.GetResult(_exam.Subtype) == 5)
                        {
                            if (!con.GetType().ToString().Equals("System.Windows.Forms.RichTextBox"))
                            {
                                continue;
                            }
                            resultStr = ((RichTextBox)con).Rtf;
                            break;
                        }
                        else
                        {
                            if (con is SourceEditorText)
                            {
                                resultStr = ((SourceEditorText)con).Text;
                                break;
                            }
                        }
                    }
                    // Free-text answers are not auto-graded here; Accuracy is set to 0 and the
                    // other grading fields are untouched.
                    _exam.Accuracy = 0;
                    break;
                case 3://绘图
                    // Only the UCPlg that ShowAnswer added is present. Its DoResult is read only
                    // when IsDo was already set, normally by ucPlg_QstFinish, because GetAnswer
                    // raises IsDo only after this method returns.
                    foreach (UCPlg ucPlg in (Control.ControlCollection)Controls)
                    {
                        if (_exam.IsDo)
                        {
                            resultStr = ucPlg.DoResult;
                            _exam.DoResult = resultStr;
                            isRight = _exam.Result.Trim().Equals(resultStr);
                            _exam.IsRight = isRight;
                            if (isRight)
                            {
                                _exam.RealPoint = _exam.Point;
                                _exam.Accuracy = 100;
                            }
                            else
                            {
                                _exam.RealPoint = 0;
                                _exam.Accuracy = 0;
                            }
                            break;
                        }
                    }
                    break;
                default:
                    // Any subtype code other than 1–6 throws, both here and in ShowAnswer.
                    throw new Exception("the type have not dealed.");
            }

            // The joined or RTF text is trimmed once more before it becomes DoResult.
            return resultStr.Trim();
        }

        /// <summary>
        /// 显示答案
        /// </summary>
        private void ShowAnswer()
        {
            // The control is rebuilt from scratch each time a question is assigned.
            Controls.Clear();
            // BlankCount serves as the number of options for choice questions and as the number of
            // blanks for fill-in questions.
            int count = _exam.BlankCount;
            // Normalised to "" so the IndexOf and Split calls below work on unanswered questions.
            if (_exam.DoResult == null)
            {
                _exam.DoResult = "";
            }
            bool isRich = _exam.ShowType.Equals("2") || _exam.ShowType.Equals("3");
            switch (QuesTypes.GetResult(_exam.Subtype))
            {
                case 1://单选
                    UCradio ucr = new UCradio();
                    ucr.Exam = _exam;
                    ucr.choiceCou = count;
                    ucr.Location = new Point(0, 5);
                    Controls.Add(ucr);
                    break;
                case 2: //多选
                    // Each option pairs a hidden CheckBox, which holds the state and the letter
                    // tag, with a visible Label that shows the tick image. The label is named
                    // "lbl" + the checkbox name so lbl_CheckClick can find its partner.
                    for (int i = 0; i < count; i++)
                    {
                        CheckBox cb = new CheckBox();
                        cb.Location = new Point(50 * i, 5);
                        cb.AutoSize = true;
                        cb.Name = "resultContent" + Convert.ToString(i);
                        cb.Text = choiceArray[i];
                        cb.Tag = choiceArray[i];
                        cb.Visible = false ;

                        Label lbl = new Label();
                        lbl.AutoSize = false;
                        lbl.Size = new Size(50, 20);
                        lbl.Name = "lblresultContent" + Convert.ToString(i);
                        lbl.Image = Resources.QuestCheckedF;
                        lbl.ImageAlign = ContentAlignment.MiddleLeft;
                        lbl.Location = new Point(75 * i, 5);
                        lbl.Text = " " + choiceArray[i];
                        lbl.TextAlign = ContentAlignment.MiddleCenter  ;

                        lbl.Tag = choiceArray[i];
                        lbl.Font = new Font("宋体", 12, FontStyle.Bold);
                        lbl.ForeColor = Color.Black;
                        lbl.Cursor = Cursors.Hand;
                        lbl.Click += new EventHandler(lbl_CheckClick);

                        // Restores a saved answer by letter search, e.g. DoResult "AC" checks
                        // options A and C.
                        if (_exam.DoResult.IndexOf(choiceArray[i]) >= 0)
                        {
                            cb.Checked = true;
                            lbl.Image = Resources.QuestCheckedT;
                        }
                        Controls.Add(cb);
                        Controls.Add(lbl);
                    }
                    break;
                case 3:  //绘图题
                    UCPlg ucPlg = new UCPlg();
                    ucPlg.Location = new Point(0, 5);
                    // A stored drawing is reloaded only if the question was attempted; otherwise
                    // the drawing control is reset.
                    if (_exam.IsDo)
                    {
                        ucPlg.DoResult = _exam.DoResult.Trim(); //学生作答的图形
                        ucPlg.Getinfo(1);
                    }
                    else
                    {
                        ucPlg.Reset();
                    }

                    // Completion events from the drawing control update the model at once through
                    // ucPlg_QstFinish.
                    ucPlg.QstFinish += new EventHandler(ucPlg_QstFinish);
                    Controls.Add(ucPlg);
                    break;
                case 4://填空
                    // The saved answer splits back into one entry per blank on '|'. With no '|'
                    // present, strs[0] is written into every blank, which for a one-blank question
                    // is its answer. Empty entries leave their box blank.
                    string[] strs = _exam.DoResult.Split('|');
                    for (int i = 0; i < count; i++)
                    {
                        Label lbl = new Label();
                        lbl.Size = new Size(325, 54);
                        lbl.Image = Resources.QuestTextRtf;
                        // Each blank takes a 60-pixel row: the frame image at x 45 and the editor
                        // inset a few pixels inside it.
                        lbl.Location = new Point(45, 5 + 60 * i);
                        lbl.SendToBack();

                        Label lb = new Label();
                        lb.Size = new Size(40, 48);
                        lb.Text = "(" + Convert.ToString(i + 1) + ")";
                        lb.TextAlign = ContentAlignment.MiddleCenter;
                        lb.Font = new Font("Arial", 12);
                        lb.Location = new Point(0, 5 + 60 * i);

                        // A lone blank needs no "(1)" marker.
                        if (count == 1)
                        {
                            lb.Visible = false;
                        }

                        if (isRich)
                        {
                            RichTextBox rtb = new RichTextBox();
                            rtb.ImeMode = ImeMode.On;
                            rtb.Size = new Size(315, 46);
                            rtb.BorderStyle = BorderStyle.None;
                            rtb.Location = new Point(48 + 3, 5 + 60 * i + 4);
                            rtb.Name = "resultContent" + Convert.ToString(i);
                            if (strs.Length == 1)
                            {
                                rtb.Rtf = strs[0];
                            }
                            if (strs.Length > 1 && !strs[i].Equals(""))
                            {
                                rtb.Rtf = strs[i];
                            }
                            Controls.Add(rtb);
                        }
                        else
                        {
                            SourceEditorText stb = new SourceEditorText();
                            stb.Size = new Size(315, 46);
                            stb.BorderStyle = BorderStyle.None;
                            stb.Location = new Point(48 + 3, 19 + 60 * i + 4);
                            stb.Name = "resultContent" + Convert.ToString(i);
                            stb.Font = new Font("宋体", 12);
                            stb.MaxLength = 1024;
                            if (strs.Length == 1)
                            {
                                stb.Tag = strs[0];
                                stb.Text = strs[0];
                            }
                            if (strs.Length > 1 && !strs[i].Equals(""))
                            {
                                stb.Tag = strs[i];
                                stb.Text = strs[i];
                            }
                            Controls.Add(stb);
                        }
                        Controls.Add(lb);
                        Controls.Add(lbl);
                    }
                    break;
                case 5:	//问答
                    // The panel name "QuestPanel" is what getResult looks up. The editor is added
                    // before the frame label so it sits in front of it.
                    Panel pa = new Panel();
                    pa.Name = "QuestPanel";
                    Label lab = new Label();
                    lab.Size = new Size(476, 100);
                    lab.Image = Resources.QuestTextMul2;
                    lab.Location = new Point(15, 5);
                    if (isRich)
                    {
                        RichTextBox rtb = new RichTextBox();
                        rtb.Size = new Size(466, 93);
                        rtb.ImeMode = ImeMode.On;
                        rtb.BorderStyle = BorderStyle.None;
                        rtb.Location = new Point(20, 10);
                        rtb.Font = new Font("宋体", 12);
                        // Here an RTF ShowType gives a RichTextBox filled with the saved Rtf,
                        // while case 6 below always uses plain text.
                        rtb.Rtf = _exam.DoResult;
                        pa.Controls.Add(rtb);
                    }
                    else
                    {
                        SourceEditorText stb = new SourceEditorText();
                        stb.MaxLength = 5120;
                        stb.Size = new Size(466, 93);
                        stb.BorderStyle = BorderStyle.None;
                        stb.Location = new Point(20, 10);
                        stb.Font = new Font("宋体", 12);
                        stb.Multiline = true;
                        stb.ScrollBars = ScrollBars.Vertical;
                        stb.Text = _exam.DoResult;
                        pa.Controls.Add(stb);
                    }
                    pa.Controls.Add(lab);
                    pa.Size = new Size(500, 110);
                    this.Controls.Add(pa);
                    break;
                case 6://论述题
                    // Essay panels are stored in ptz so resizing keeps them 30 pixels narrower
                    // than this control.
                    ptz = new Panel();
                    ptz.Name = "QuestPanel";
                    Label label = new Label();
                    label.Size = new Size(778, 259);
                    label.Image = Resources.QuestTextMulBig;
                    label.Location = new Point(15, 5);
                    SourceEditorText steb = new SourceEditorText();
                    steb.MaxLength = 5120;
                    steb.Size = new Size(768, 249);
                    steb.BorderStyle = BorderStyle.None;
                    steb.Location = new Point(20, 10);
                    steb.Font = new Font("宋体", 12);
                    steb.Multiline = true;
                    steb.ScrollBars = ScrollBars.Vertical;
                    steb.Text = _exam.DoResult;
                    ptz.Controls.Add(steb);
                    ptz.Controls.Add(label);
                    ptz.Width = this.Width - 30;
                    ptz.Height = 269;
                    this.Controls.Add(ptz);
                    break;
                default:
                    throw new Exception("the type have not dealed.");
            }
        }

        /// <summary>
        /// Handler for the drawing control's QstFinish event; it does nothing unless a drawing
        /// question is loaded. It compares the trimmed drawing result with Result exactly, without
        /// trimming the key. RealPoint and Accuracy are set only later, when getResult runs on an
        /// Exam read.
        /// </summary>
        internal void ucPlg_QstFinish(object sender, EventArgs e)
        {
            if (_exam == null)
            {
                return;
            }

            if (QuesModel.QuesTypes.GetResult(_exam.Subtype) == 3)
            {
                UCPlg ucPlg = sender as UCPlg;
                _exam.DoResult = ucPlg.DoResult.Trim();
                if (!string.IsNullOrEmpty(_exam.DoResult))
                {
                    _exam.IsDo = true;
                    if (_exam.Result == _exam.DoResult)
                    {
                        _exam.IsRight = true;
                    }
                    else
                    {
                        _exam.IsRight = false ;
                    }
                }
                else
                {
                    _exam.IsRight = false;
                }
            }
        }

        /// <summary>
        /// The label name minus its three-character "lbl" prefix is the checkbox name, e.g.
        /// "lblresultContent2" gives "resultContent2". After toggling, DoResult is rebuilt from
        /// every checked box in A–J order, so the model stays current between Exam reads.
        /// </summary>
        private void lbl_CheckClick(object sender, EventArgs e)
        {
            string lblname = ((Label)sender).Name;
            string resname = lblname.Substring(3);
            if (((CheckBox)this.Controls[resname]).Checked)
            {
                ((CheckBox)this.Controls[resname]).Checked = false;
                ((Label)this.Controls[lblname]).Image = Resources.QuestCheckedF;
            }
            else
            {
                ((CheckBox)this.Controls[resname]).Checked = true;
                ((Label)this.Controls[lblname]).Image = Resources.QuestCheckedT;
            }
            _exam.DoResult = "";
            foreach (Control con in (Control.ControlCollection)Controls)
            {
                if (con.GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    CheckBox cbb = (CheckBox)con;
                    if (cbb.Checked)
                    {
                        _exam.DoResult += ((string)cbb.Tag).Trim();
                    }
                }
            }
        }

        /// <summary>
        /// The clicked label's name minus "lbl" names the RadioButton to check. Dropping its last
        /// character gives a prefix, and the labels prefix+"0" and prefix+"1" are reset before the
        /// clicked one shows the selected image. For example, "lblresultContent1" checks
        /// "resultContent1" and resets "lblresultContent0" and "lblresultContent1".
        /// </summary>
        private void lbl_TrueOrFalseClick(object sender, EventArgs e)
        {
            string lblName = ((Label)sender).Name;
            string lblTrue = lblName.Substring(3);
            ((RadioButton)this.Controls[lblTrue]).Checked = true;
            string strTorF = lblName.Substring(0, lblName.Length - 1);
            for (int i = 0; i < 2; i++)
            {
                ((Label)this.Controls[strTorF + i]).Image = Resources.QuestRadioF;
            }
            ((Label)this.Controls[lblName]).Image = Resources.QuestRadioT;
        }

        /// <summary>
        /// Only the essay panel follows the control's width; other layouts keep fixed sizes.
        /// </summary>
        private void QuesAnswer_Resize(object sender, EventArgs e)
        {
            if (ptz != null)
            {
                ptz.Width = this.Width - 30;
            }
        }
    }
}
