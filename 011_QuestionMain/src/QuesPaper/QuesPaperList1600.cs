/*
 * Screen that lists the exam papers of one column, 20 per page, and shows the student's last score
 * for each paper or "未做" when there is none. On Load, loadInfo fills the grid; a page click
 * changes CurPage and reloads it. Redo opens the paper screen and subscribes to its OnRefresh, so
 * a reported score is stored as a percentage and the grid reloads. Show and double-click open the
 * paper for browsing along with the saved results. Every row action reads the exam id from the
 * hidden fifth column, so the column order must match the Designer's.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuestionMain.QuesDAL;
using UtilControl.Page;
using QuestionMain.QuesView;
using BaseView;
using DBLib;
namespace QuestionMain.QuesPaper
{
    public partial class QuesPaperList1600 : V_Screen
    {
        /// <summary>
        /// 1-based page number, shared by loadInfo and the pager.
        /// </summary>
        private int CurPage = 1;
        private int PageSize = 20;
        /// <summary>
        /// It must be set before the screen loads, because loadInfo takes its first two characters.
        /// </summary>
        private string _columnID;
        public string ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }
        /// <summary>
        /// Filled by reference in loadInfo with the total row count, which the pager uses to count
        /// pages.
        /// </summary>
        private int RowsCount = 0;
        public QuesPaperList1600()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载页面数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuesPaperList_Load(object sender, EventArgs e)
        {
            loadInfo();
            // The entry point and network tools appear only for a logged-in user.
            if (F_Context.IsLogin)
            {
                SetEntryPositon(new Point(base.Width - 30, 140));
                ShowNetTools();
            }
        }
        private void loadInfo()
        {
            DataView answerDv = new DataView();
            // Returns the page of papers and, through answerDv, the saved answer rows used to find
            // each paper's last score.
            DataView dv = QuesDal.GetExamListByColumnID(_columnID, ref RowsCount, PageSize, CurPage, ref answerDv);
            pageInfo1.LoadData(CurPage, PageSize, RowsCount);
            GridViewList.Rows.Clear();
            // The row number of the first row on this page; for example, page 3 with 20 per page
            // starts at 1 + 2 × 20 = 41.
            int pagestart = 1 + (CurPage - 1) * PageSize;
            int i = 0;
            // Throws if _columnID is null or shorter than two characters.
            string colnames = CatalogUtil.GetCatalogNameByID(_columnID.Substring(0, 2));
            string id = "";
            int realpoint = 0;   //学生做题的时候 学生的得分

            bool flag = false;
            foreach (DataRowView rowView in dv)
            {
                // Reset for each paper so one row's score cannot carry over to the next.
                realpoint = 0;
                flag = false;
                GridViewList.Rows.Add();
                GridViewList.Rows[i].Cells[0].Value = pagestart;//序号
                GridViewList.Rows[i].Cells[1].Value = colnames;//学科
                id = rowView["ID"].ToString();
                //加入学生最后得分的显示
                foreach (DataRowView dr in answerDv)
                {
                    // A linear scan where the first matching answer row wins, so the cost grows
                    // with papers × answers on each load.
                    if (dr["examid"].ToString().Equals(id))
                    {
                        // Convert.ToInt32 on text throws a FormatException for a fractional value
                        // such as "85.5".
                        realpoint = Convert.ToInt32(dr["Point"].ToString());
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {//上一次已经做过
                    GridViewList.Rows[i].Cells[2].Value = Convert.ToString(realpoint);//得分
                }
                else
                {//上一次没有做过
                    GridViewList.Rows[i].Cells[2].Value = "未做";//得分
                }
                // The cast throws if CreateTime is DBNull.
                GridViewList.Rows[i].Cells[3].Value = ((DateTime)rowView["CreateTime"]).ToString("yyyy-MM-dd HH:mm:ss");//创建时间
                // Goes into the hidden ID column that btnRedo_Click and browseQues read.
                GridViewList.Rows[i].Cells[4].Value = id;
                i++;
                pagestart++;
            }
        }
        private void pageInfo1_onPageClick(object sender, PageInfo.clickEventArgs e)
        {
            int page = e.curPage;
            // Clicking the page already shown does not reload.
            if (page == CurPage) { return; }
            CurPage = page;
            loadInfo();
        }
        private void btnRedo_Click(object sender, EventArgs e)
        {
            // With no selection, or a header cell selected, nothing happens.
            if (GridViewList.CurrentCell == null) { return; }
            int index = GridViewList.CurrentCell.RowIndex;
            if (index < 0) { return; }
            string examid = (string)GridViewList.Rows[index].Cells[4].Value;
            QuesPaperInfo1600 sp = new QuesPaperInfo1600();
            sp.ColumnID = _columnID;
            // The "4" is passed through unchanged to the paper screen.
            sp.setExamID(examid, "4");
            // Each new paper screen gets its own subscription, so the score it reports is recorded
            // and the list reloads.
            sp.OnRefresh += new Action<string, string, string>(fd_ThOnRefresh);
            ShowScreen(sp);
        }
        /// <summary>
        /// 浏览试题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShow_Click(object sender, EventArgs e)
        {
            browseQues();
        }
        private void browseQues()
        {
            if (GridViewList.CurrentCell == null) { return; }
            int index = GridViewList.CurrentCell.RowIndex;
            if (index < 0) { return; }
            string examid = (string)GridViewList.Rows[index].Cells[4].Value;
            FormQuesAnsNext fqa = new FormQuesAnsNext();
            fqa.ColumnID = _columnID;
            // The selected paper's questions, with the saved results, are loaded before
            // InitQuestInfo builds the view.
            fqa.Items = QuesDal.getExamListAndResultByExamID(examid, _columnID);
            fqa.InitQuestInfo();
            ShowScreen(fqa);
        }
        //刷新做题过后的得分情况
        private void fd_ThOnRefresh(string obj, string realpoint, string columnId)
        {
            // float.Parse throws on text that is not a number.
            float point = float.Parse(realpoint);
            // Only a positive score for a non-empty exam id is recorded; a zero score is not
            // stored, though the grid still reloads.
            if (obj != null && obj != "" && point > 0)
            {
                int examTotalPoint = QuesDal.getExamTotalPointExamID(obj, columnId);
                // Guards the division that follows against a total of zero.
                if (examTotalPoint > 0)
                {
                    // Stores the score as a whole percentage, cut off rather than rounded; for
                    // example, 45.5 × 100 / 60 = 75.83 is stored as 75.
                    DBLib.DBUtil.RecordOtherLessonPoints(columnId, "4", (Int32)(point * 100 / examTotalPoint), "1", BaseView.F_Context.LoginNum, BaseView.F_Context.IsLogin);
                }
            }
            // Reloads the current page so the Score column shows the new result.
            loadInfo();
        }
        private void lblClose_Click(object sender, EventArgs e)
        {
            CloseMe();
        }
        /// <summary>
        /// A double-click on any cell browses the selected row, the same as the Show button.
        /// </summary>
        private void GridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            browseQues();
        }
    }
}
