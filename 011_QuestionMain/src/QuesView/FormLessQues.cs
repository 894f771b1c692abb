/*
 * Fills itself on Load with one docked child view chosen by the column's exam type. It first
 * registers itself in ComForms.frmLessQues and clears any earlier content. An empty type shows a
 * warning and leaves the view blank. Type "3" gets a DTShower variant picked by size mode, type
 * "5" gets FormSXYCD, and any other type gets the UCLessQuesTab view.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BaseView;
using QuestionMain.QuesDAL;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 课件界面类
    /// </summary>
    public partial class FormLessQues : V_ClomunView
    {
        /// <summary>
        /// Exam type text for ColumnID, set on Load and compared as a string code.
        /// </summary>
        string examtype = "";
        public FormLessQues()
        {
            InitializeComponent();
        }
        private void FormLessQues_Load(object sender, EventArgs e)
        {
            ComForms.frmLessQues = this;
            // Clearing first keeps a repeated Load from stacking a second child view on top of the
            // first.
            this.Controls.Clear();
            DataRowView drview = QuesDal.getCourNameByColumID(this.ColumnID);
            string courname = drview["ID"].ToString();
            string type = drview["ResType"].ToString();
            examtype = QuesDal.getExamTypeByColumnsID(this.ColumnID);
            // An empty type means the column has no questions, so the method returns with no child
            // added.
            if (examtype.Equals(""))
            {
                MessageBoxForm.Show("此栏目没有试题", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (examtype.Equals("3"))
            {
                // Only 1024x768 uses DTShower; every other size mode gets DTShower1600.
                if (F_Context.SizeMode == ESizeMode.Size1024)
                {
                    DTShower page = new DTShower();
                    page.ColumnID = this.ColumnID;
                    page.Dock = DockStyle.Fill;
                    this.Controls.Add(page);
                }
                else {
                    DTShower1600 page = new DTShower1600();
                    page.ColumnID = this.ColumnID;
                    page.Dock = DockStyle.Fill;
                    this.Controls.Add(page);
                }
            }
            else if (examtype.Equals("5"))
            {
                FormSXYCD page = new FormSXYCD();
                page.ColumnsID =this.ColumnID;
                page.Dock = DockStyle.Fill;
                this.Controls.Add(page);
                // InitData runs only after ColumnsID is set and the page is added to Controls.
                page.InitData();
            }
            else
            {
                UCLessQuesTab uclesstab = new UCLessQuesTab();
                uclesstab.ColumnsID = ColumnID;
                uclesstab.Dock = DockStyle.Fill;
                // Only this view receives FormContainer.
                uclesstab.FormContainer = FormContainer;
                this.Controls.Add(uclesstab);
            }
        }
    }
}
