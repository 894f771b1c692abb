/*
 * Edits the error analysis for a question and toggles whether the question belongs to the
 * wrong-question set. The host sets the public fields before the control loads, and the Load
 * handler applies them to the labels and the editor. Afterwards remarkstr follows every edit,
 * while the two labels raise submitclick and addwrongclick.
 */
using QuestionMain.Properties;using System;
using System.Drawing;
using System.Windows.Forms;
using MarkerForm.GUI;

using MarkerCore;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 添加/编辑错题信息
    /// </summary>
    public partial class UCWrQstInfoAdd : UserControl
    {
        /// <summary>
        /// isshowsubmit and isshowcheck are read only in the Load handler, so setting them after
        /// the control has loaded does not show or hide the labels.
        /// </summary>
        public bool isshowsubmit;//是否显示提交按钮
        public bool isshowcheck = true;//是否显示错题选择按钮
        /// <summary>
        /// Copied into the editor on load, then rewritten from the editor on each text change.
        /// </summary>
        public string remarkstr;//错误原因
        public bool isinwrongqst;//是否在错题集中
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCWrQstInfoAdd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 提交点击事件
        /// </summary>
        public event EventHandler submitclick;
        /// <summary>
        /// 提交点击
        /// </summary>
        private void lblsubmit_Click(object sender, EventArgs e)
        {
            if (submitclick != null)
            {
                // Listeners receive this control as sender and null event args, so they read the
                // state from the public fields.
                submitclick(this, null);
            }
        }
        /// <summary>
        /// 提交鼠标放上图片修改
        /// </summary>
        private void lblsubmit_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.ExamConfirm1;
        }
        /// <summary>
        /// 提交鼠标离开图片恢复
        /// </summary>
        private void lblsubmit_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.ExamConfirm;
        }
        /// <summary>
        /// 加入错题集点击事件
        /// </summary>
        public event EventHandler addwrongclick;
        /// <summary>
        /// 加入错题集点击
        /// </summary>
        private void lblWrongExamSelect_Click(object sender, EventArgs e)
        {
            // The flag flips before the image refresh and before the event, so addwrongclick
            // handlers already see the new value: false becomes true on the first click and false
            // again on the second.
            isinwrongqst = !isinwrongqst;
            SetCheckTag();
            if (addwrongclick!=null)
            {
                addwrongclick(this, null);
            }
        }
        /// <summary>
        /// 控件加载事件
        /// </summary>
        private void UCWrQstInfoAdd_Load(object sender, EventArgs e)
        {
            // The check image is drawn from isinwrongqst first, then the visibility flags and
            // remark are applied.
            SetCheckTag();
            if (isshowsubmit)
            {
                this.lblsubmit.Visible = true;
            }
            else
            {
                this.lblsubmit.Visible = false;
            }
            if (remarkstr!=null||remarkstr!="")
            {
                this.sourceEditor1.Text =remarkstr;
            }
            if (isshowcheck)
            {
                this.lblWrongExamSelect.Visible = true;
            }
            else
            {
                this.lblWrongExamSelect.Visible=false;

            }
        }
        /// <summary>
        /// 选择恢复
        /// </summary>
        private void SetCheckTag()
        {
            // Maps isinwrongqst to the checked or unchecked image; called on load and after every
            // toggle.
            if (isinwrongqst)
            {
                lblWrongExamSelect.Image = Resources.QuestCheckedT;
            }
            else
            {
                lblWrongExamSelect.Image = Resources.QuestCheckedF;
            }
        }
        /// <summary>
        /// 编辑框内输入事件
        /// </summary>
        private void sourceEditor1_TextChanged(object sender, EventArgs e)
        {
            remarkstr = (sender as SourceEditor).Text;
        }
    }
}
