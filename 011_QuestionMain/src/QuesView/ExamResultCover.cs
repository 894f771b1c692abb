/*
 * Shows either a start prompt or the latest exam result for one exam and column. RefreshForm asks
 * QuesDal whether a record exists, then either fills the score labels and works out a percentage
 * into rightNum, or shows only the begin button. The begin and redo buttons both open a paper
 * screen through LoadPaper and subscribe fd_OnRefresh. When that screen reports back with an exam
 * id, the cover refreshes itself and raises RiseRightRate. ColumnID should be set before
 * RefreshForm, since every QuesDal call also takes _columnID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using QuestionMain.Properties;

namespace QuestionMain.QuesView
{
    public partial class ExamResultCover : V_View
    {
        /// <summary>
        /// Set by RefreshForm from getExamRecordFlag; when true, the result layout is shown instead
        /// of the start prompt.
        /// </summary>
        private bool _isFirst=false;
        /// <summary>
        /// Written only by RefreshForm, so LoadPaper and the see-results handler depend on
        /// RefreshForm having run first.
        /// </summary>
        private string _examID;
        public string ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }
        private string _columnID = "";

        /// <summary>
        /// Whole-number percentage as text, computed in RefreshForm and passed out by fd_OnRefresh.
        /// </summary>
        private String rightNum = "0";

        public ExamResultCover()
        {
            InitializeComponent();
        }
        public void RefreshForm(string examid)
        {
            this._examID = examid;
            _isFirst=QuesDal.getExamRecordFlag(_examID,_columnID);
            if (_isFirst)
            {
                DoExamTimeModel detmodel = QuesDal.getExamTimeInfo(_examID,_columnID);
                pictureBoxBg.Image = Resources.ExamStart1;
                BeginBtn.Visible = false;
                SeeResuBtn.Visible = true;
                btnReBeginBtn.Visible = true;
                lblStartTime.Visible = true;
                lblTotalTime.Visible = true;
                lblDoTimes.Visible = true;
                lblTotalPoint.Visible = true;
                lblPoint.Visible = true;
                label1.Visible = true;
                label2.Visible = true;
                label3.Visible = true;
                label4.Visible = true;
                lblStartTime.Text = detmodel.BeginTime.ToString("yyyy-MM-dd HH:mm:ss");
                TimeSpan ts = detmodel.EndTime.Subtract(detmodel.BeginTime);
                // Days, hours and minutes appear only when non-zero, but seconds always do. For
                // example, 1 h 0 min 5 s gives "1小时5秒", and a zero span gives "0秒".
                lblTotalTime.Text = (ts.Days>0? ts.Days+"天":"")+ (ts.Hours > 0 ? ts.Hours + "小时" : "")+ (ts.Minutes > 0 ? ts.Minutes + "分" : "") + ts.Seconds + "秒";
                lblDoTimes.Text = Convert.ToString(detmodel.TotalTimes);
                int totalPoint = QuesDal.getExamTotalPointExamID(_examID, _columnID);//获取卷子总分
                lblTotalPoint.Text = totalPoint.ToString();
                lblPoint.Text = Convert.ToString(detmodel.Point);
                //设置正确率
                if (totalPoint > 0)
                {
                    // Scaled by 100 before dividing so the result is a percentage. With integer
                    // scores, 37 of 40 gives 3700 / 40 = 92, and the fraction is dropped.
                    rightNum = ((detmodel.Point * 100) / totalPoint).ToString();
                }
                else
                {
                    // A zero or negative total would make the division meaningless, so the rate is
                    // reported as 0.
                    rightNum = "0";
                }

            }
            else
            {
                // With no record, only the begin button and the start background stay visible.
                pictureBoxBg.Image = Resources.ExamStart;
                BeginBtn.Visible = true;
                btnReBeginBtn.Visible = false;
                SeeResuBtn.Visible = false;
                lblStartTime.Visible = false;
                lblTotalTime.Visible = false;
                lblDoTimes.Visible = false;
                lblTotalPoint.Visible = false;
                lblPoint.Visible = false;
                label1.Visible = false;
                label2.Visible = false;
                label3.Visible = false;
                label4.Visible = false;
            }
        }

        private void lblBeginBtn_Click(object sender, EventArgs e)
        {
            LoadPaper();
        }
        /// <summary>
        /// Each call builds a new paper screen, hands it the column and exam id, and shows it on
        /// the root form.
        /// </summary>
        private void LoadPaper()
        {
            // Both size modes open QuesPaperInfo1600; the 1024 twin QuesPaperInfo is the same screen.
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                QuesPaperInfo1600 qp = new QuesPaperInfo1600();
                qp.ColumnID = _columnID;
                qp.setExamID(_examID);
                // This subscription is what lets the cover update itself after the paper screen
                // reports a result.
                qp.OnRefresh += fd_OnRefresh;
                F_Context.FormRoot.ShowScreen(qp);
            }
            else
            {
                QuesPaperInfo1600 qp = new QuesPaperInfo1600();
                qp.ColumnID = _columnID;
                qp.setExamID(_examID);
                qp.OnRefresh += fd_OnRefresh;
                F_Context.FormRoot.ShowScreen(qp);
            }
        }

        private void lblSeeResuBtn_Click(object sender, EventArgs e)
        {
            FormQuesAnsNext fr = new FormQuesAnsNext();
            fr.ColumnID = _columnID;
            // Items must be loaded before InitQuestInfo, which builds the display from them.
            fr.Items = QuesDal.getExamListAndResultByExamID(_examID, _columnID);
            fr.InitQuestInfo();
            F_Context.FormRoot.ShowScreen(fr);
        }

        private void lblReBeginBtn_Click(object sender, EventArgs e)
        {
            LoadPaper();
        }

        /// <summary>
        /// Raised only after a successful refresh from the paper screen, carrying rightNum.
        /// </summary>
        public event Action<string> RiseRightRate;
        private void fd_OnRefresh(string obj, string realpoint, string columnid)
        {
            // The first argument is the exam id; a null or empty id leaves the cover unchanged.
            if (obj != null && obj != "")
            {
                RefreshForm(obj);
                if (RiseRightRate != null)
                {
                    RiseRightRate(rightNum);
                }
            }
        }
    }
}
