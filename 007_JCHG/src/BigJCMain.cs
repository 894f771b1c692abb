/*
 * Hosts a fill-in-the-blank column. On load a BackgroundWorker reads the column's resource list.
 * It collects the non-empty lines of files ending "jchg.txt" into sentarr and extracts every other
 * file. On completion InitItem counts blanks and shows page 1, with two BigJCItem controls per
 * page. Results reported through onFinishBlank are kept per sentence, so an answered sentence is
 * rebuilt in view mode when its page is shown again. Debug mode reads a chosen file on the UI
 * thread instead.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseView;
using System.IO;
using System.Data;


namespace JCHG
{
    public partial class BigJCMain : V_ClomunView
    {
        /// <summary>
        /// Increased by one for each finish event; the summary appears when it equals the sentence
        /// count.
        /// </summary>
        int finishcount = 0;
        /// <summary>
        /// Indexed by sentence; LoadPage builds a sentence in view mode once its entry is true.
        /// </summary>
        protected bool[] isanswer;

        int blankcount = 0;
        int rightcount = 0;
        protected bool[] isRight;

        public BigJCMain()
        {
            InitializeComponent();
        }

        private BackgroundWorker bw;
        private void JCMain_Load(object sender, EventArgs e)
        {

            // The worker must exist before InitAll(false) starts it.
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.WorkerReportsProgress = true;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);


            pageInfo1.curPage = 0;
            InitAll(false);

        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A close during loading stops the page from being built.
            if (isclose)
            {
                return;
            }
            InitItem();
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread; sentarr is read only after the worker completes.
            MainInit(bw);
        }

        public bool isdebug = false; protected ArrayList sentarr = new ArrayList();
        /// <summary>
        /// The parameter shadows the isdebug field.
        /// </summary>
        public void InitAll(bool isdebug)
        {


            if (isdebug)
            {
                OpenFileDialog op = new OpenFileDialog();
                op.Filter = "文本文件|*.*|精彩回顾|*.txt|所有文件|*.*";
                if (op.ShowDialog() == DialogResult.OK)
                {
                    string filename = op.FileName;
                    // Items resolve image and audio names relative to the current directory, so it
                    // is set to the chosen file's folder.
                    Environment.CurrentDirectory = filename.Substring(0, filename.LastIndexOf("\\"));
                    StreamReader sr = new StreamReader(filename, DBLib.SbjUtil.EncodeLocal);
                    string line = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line != "")
                        {
                            sentarr.Add(line);
                        }

                    }
                }

                InitItem();

            }
            else
            {
                    bw.RunWorkerAsync();
            }
        }

        private void InitItem()
        {
            // Both result arrays are sized to the number of sentences read.
            blankcount = getblanknum(sentarr);
            isanswer = new bool[sentarr.Count];
            isRight = new bool[sentarr.Count];
            for (int i = 0; i < isanswer.Length; i++)
            {
                isanswer[i] = false;
            }

            LoadPage(1);

            this.Visible = true;
        }

        private void MainInit(BackgroundWorker bkg)
        {
            DataView dv = DB.JCHGDB.GetCataFiles(this.ColumnID);

            // Items later combine this directory with columnid-prefixed names.
            Environment.CurrentDirectory = DB.JCHGDB.GetTempDirectory();


            int ii = 0;


            foreach (DataRowView drv in dv)
            {
                ii = ii + 1;
                string filename = drv["filename"].ToString();

                string resid = drv["resid"].ToString();

                if (filename.ToLower().EndsWith("jchg.txt"))
                {
                    StreamReader sr = new StreamReader(Package.PkgGeter.GetTempFile(resid, BaseView.F_Context.NowLessonid, filename), DBLib.SbjUtil.EncodeLocal);
                    string line = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line != "")
                        {
                            sentarr.Add(line);
                        }
                    }
                   

                }
                else
                {
                        // Other files are passed ColumnID + filename, matching the columnid prefix
                        // items put on image and audio names.
                        Package.PkgGeter.GetSPTmpFile(resid, BaseView.F_Context.NowLessonid, filename, ColumnID + filename);

                }


                // ReportProgress needs WorkerReportsProgress, which the Load handler set. Example:
                // the first of four rows reports 25.
                bkg.ReportProgress(100 * ii / dv.Count);

            }
        }

        /// <summary>
        /// Tokenises field 0 the same way DealMain does, so this total matches the sum of each
        /// item's blanknum.
        /// </summary>
        private int getblanknum(ArrayList sentarr)
        {
            int blanknum = 0;
            for (int i = 0; i < sentarr.Count; i++)
            {

                string[] array = sentarr[i].ToString().Split('|');
                if (array.Length == 0)
                {
                    continue;
                }

                string[] sentence = array[0].Split(new char[] { ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);


                foreach (string word in sentence)
                {
                    if (word.ToLower() == "_blank")
                    {
                        blanknum++;
                    }
                }

            }

            return blanknum;
        }

        /// <summary>
        /// Shows two sentences per page. For page 2 of 3 sentences, start is 2 and maxnum is min(4,
        /// 3) = 3, so only one item is shown.
        /// </summary>
        protected virtual void LoadPage(int p)
        {
            flpmain.Controls.Clear();
            pageInfo1.LoadData(p, 2, sentarr.Count);
            int maxnum = p * 2 < sentarr.Count ? p * 2 : sentarr.Count;
            int start = (p - 1) * 2;


            for (int i = start; i < maxnum; i++)
            {

                BigJCItem jchgItem = new BigJCItem();
                jchgItem.columnid = this.ColumnID;
                if (isanswer[i])
                {
                    jchgItem.isviewmode = true;
                    jchgItem.isRight = isRight[i];
                }
               
                // The sentence index travels in Tag to the finish handler.
                jchgItem.Tag = i;
                jchgItem.onFinishBlank += new EventHandler(jc_onFinishBlank);
                flpmain.Controls.Add(jchgItem);
                jchgItem.InitAll(sentarr[i].ToString());

                // A 1-pixel divider follows the first item only when the page ends on an even
                // count, e.g. after i = 0 on a full page.
                if ((maxnum % 2 == 0) && (i % 2 == 0))
                {
                    Label line = new Label();
                    line.AutoSize = false;
                    line.Dock = DockStyle.Left;

                    line.Width = 1;

                    line.BackColor = System.Drawing.ColorTranslator.FromHtml("#4DAF7B");


                    flpmain.Controls.Add(line);
                }
                
            }
        }

        void jc_onFinishBlank(object sender, EventArgs e)
        {
            BigJCItem jci = sender as BigJCItem;
            FinishSentence((int)jci.Tag, jci.rightnum, jci.isRight);
        }

        /// <summary>
        /// 记下一句的结果（答对的空数、整句是否全对），全部答完时显示答对的空数
        /// </summary>
        protected void FinishSentence(int index, int rightnum, bool isright)
        {
            isanswer[index] = true;

            // The item's own verdict: a sentence counts as right only when all its blanks are.
            isRight[index] = isright;
            // Blank-level right answers are summed over all sentences for the final summary.
            rightcount = rightcount + rightnum;

            finishcount++;

            if (finishcount == sentarr.Count)
            {

                MessageBoxForm.Show("正确题目数：" + rightcount + "/" + blankcount, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        bool isclose = false;
        public override void BeforeClose()
        {
            this.isclose = true;
            // Each item releases its players and image before the panel is cleared.
            foreach (Control ct in flpmain.Controls)
            {
                if (ct is BigJCItem)
                {
                    (ct as BigJCItem).ReleaseRes();
                }

            }
            flpmain.Controls.Clear();
            base.BeforeClose();
        }

        private void pageInfo1_onPageClick(object sender, UtilControl.Page.PageInfo.clickEventArgs e)
        {
            LoadPage(e.curPage);
        }


       

       

    }
}
