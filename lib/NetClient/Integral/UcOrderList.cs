/*
 * Shows integral rankings fetched from the center server. RefreshOrder runs when the control loads
 * and whenever it becomes visible again. It starts the background worker: bgw_DoWork sends the
 * request off the UI thread, and bgw_RunWorkerCompleted stores the reply in order on the UI
 * thread. ShowOrder then fills the list from whichever of the three rankings the combo box
 * selects, so switching the range redraws from the stored reply without a new request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MainForm;
using NetModel;
using NetModel.TransferModel.CenterToClient;
using NetModel.TransferModel.ClientToCenter;

namespace NetClient.Integral
{
    /// <summary>
    /// 积分排名：显示时向中心服务器取全国、省、市的积分排名
    /// </summary>
    public partial class UcOrderList : UserControl
    {
        #region 字段

        /// <summary>
        /// 每个排名取的人数
        /// </summary>
        private const int OrderCount = 10;

        /// <summary>
        /// Last reply; null before the first reply or after a failed request, in which case the
        /// list stays empty.
        /// </summary>
        private UserByOrderIntegral order;

        #endregion

        public UcOrderList()
        {
            InitializeComponent();
            // This fires SelectedIndexChanged, which only clears the empty list because order is
            // still null.
            cmb_range.SelectedIndex = 0;
        }

        #region 私有方法

        private void UcOrderList_Load(object sender, EventArgs e)
        {
            RefreshOrder();
        }

        private void UcOrderList_VisibleChanged(object sender, EventArgs e)
        {
            // IsHandleCreated keeps this from refreshing before the control exists on screen; if
            // Load and this handler both fire, the IsBusy check below lets only one request
            // through.
            if (this.Visible && this.IsHandleCreated)
            {
                RefreshOrder();
            }
        }

        private void RefreshOrder()
        {
            // RunWorkerAsync throws while the worker is busy, so a refresh asked for mid-fetch is
            // dropped instead.
            if (!bgw.IsBusy)
            {
                lbl_state.Text = "正在获取排名……";
                bgw.RunWorkerAsync();
            }
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            GetUserByOrderIntegral request = new GetUserByOrderIntegral();
            request.Protocol = CProtocolType.C2C_GetUserByOrderIntegral;
            request.UserId = UserSettings.Instance.UserID;
            request.Count = OrderCount;
            e.Result = CenterClient.Request<UserByOrderIntegral>(request, CProtocolType.C2CL_UserByOrderIntegral);
        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is read only when there is no error, because reading it after a failed
            // DoWork throws.
            order = e.Error == null ? e.Result as UserByOrderIntegral : null;
            lbl_state.Text = order == null ? "无法连接服务器" : "";
            ShowOrder();
        }

        private void cmb_range_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowOrder();
        }

        /// <summary>
        /// 按所选范围（全国、省、市）列出名次、昵称和积分
        /// </summary>
        private void ShowOrder()
        {
            lv_order.Items.Clear();
            if (order == null)
            {
                return;
            }
            List<UserOrderIntegral> users = cmb_range.SelectedIndex == 0 ? order.OrderContry
                : cmb_range.SelectedIndex == 1 ? order.OrderProvince : order.OrderCity;
            if (users == null)
            {
                return;
            }
            for (int i = 0; i < users.Count; i++)
            {
                // Rank is the list position plus one, so the third user shows 3; a user without a
                // nickname is shown by UserId.
                ListViewItem item = new ListViewItem((i + 1).ToString());
                item.SubItems.Add(string.IsNullOrEmpty(users[i].NickName) ? users[i].UserId.ToString() : users[i].NickName);
                item.SubItems.Add(users[i].Integral.ToString());
                lv_order.Items.Add(item);
            }
        }

        private void lbl_close_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        #endregion
    }
}
