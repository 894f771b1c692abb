/*
 * A collapsible group control that shows a title header over a flow panel of UCIconTitleNew tiles
 * for one catalog entry. Callers set Catalogid and Catalogname, then call LoadAll. LoadAll sets
 * the title, builds the tiles through InitSubCatalog and sizes the control to the header, splitter
 * and panel heights. Clicks on the header, the title or the toggle label switch between ShowAll
 * and HideAll, and lbshowall.Tag holds the state ("0" expanded, "1" collapsed). Tile clicks are
 * passed on through UCClick; clicks on the empty panel or the splitter raise BlankClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DBLib;

namespace PeldaRix.UC
{
    internal partial class UCShow : UserControl
    {
        /// <summary>
        /// Key passed to the CatalogUtil lookups; it must be set before LoadAll runs.
        /// </summary>
        private string catalogid;
        private string catalogname;

        public string Catalogname { get { return catalogname; } set { catalogname = value; } }
        public string Catalogid { get { return catalogid; } set { catalogid = value; } }

        public event EventHandler UCClick;
        /// <summary>
        /// One player per control is reused: each sound method loads its file and then plays it.
        /// </summary>
        private MultiPlayer.SimpleAudioPlayer player = new MultiPlayer.SimpleAudioPlayer();

        public UCShow()
        {
            InitializeComponent();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        private void UCShow_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Each call adds tiles to the panel and nothing removes earlier ones. Height is set after
        /// ResumeLayout so that the auto-sized flow panel has already grown to fit its new tiles.
        /// </summary>
        public void LoadAll()
        {

            this.SuspendLayout();

            lbtitle.Text = catalogname;


            DealPosition();



            InitSubCatalog();


            this.ResumeLayout();
            this.Height = panel1.Height + lbsplit.Height + flowLayoutPanelmain.Height;
        }
        /// <summary>
        /// 初始化子目录
        /// </summary>
        private void InitSubCatalog()
        {
            // The panel is hidden while tiles are added and shown again at the end, whatever the
            // lookup returns.
            flowLayoutPanelmain.Hide();
            DataRowView catalog = CatalogUtil.GetCatalogObjByID(catalogid);
            // If no entry matches the id, no tiles are added and an empty panel is shown.
            if (catalog != null)
            {
                //如果不是目录
                if (catalog["iscolumn"] == DBNull.Value || catalog["iscolumn"].ToString() == "")
                {
                    // A null or empty iscolumn gives one tile per child row; an empty view adds no
                    // tiles.
                    DataView dtview = CatalogUtil.GetSubCataObjByID(catalogid);
                    foreach (DataRowView dr in dtview)
                    {
                        #region    UCIcon_Click 使用点击图标打开内容

                        UCIconTitleNew ucitem = new UCIconTitleNew();
                        ucitem.Catalog = dr;

                        flowLayoutPanelmain.Padding = new Padding(5, 0, 5, 0);
                        ucitem.Margin = new Padding(5, 0, 5, 0);
                        ucitem.MouseEnter += new EventHandler(uc_MouseEnter);
                        ucitem.MouseLeave += new EventHandler(uc_MouseLeave);
                        ucitem.Click += new EventHandler(uci_Click);

                        flowLayoutPanelmain.Controls.Add(ucitem);

                        #endregion
                    }
                }
                else
                {
                    // In the other case the entry itself becomes the only tile.
                    UCIconTitleNew ucitem = new UCIconTitleNew();
                    ucitem.Catalog = catalog;

                    flowLayoutPanelmain.Padding = new Padding(5, 0, 5, 0);
                    ucitem.Margin = new Padding(5, 0, 5, 0);
                    ucitem.MouseEnter += new EventHandler(uc_MouseEnter);
                    ucitem.MouseLeave += new EventHandler(uc_MouseLeave);
                    ucitem.Click += new EventHandler(uci_Click);

                    flowLayoutPanelmain.Controls.Add(ucitem);
                }
            }
            flowLayoutPanelmain.Show();
        }


        private void uc_MouseEnter(object sender, EventArgs e)
        {
            // The cast holds because only tiles built in InitSubCatalog are wired to this handler.
            UCIconTitleNew uci = (UCIconTitleNew)sender;
            String title = uci.title;
            uci.BackgroundImage = PeldaRix.Properties.Resources.dir_item_bg2;



        }

        private void uc_MouseLeave(object sender, EventArgs e)
        {
            UCIconTitleNew uci = (UCIconTitleNew)sender;
            String title = uci.title;
            uci.BackgroundImage = PeldaRix.Properties.Resources.dir_item_bg0;
        }

        private void playclicksound()
        {
            // The path is relative, so it resolves against the process working directory.
            player.LoadMediaFile("sound\\sys\\music_open.wav");
            player.PlayAudio();
        }
        private void playmouseonsound()
        {
            player.LoadMediaFile("sound\\sys\\click_24.wav");
            player.PlayAudio();
        }


        /// <summary>
        /// 点击子级目录触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uci_Click(object sender, EventArgs e)
        {
            // The sound plays only when UCClick has a handler. The sender passed on is the clicked
            // tile, so handlers can read its Catalog.
            if (UCClick != null)
            {
                playclicksound();
                UCClick.Invoke(sender, e);
            }
        }

        private void DealPosition()
        {


        }
        private void lbshowall_Click(object sender, EventArgs e)
        {
            // The designer sets Tag to "0", so the control starts expanded and the first click
            // collapses it; any value other than "0" expands it.
            if (lbshowall.Tag.ToString() == "0")
            {
                HideAll();
            }
            else
            {
                ShowAll();
            }
        }

        public void ShowAll()
        {
            lbshowall.Tag = "0";
            lbshowall.Image = PeldaRix.Properties.Resources.dir_ItemGropColse;
            flowLayoutPanelmain.Show();
            // For example, 32 px header + 5 px splitter + the panel height; HideAll keeps only the
            // 32 px header.
            this.Height = panel1.Height + lbsplit.Height + flowLayoutPanelmain.Height;
        }

        public void HideAll()
        {
            lbshowall.Tag = "1";
            flowLayoutPanelmain.Hide();

            lbshowall.Image = PeldaRix.Properties.Resources.dir_itemgroupopen;
            this.Height = panel1.Height;

        }

        private void panel1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
        }


        public event EventHandler BlankClick;
        private void flowLayoutPanelmain_Click(object sender, EventArgs e)
        {
            if (BlankClick != null)
            {
                // Sender and args are null here, so BlankClick handlers must not use them.
                BlankClick.Invoke(null, null);
            }
        }
        private void lbsplit_Click(object sender, EventArgs e)
        {
            if (BlankClick != null)
            {
                BlankClick.Invoke(null, null);
            }
        }

    }
}
