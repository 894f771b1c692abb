/*
 * A borderless, topmost pop-up that lists one blank's options as buttons stacked in a white flow
 * panel, in random order. The caller sets AnswerItems, Opener and, if wanted, IsView, then places
 * and shows the form. The Load handler builds the buttons. A click copies the button's text into
 * Opener and closes the form. Element 0 of the options counts as the correct answer. In view mode
 * that option is drawn blue with a tooltip, and the opener is coloured blue or red by comparing
 * the choice with it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace JCHG
{
    public partial class FormPopItems : Form
    {
        #region 属性字段
        /// <summary>
        /// Items last passed to LoadALL; btn_Click compares the clicked text with element 0.
        /// </summary>
        private string[] questitems;

        private string[] answeritems;
        /// <summary>
        /// Options to list, read once by the Load handler, so they must be set before the form is
        /// shown; element 0 is the correct one.
        /// </summary>
        public string[] AnswerItems
        {
            get { return answeritems; }
            set { answeritems = value; }
        }

        /// <summary>
        /// 是否浏览模式
        /// </summary>
        public bool IsView;


        private TextBox opener;
        /// <summary>
        /// 消息释放者
        /// </summary>
        public TextBox Opener
        {
            // Text box that receives the chosen option; it must be set before any button can be
            // clicked.
            get { return opener; }
            set { opener = value; }
        }

        /// <summary>
        /// Shared by the measuring in LoadALL and by every button.
        /// </summary>
        private Font ft = new Font("Times New Roman", 14.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        #endregion 属性字段
        #region 窗体初始化
        public FormPopItems()
        {
            InitializeComponent();
        }
        #endregion

        #region 初始化加载所有到键盘界面
        /// <summary>
        /// Each pass of the while loop picks a random index among the options still left and
        /// removes that string. Every option therefore gets exactly one button. For example,
        /// {"a","b","c"} might come out as b, c, a.
        /// </summary>
        private void LoadALL(string[] items)
        {
            questitems = items;
            Hide();
            flpmain.Controls.Clear();
            ArrayList al = new ArrayList();
            int maxwidth = 0;//定义一个控件宽度最大值
            Graphics g = this.CreateGraphics();
            for (int i = 0; i < items.Length; i++)
            {
                SizeF ss = g.MeasureString(items[i].ToString(), ft);
                if (ss.Width > maxwidth)
                {
                    maxwidth = (int)ss.Width + 5;
                }
                al.Add(items[i]);
            }
            g.Dispose();
            while (al.Count > 0)
            {
                //仅仅拖出一个元素
                int r = new Random().Next(0, al.Count);
                string chooseitem = al[r] as string;
                // Remove drops the first equal string, so duplicate options still each get a
                // button.
                al.Remove(chooseitem);


                Button button = new Button();
                button.Margin = new Padding(0, 0, 0, 1);
                button.Font = ft;
                // Every button whose text equals items[0] is marked, duplicates included.
                if (IsView && chooseitem == items[0])
                {
                    button.ForeColor = Color.Blue;
                    toolTip1.SetToolTip(button, "正确答案");
                }
                button.BackColor = Color.OldLace;
                button.Text = chooseitem;
                button.AutoSize = true;
                button.Click += new EventHandler(btn_Click);
                flpmain.Controls.Add(button);
            }
            Show();

        }

        private void btn_Click(object sender, EventArgs e)
        {
            //添加当前的子内容
            Opener.Text = ((Button)sender).Text;
            string[] answers = (string[])opener.Tag;
            // Puts the caret at the start with nothing selected.
            Opener.Select(0, 0); ;
            if (IsView)
            {
                if (((Button)sender).Text == questitems[0])
                {
                    Opener.ForeColor = Color.Blue;
                }
                else
                {
                    Opener.ForeColor = Color.Red;
                }
            }
            // Closing ends the modal ShowDialog in JCItem.tb_Click, which then checks the opener's
            // new text.
            this.Close();
        }
        #endregion

        private void FormPopItems_Deactivate(object sender, EventArgs e)
        {
            // A click anywhere outside deactivates the form, so it closes without a choice and the
            // opener keeps its text.
            Close();
        }

        private void FormPopItems_Load(object sender, EventArgs e)
        {
            LoadALL(AnswerItems);
            AutoSize = true;
        }

    }
}
