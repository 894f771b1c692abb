/*
 * Shows one question in a scrolling panel in one of three modes chosen by ShowType: "0" shows the
 * question content with an answer area, "1" shows a result view and "2" shows the explanation.
 * InitData builds a mode's child controls the first time that mode is shown. Later calls find
 * those controls by name ("Content", "Answer", "Result", "Parser"), show the chosen ones and hide
 * those of the other modes. The question model is shared with the answer control, and reading Exam
 * pulls the model back from it. ClearControls disposes every child, so the next InitData builds
 * them again.
 */
using System.Windows.Forms;
using QuestionMain.QuesModel;
using UtilControl.RichTextBoxShow;
using MarkerForm.GUI;
using QuestionMain.QuesDAL;
using System;
namespace QuestionMain.QuesView {
    public partial class QuesInfoShow : UserControl {
        /// <summary>
        /// InitData compares this mode code; only "0", "1" and "2" build or show anything, and any
        /// other value leaves the panel as it is.
        /// </summary>
        private string _showType;
        /// <summary>
        /// When true, the result view skips the right-or-wrong sound; the phrase, labels and
        /// picture are still shown.
        /// </summary>
        private bool _isDo;
        private QuestionModel _exam;
        public string ShowType {
            get { return _showType; }
            set { _showType = value; }
        }
        public bool IsDo {
            get { return _isDo; }
            set { _isDo = value; }
        }
        /// <summary>
        /// Reading refreshes _exam from the "Answer" control before returning it, so callers see
        /// the answer entered so far. Setting only stores the reference and builds nothing until
        /// InitData runs.
        /// </summary>
        public QuestionModel Exam {
            get
            {
                getAnswer();
                return _exam;
            }
            set { _exam = value; }
        }
        public QuesInfoShow() {
            InitializeComponent();
        }
        /// <summary>
        /// Does nothing while no model is set; otherwise it expects the "Answer" control to exist,
        /// and InitData creates that control in mode "0".
        /// </summary>
        private void getAnswer() {
            if (_exam == null)
            {
                return;
            }
            // The answer control writes the learner's answer and its score into the model.
            _exam = ((QuesAnswer)panelInfo.Controls["Answer"]).Exam;
        }

        /// <summary>
        /// ShowType and Exam must be set first. Controls of other modes are hidden, not removed, so
        /// switching back to a mode shows its earlier controls with their state.
        /// </summary>
        public void InitData() {
            if (_showType.Equals("0"))//内容
            {
                if (IsHaveCtrl("Content")) {
                    panelInfo.Controls["Content"].Visible = true;
                    // This goes through the Exam getter, which reloads the model from the answer
                    // control; the answer area is shown again only while the question is not done.
                    if (Exam!=null)
                    {
                        if (!Exam.IsDo)
                        {
                            panelInfo.Controls["Answer"].Visible = true;
                        }
                    }
                }
                else //第一次显示
                {
                    // On the first visit the answer control is added before the content control.
                    // Both dock to the top, and a top-docked control added later is laid out above
                    // earlier ones, so the content appears above the answer.
                    QuesAnswer ctrlAnswer = new QuesAnswer();
                    if (_exam.IsDo)
                    {
                        ctrlAnswer.Visible = false;
                    }
                    else
                    {
                        ctrlAnswer.Visible = true;
                    }
                 
                    ctrlAnswer.AutoSize = true;
                    // Width - 5 leaves a small margin; at the designer width of 240 the child is
                    // 235 wide.
                    ctrlAnswer.Width = Width - 5;
                    ctrlAnswer.Name = "Answer";
                    ctrlAnswer.Dock = DockStyle.Top;
                    panelInfo.Controls.Add(ctrlAnswer);
                    // The model is assigned after the control joins the panel, and the Exam getter
                    // later reads this same object back.
                    ctrlAnswer.Exam = _exam;

                    {
                        QuesContent ctrlContent = new QuesContent();
                        ctrlContent.AutoSize = true;
                        ctrlContent.Width = Width - 5;
                        ctrlContent.Name = "Content";
                        ctrlContent.Dock = DockStyle.Top;
                        panelInfo.Controls.Add(ctrlContent);
                        ctrlContent.Exam = _exam;
                    }
                }
                HideControl("Result");
                HideControl("Parser");
            }
            else if (_showType.Equals("1")) //结果
            {
                if (IsHaveCtrl("Result"))
                {
                    panelInfo.Controls["Result"].Visible = true;
                }
                else //第一次显示
                {
                    panelInfo.Dock = DockStyle.Fill;
                    this.SuspendLayout();
                    panelInfo.AutoScroll = true;
                    Panel panel1 = new Panel();
                    panel1.Dock = DockStyle.Fill;
                    panel1.Name = "Result";
                    panelInfo.Controls.Add(panel1);

                    string result = "";

                    FlowLayoutPanel pl = new FlowLayoutPanel();
                    pl.AutoSize = false;
                    pl.Dock = DockStyle.Left;
                    pl.FlowDirection = FlowDirection.TopDown;
                    // This is half the panel width plus a margin: at width 240 it is (240 - 5) / 2
                    // + 5 = 117 + 5 = 122. That leaves 120-wide labels on the left and the rest
                    // for the picture.
                    pl.Width =(panelInfo.Width -5)/2+5;
                    // A right answer means the learner's answer and the stored answer match as
                    // exact, case-sensitive strings; the outcome is written back onto the model.
                    _exam.IsRight = _exam.DoResult.Equals(_exam.Result);
                    if (_exam.IsRight)
                    {
                       if (!_isDo)
                       {
                           QuestionUtil.PlaySound(true);
                       }
                        
                        // One phrase is picked at random; the upper bound of Next is exclusive, so
                        // any index of the array can come up.
                        result =
                            QuestionUtil.CheerWords[new Random().Next(0,QuestionUtil.CheerWords.Length)];
                    }
                    else
                    {
                        if (!_isDo)
                        {
                            QuestionUtil.PlaySound(false);
                        }
                        
                        result = QuestionUtil.FailWords[new Random().Next(0, QuestionUtil.FailWords.Length)];
                    }
                    Label label1 = new Label();
                    label1.AutoSize = false;
                    label1.Size = new System.Drawing.Size(pl.Width-2, 60);
                    // The leading line break moves the phrase down to the label's second line.
                    label1.Text = "" + '\n' + result;
                    label1.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular);
                    label1.ForeColor = System.Drawing.Color.Red;
                    pl.Controls.Add(label1);


                    Label label2 = new Label();
                    label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    label2.Text = "正确答案：" + _exam.Result;
                    label2.Size = new System.Drawing.Size(pl.Width-2, 60);
                    label2.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular);
                    pl.Controls.Add(label2);

                    Label label3 = new Label();
                    label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    label3.Text = "你的答案：" + _exam.DoResult;
                    label3.Size = new  System.Drawing.Size(pl.Width - 2, 60);
                    label3.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular);
                    pl.Controls.Add(label3);
                    // Auto-size is turned on only after the labels were sized from the fixed width
                    // set above.
                    pl.AutoSize = true;
                    panel1.Controls.Add(pl);


                    System.Drawing.Image picture = QuestionUtil.GetGifPicture(_exam.IsRight);
                    if (picture != null)
                    {
                        this.SuspendLayout();
                        Panel panel2 = new Panel();
                        panel1.Controls.Add(panel2);
                        // Bringing the fill-docked picture panel to the front makes it lay out
                        // after the left-docked label column, so it takes only the space that
                        // column leaves.
                        panel2.BringToFront();
                        panel2.Dock = DockStyle.Fill;
                        panel2.BackColor = System.Drawing.Color.White;

                        PictureBox box = new PictureBox();
                        box.Size = new System.Drawing.Size(153, 162);
                        panel2.Controls.Add(box);
                        // This centres the 153 x 162 box using the panel's size at this moment.
                        box.Location = new System.Drawing.Point(panel2.Width / 2 - box.Width / 2,
                                                                panel2.Height / 2 - box.Height / 2);
                        box.Image = picture;
                        box.SizeMode = PictureBoxSizeMode.Zoom;
                        this.ResumeLayout();
                    }
                    this.ResumeLayout();
                 
                }
                HideControl("Content");
                HideControl("Answer");
                HideControl("Parser");
               
            }
            else if (_showType.Equals("2")) //解析
            {
                if (IsHaveCtrl("Parser"))
                {
                    panelInfo.Controls["Parser"].Visible = true;
                }
                else //第一次显示
                {
                    // The model's own ShowType picks the explanation viewer: "1" uses the book
                    // viewer, and any other value uses rich text.
                    if (_exam.ShowType.Equals("1"))
                    {
                        BookViewer ctlBook = new BookViewer();
                        ctlBook.Name = "Parser";
                        ctlBook.Width = Width - 24;
                        ctlBook.Dock = DockStyle.Top;
                        panelInfo.Controls.Add(ctlBook);
                        ctlBook.SetContent(_exam.Parser, _exam.Id, _exam.ColumnID,true);
                    }
                    else
                    {
                        RTFShow ctlRTB = new RTFShow();
                        ctlRTB.Name = "Parser";
                        ctlRTB.ScrollBars = RichTextBoxScrollBars.None;
                        // Scroll bars are off and the height follows the content through
                        // ContentsResized, so the outer panel does all the scrolling.
                        ctlRTB.ContentsResized += new ContentsResizedEventHandler(rtb_ContentsResized);
                        ctlRTB.Width = Width - 24;
                        ctlRTB.Dock = DockStyle.Top;
                        panelInfo.Controls.Add(ctlRTB);
                        ctlRTB.Rtf = _exam.Parser;
                    }
                }
                HideControl("Content");
                HideControl("Answer");
                HideControl("Result");
            }
        }

        /// <summary>
        /// 控件是否存在
        /// </summary>
        /// <param name="ctlName">控件名称</param>
        private bool IsHaveCtrl(string ctlName)
        {
            bool isHave = false;
            // This is a linear scan by exact Name, and the first match ends the search.
            foreach (Control ctl in panelInfo.Controls)
            {
                if (ctl.Name.Equals(ctlName))
                {
                    isHave = true;
                    break;
                }
            }
            return isHave;
        }
        /// <summary>
        /// 隐藏某个控件
        /// </summary>
        /// <param name="ctlName">控件名称</param>
        private void HideControl(string ctlName)
        {
            if (IsHaveCtrl(ctlName))
                panelInfo.Controls[ctlName].Visible = false;
        }
        /// <summary>
        /// This sets the box height to the height its text needs, so the whole explanation shows
        /// without inner scrolling.
        /// </summary>
        private void rtb_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            ((RichTextBox)sender).Height = e.NewRectangle.Height;
        }
        /// <summary>
        /// 清除控件面板的所有控件
        /// </summary>
        public void ClearControls()
        {
            // Children are disposed from the last index down because disposing a child removes it
            // from the collection, and a forward loop would skip items. The Clear call then
            // empties anything that is left.
            for (int i = panelInfo.Controls.Count - 1; i >= 0; i--)
                panelInfo.Controls[i].Dispose();
            panelInfo.Controls.Clear();
        }
    }
}
