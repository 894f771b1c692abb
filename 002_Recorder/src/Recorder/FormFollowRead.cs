/*
 * A column view that loads the first article of its column into a UCFollowRead control.
 */
using System.Data;
using System.Drawing;
using BaseView;
using DBLib;

namespace Recorder
{
    /// <summary>
    /// 跟读栏目（1024*768）：跟读栏目的第一篇文章
    /// </summary>
    public class FormFollowRead : V_ClomunView
    {
        public FormFollowRead()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载栏目的文章（ColumnID 设好后调用）
        /// </summary>
        public void Init()
        {
            // ColumnID serves both as the catalog whose articles are listed and as the catalog
            // that recordings are filed under; a column with no articles leaves the control empty.
            DataView dv = DBUtil.GetCata_Res(ColumnID);
            if (dv.Count == 0)
            {
                return;
            }
            this.ucFollowRead1.LoadContent(ColumnID, dv[0]["resid"].ToString());
        }

        #region Designer

        private UCFollowRead ucFollowRead1;

        private void InitializeComponent()
        {
            this.ucFollowRead1 = new UCFollowRead();
            this.SuspendLayout();
            // 
            // ucFollowRead1
            // 
            this.ucFollowRead1.Location = new Point(0, 0);
            this.ucFollowRead1.Name = "ucFollowRead1";
            this.ucFollowRead1.Size = new Size(970, 572);
            this.ucFollowRead1.TabIndex = 0;
            // 
            // FormFollowRead
            // 
            this.Controls.Add(this.ucFollowRead1);
            this.Name = "FormFollowRead";
            this.Size = new Size(970, 572);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
