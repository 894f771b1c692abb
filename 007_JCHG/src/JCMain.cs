/*
 * Shows the column one sentence per page, reusing BigJCMain's state and shrinking its layout at
 * construction. LoadPage builds a JCItem for the page's sentence and stores the sentence index in
 * the item's Tag. When the item finishes, the handler passes that index and the item's results to
 * FinishSentence. BeforeClose frees the items on the page before the base close runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JCHG
{
    /// <summary>
    /// 句词互译栏目（1024*768）：BigJCMain 缩到 970*640，每页一句，用 JCItem
    /// </summary>
    public class JCMain : BigJCMain
    {
        public JCMain()
        {
            // Scales by 970/1200 across and 640/752 down, so a 1200 by 752 layout becomes 970 by
            // 640.
            this.Scale(new SizeF(970F / 1200F, 640F / 752F));
        }

        /// <summary>
        /// 显示第 p 页（第 p 句），答过的句子为查看模式
        /// </summary>
        protected override void LoadPage(int p)
        {
            flpmain.Controls.Clear();
            // The page indicator updates before the range check, so it still updates when p is
            // past the last sentence.
            pageInfo1.LoadData(p, 1, sentarr.Count);
            // Pages are 1-based and sentences 0-based: page 3 shows sentarr[2].
            int i = p - 1;
            if (i >= sentarr.Count)
            {
                return;
            }
            JCItem jchgItem = new JCItem();
            jchgItem.columnid = this.ColumnID;
            // An answered sentence reopens read-only and keeps its stored right or wrong result.
            if (isanswer[i])
            {
                jchgItem.isviewmode = true;
                jchgItem.isRight = isRight[i];
            }
            jchgItem.Tag = i;
            jchgItem.onFinishBlank += new EventHandler(jc_onFinishBlank);
            flpmain.Controls.Add(jchgItem);
            // InitAll runs only after columnid, the view mode and Tag are set and the item is in
            // the panel.
            jchgItem.InitAll(sentarr[i].ToString());
        }

        void jc_onFinishBlank(object sender, EventArgs e)
        {
            JCItem jci = sender as JCItem;
            // Unboxes the sentence index that LoadPage put in Tag.
            FinishSentence((int)jci.Tag, jci.rightnum, jci.isRight);
        }

        public override void BeforeClose()
        {
            // Only JCItem children are released; any other control on the page is left alone.
            foreach (Control ct in flpmain.Controls)
            {
                if (ct is JCItem)
                {
                    (ct as JCItem).ReleaseRes();
                }
            }
            base.BeforeClose();
        }
    }
}
