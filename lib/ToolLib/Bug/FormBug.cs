/*
 * Dialog that sends an error report to the center server. Empty or whitespace-only text is
 * rejected before any request is made. Otherwise the trimmed text goes out with the user's id and
 * name from UserSettings and with the Bugtype, Bugname and CatalogID set by the caller. The dialog
 * closes only when the server confirms the report.
 */
using System;
using System.Windows.Forms;
using BaseView;
using MainForm;
using NetClient;
using NetModel;
using NetModel.TransferModel.CenterToClient;
using NetModel.TransferModel.ClientToCenter;

namespace ToolLib.Bug
{
    /// <summary>
    /// 纠错：学生写下发现的错误，提交到中心服务器（错题修复）
    /// </summary>
    public partial class FormBug : Form
    {
        #region 属性

        /// <summary>
        /// 出错的对象，如试题ID
        /// </summary>
        public string Bugname { get; set; }

        /// <summary>
        /// 所在栏目ID
        /// </summary>
        public string CatalogID { get; set; }

        /// <summary>
        /// 纠错类别（"4"：试题）
        /// </summary>
        public string Bugtype { get; set; }

        #endregion

        public FormBug()
        {
            InitializeComponent();
        }

        #region 私有方法

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (txtContent.Text.Trim().Length == 0)
            {
                MessageBoxForm.Show("请填写错误内容！", "纠错");
                return;
            }
            ErrorRecovery request = new ErrorRecovery();
            request.Protocol = CProtocolType.C2C_ErrorRecovery;
            request.UserId = UserSettings.Instance.UserID;
            request.NickName = UserSettings.Instance.UserName;
            // A type of 4 and a name of Q12 give the title 4:Q12; an unset property is joined as
            // an empty string, giving :Q12.
            request.Title = Bugtype + ":" + Bugname;
            request.BlockID = CatalogID;
            request.Content = txtContent.Text.Trim();
            ErrorRecoveryState reply = CenterClient.Request<ErrorRecoveryState>(request, CProtocolType.C2CL_ErrorRecoveryState);
            if (reply != null && reply.State)
            {
                MessageBoxForm.Show("提交成功，谢谢！", "纠错");
                this.Close();
            }
            else
            {
                // The dialog stays open on failure, so the written text is kept for another try.
                MessageBoxForm.Show("提交失败，请检查网络连接。", "纠错");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
