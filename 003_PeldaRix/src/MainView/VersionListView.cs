/*
 * Builds the version-management dialog for one subject. InitList asks SbjVersionDal for the
 * subject's versions and adds a UCSbjVersionItem row for each one to the upper panel. For each
 * installed version it also adds a VersionUpdate row to the lower panel. Each item's
 * OnInStallFinish leads to item_OnInStallFinish, which re-initialises the opening screen when
 * _parent is set and then rebuilds both lists. NowSbjCode must be set before the dialog loads,
 * since the title and the query both use it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using UtilControl.Other;
using DBLib;
using PeldaRix.MainDal;
using PeldaRix.MainEntity;
using PeldaRix.UC;

namespace PeldaRix.MainView
{
    /// <summary>
    /// 版本管理对话框：一个学科在版本服务上和本机已安装的各版本（UCSbjVersionItem：安装、升级、卸载），
    /// 下面是已安装各版本的升级（VersionUpdate）。安装或卸载完成后重排列表，并让打开它的界面（_parent）重新初始化。
    /// </summary>
    public class VersionListView : V_Dialog
    {
        /// <summary>
        /// 打开对话框的界面
        /// </summary>
        public V_Screen _parent;

        /// <summary>
        /// 学科代码
        /// </summary>
        public string NowSbjCode { get; set; }

        public VersionListView()
        {
            InitializeComponent();
        }

        private void VersionListView_Load(object sender, EventArgs e)
        {
            InitList();
        }

        private void InitList()
        {
            lbtitle.Text = CommonUtil.GetSbjNameByCode(NowSbjCode) + " 版本管理";
            // Both panels are cleared first because InitList runs again after every install or
            // uninstall; without this the rows would be added a second time.
            flpversion.Controls.Clear();
            flpupdate.Controls.Clear();
            foreach (SbjVersionModel model in new SbjVersionDal().GetSbjVersionList(NowSbjCode))
            {
                UCSbjVersionItem item = new UCSbjVersionItem();
                item.InitUI(model);
                item.OnInStallFinish += new Action<string>(item_OnInStallFinish);
                flpversion.Controls.Add(item);
                if (model.IsInstalled)
                {
                    VersionUpdate update = new VersionUpdate();
                    update.InitView(model);
                    flpupdate.Controls.Add(update);
                }
            }
        }

        private void item_OnInStallFinish(string obj)
        {
            // _parent may be left unset, in which case only this dialog's own lists are refreshed.
            if (_parent != null)
            {
                _parent.InitUIMain();
            }
            InitList();
        }

        private void lbclose_Click(object sender, EventArgs e)
        {
            this.CloseMe();
        }

        #region --- Windows Form Designer generated code ---

        private UCTitleBar lbtitle;
        private FlowLayoutPanel flpversion;
        private Label lbupdate;
        private FlowLayoutPanel flpupdate;

        private void InitializeComponent()
        {
            this.lbtitle = new UtilControl.Other.UCTitleBar();
            this.flpversion = new System.Windows.Forms.FlowLayoutPanel();
            this.lbupdate = new System.Windows.Forms.Label();
            this.flpupdate = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            //
            // lbtitle
            //
            this.lbtitle.Size = new System.Drawing.Size(760, 40);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.CloseClick += new System.EventHandler(this.lbclose_Click);
            //
            // flpversion
            //
            this.flpversion.AutoScroll = true;
            this.flpversion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpversion.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpversion.Name = "flpversion";
            this.flpversion.WrapContents = false;
            //
            // lbupdate
            //
            this.lbupdate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbupdate.Name = "lbupdate";
            this.lbupdate.Size = new System.Drawing.Size(760, 30);
            this.lbupdate.Text = "版本升级";
            this.lbupdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // flpupdate
            //
            this.flpupdate.AutoScroll = true;
            this.flpupdate.BackColor = System.Drawing.Color.FromArgb(72, 71, 67);
            this.flpupdate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpupdate.Name = "flpupdate";
            this.flpupdate.Size = new System.Drawing.Size(760, 120);
            //
            // VersionListView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpversion);
            this.Controls.Add(this.lbupdate);
            this.Controls.Add(this.flpupdate);
            this.Controls.Add(this.lbtitle);
            this.Name = "VersionListView";
            this.Size = new System.Drawing.Size(760, 480);
            this.Load += new System.EventHandler(this.VersionListView_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
