/*
 * Shows a checkable tree of knowledge points for one column and turns the points the user checks
 * into a training exam. Columid must be set before the Load event, because its setter also fixes
 * the two-character subject, and Load uses the column ID to check that a related question-bank
 * resource exists, look up THID, and fill the titles and the tree. Each check-box click runs
 * checkNodes, which keeps parents and children consistent while the AfterCheck handler is
 * detached. Submit gathers the checked IDs into a quoted list, asks QuesDal for an exam, records
 * it and hands everything to QuesRespond1600. The shared QuestionUtil.RTFZOOM is set to 1 on the
 * way to that screen and to 1.5 when this screen closes.
 */
using System.Windows.Forms;

using Tool;

using System;

using BaseView;

using QuestionMain.QuesDAL;

using QuestionMain.QuesModel;

using System.Collections;
using System.Data;
using System.Drawing;

namespace QuestionMain.QuesView
{
    public class QuesScreen1600 : BaseView.V_Screen
    {
        private string _paklessid = "";
        string _subject = "";

        string _columid = "";
        string THID;//题库里的栏目ID
        public string Paklessid
        {
            get
            {
                return _paklessid;
            }
            set
            {
                _paklessid = value;
            }
        }

        public string Columid
        {
            get
            {
                return _columid;
            }
            set
            {
                _columid = value;
                // The subject is the first two characters of the column ID. A null value or one
                // shorter than two characters throws here, after _columid has already been
                // assigned.
                _subject = value.Substring(0,2);
            }
        }

        DateTime startTime;

        /// <summary>
        /// Lets only the first LoadTreeData call choose and expand a default node.
        /// </summary>
        bool firstFlag = true;
        public QuesScreen1600()
        {
            InitializeComponent();
            startTime = DateTime.Now;

            // Moving panel1 into pictureBox1 makes panel1's transparent background show the
            // picture box's image rather than the screen behind it.
            this.panel1.Parent = this.pictureBox1;
        }

        void QuesScreen_Load(object sender, EventArgs e)
        {
            if (F_Context.IsLogin)
            {
                SetEntryPositon(new Point(Width - 30, 140));
                ShowNetTools();
            }

            // Builds a second column ID by lowering the last digit by one, so "AB123" becomes
            // "AB122". The last character must be a digit, and an unset _columid throws here.
            int temp = int.Parse(_columid.Substring(_columid.Length - 1, 1)) - 1;
            
            bool b = QuestionMain.QuesDAL.QuesDal.GetTHCataRes(_columid.Substring(0, _columid.Length - 1) + temp.ToString());

            // Returning here leaves the tree empty and THID unset, so a later submit stops at the
            // empty-selection check before THID is used.
            if (!b)
            {
                BaseView.MessageBoxForm.Show("请先下载安装[题海遨游]题库资源，才可以进行本栏目答题训练", "系统提示");
                return;
            }
            THID = QuestionMain.QuesDAL.QuesDal.GetTHCataID(_columid);
            // The subject row lies in the comprehensive database, which may not be installed.
            string name = DBLib.CatalogUtil.GetCatalogNameByID(_subject);

            this.lblSubjectTitle.Text = name + "知识点";
            // Uses the CatalogName field of the row returned for this column ID as the header
            // text.
            this.lblTitle.Text = QuestionMain.QuesDAL.QuesDal.getCourNameByColumID(_columid)["CatalogName"].ToString();
            LoadTreeData();
        }

        void LoadTreeData()
        {
            //树加载知识点
            TreeNode firstNode = null;
            string pid = "";
            // Each parent row must come before its children. If a child's parent is not yet in the
            // tree, getNodeByID returns null and the Add call throws.
            foreach (DataRowView drv in QuestionMain.QuesDAL.QuesDal.GetInfoTreeBySubject(_subject, _columid, true))
            {
                TreeNode node = new TreeNode();
                InfoTreeModel info = new InfoTreeModel();

                info.Name = drv["TreeName"].ToString();
                info.Id = drv["ID"].ToString();
                info.Pid = drv["PID"].ToString();
                info.OrderNo = drv["OrderNo"].ToString();


                node.Text = info.Name;
                node.Tag = info;

                if (info.Pid.Equals(""))
                {
                    InfotreeView.Nodes.Add(node);
                }
                else if (pid.Equals(info.Pid))
                {
                    // Consecutive rows with the same PID reuse the cached parent node instead of
                    // searching the tree again.
                    firstNode.Nodes.Add(node);
                }
                else
                {
                    // A new PID triggers a full depth-first search, and the node it finds becomes
                    // the cache for the sibling rows that follow.
                    firstNode = getNodeByID(info.Pid);
                    firstNode.Nodes.Add(node);
                    pid = info.Pid;
                }


            }
            // Only the first load selects a default node. An empty tree leaves nothing selected.
            if (firstFlag)
            {
                firstFlag = false;

                if (InfotreeView.Nodes.Count == 0)
                {
                    return;
                }

                // For the math subject, the first child of the first root is selected instead of
                // the root itself. Nothing is selected if that root has no children.
                if (_subject.ToUpper().Equals(QuestionUtil.MATH))
                {
                    if (InfotreeView.Nodes[0].Nodes.Count == 0)
                    {
                        return;
                    }

                    InfotreeView.SelectedNode = InfotreeView.Nodes[0].Nodes[0];

                    InfotreeView.SelectedNode.Expand();

                }
                else
                {
                    InfotreeView.SelectedNode = InfotreeView.Nodes[0];

                    InfotreeView.SelectedNode.Expand();
                }

            }
        }
        //递归得到树的某个节点
        TreeNode getNodeByID(string id)
        {
            // Every root is searched, since the tree may have several.
            TreeNode re = null;
            foreach (TreeNode root in InfotreeView.Nodes)
            {
                re = GetNodeID(id, root);
                if (re != null)
                    break;
            }
            return re;
        }

        /// <summary>
        /// Runs a pre-order depth-first search that compares IDs case-insensitively and returns the
        /// first match at or under Nds, or null. Every visited node's Tag must be an InfoTreeModel,
        /// or the cast throws.
        /// </summary>
        TreeNode GetNodeID(string id, TreeNode Nds)
        {
            TreeNode re = null;
            InfoTreeModel info = new InfoTreeModel();

            if (((InfoTreeModel)Nds.Tag).Id.ToLower().Equals(id.ToLower()))
            {
                re = Nds;
            }
            else
            {
                foreach (TreeNode tn in Nds.Nodes)
                {
                    re = GetNodeID(id, tn);
                    if (re != null)
                        break;
                }
            }
            return re;
        }

        //触发选择标题时
        void InfotreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            checkNodes(e.Node);
        }

        //点击括号选择对应标题 
        //递归选中节点下的所有孩子节点 同时顺次向上选中父节点
        //递归执行都会触发AfterCheck事件，递归的时候禁掉事件处理，以防循环
        void checkNodes(TreeNode node)
        {
            // Setting Checked in code raises AfterCheck again, so the handler stays removed for
            // the whole call and is re-added once at the end.
            InfotreeView.AfterCheck -= new TreeViewEventHandler(InfotreeView_AfterCheck);
            TreeNode tAncestor = null;
            TreeNode tParent = null;

            if (node.Nodes.Count == 0) //无子节点的节点 向上依次选中父节点
            {
                if (node.Checked)
                {
                    // A checked leaf checks every ancestor up to the root.
                    for (tAncestor = node.Parent; tAncestor != null; tAncestor = tAncestor.Parent)
                        tAncestor.Checked = true;
                }
                else
                {
                    tParent = node;
                    // Walking upward, a level whose children are now all unchecked unchecks its
                    // parent. For example, unchecking the only checked leaf under B, where B is
                    // under root A, unchecks B, and then unchecks A if all of B's siblings are
                    // unchecked. Once a level still has a checked child, its parent stays checked
                    // and so do the levels above it.
                    for (tAncestor = node.Parent; tAncestor != null; tAncestor = tAncestor.Parent)
                    {
                        if (CheckNodeStatus(tParent) == (int)CheckState.UnExpress) //父节点下所有子节点都未选中
                        {
                            tParent.Parent.Checked = false;
                        }
                        tParent = tAncestor;
                    }
                }
            }
            else  //有子节点的节点 选中所有的子节点
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    // Children copy this node's state and are then processed recursively, so one
                    // click sets the whole subtree.
                    node.Nodes[i].Checked = node.Checked;
                    // The += before and -= after each recursive call balance that call's own
                    // remove and re-add, so the subscription count stays at zero during the loop
                    // and returns to one at the end.
                    InfotreeView.AfterCheck += new TreeViewEventHandler(InfotreeView_AfterCheck);
                    checkNodes(node.Nodes[i]);
                    InfotreeView.AfterCheck -= new TreeViewEventHandler(InfotreeView_AfterCheck);
                }
                //向上遍历选中node的祖先节点
                if (!node.Checked)
                {
                    // Only unchecking a node with children propagates upward. Checking such a node
                    // leaves its ancestors unchanged.
                    tParent = node;
                    for (tAncestor = node.Parent; tAncestor != null; tAncestor = tAncestor.Parent)
                    {
                        if (CheckNodeStatus(tParent) == (int)CheckState.UnExpress)
                        {
                            tParent.Parent.Checked = false;
                        }
                        tParent = tAncestor;
                    }
                }
            }
            InfotreeView.AfterCheck += new TreeViewEventHandler(InfotreeView_AfterCheck);
        }

        /// <summary>
        /// CheckNodeStatus returns these values cast to int.
        /// </summary>
        enum CheckState
        {
            Intermediate = 0,//node的兄弟节点选中部分
            UnExpress = -1, //node的兄弟节点全部未选中
            AllExpress = 1  //node的兄弟节点全部选中

        }
        //得到node的兄弟节点的选中状态
        int CheckNodeStatus(TreeNode node)
        {
            int nChecked = 0;
            int nNotChecked = 0;
            TreeNode tChild = null;
            // Counts all children of node's parent, node included, so node must have a parent.
            // With three children, one checked gives Intermediate, none checked gives UnExpress
            // and all checked gives AllExpress.
            tChild = node.Parent.FirstNode;
            for (; tChild != null; tChild = tChild.NextNode)
            {
                if (tChild.Checked) nChecked++;
                else nNotChecked++;
            }

            if (nChecked != 0 && nNotChecked != 0)
                return (int)CheckState.Intermediate;
            else if (nChecked == 0)
                return (int)CheckState.UnExpress;
            else
                return (int)CheckState.AllExpress;
        }

        //提交
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The result is a comma-separated list of quoted IDs such as 'A','B''C', or an empty
            // string when nothing is checked.
            string strInfo = getInfoTreeStr(); //知识点

            if (strInfo.Equals(""))
            {
                BaseView.MessageBoxForm.Show("请选择知识点！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Runs for this column on every submit that gets past the selection check, before the
            // exam query and even when that query returns null.
            QuestionMain.QuesDAL.QuesDal.UpdateQuestsIsChoose(_columid);
            QuestionMain.QuesModel.QuestionModel exam = QuestionMain.QuesDAL.QuesDal.getEspecialExam(strInfo, _subject, _columid, _paklessid);

            if (exam == null)
            {
                BaseView.MessageBoxForm.Show("您选择的知识点暂时没有训练题目，请重新选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ArrayList questions = new ArrayList();
            // The exam and the respond screen carry THID, the question-bank column ID, rather than
            // _columid.
            exam.ColumnID = THID;
            questions.Add(exam);

            // InsertExam receives the one-item list and returns the ID passed on as ExamID.
            string examId = QuestionMain.QuesDAL.QuesDal.InsertExam(questions, _columid, 1, "4", "", "4");
            QuesRespond1600 solution = new QuesRespond1600();
            // RTFZOOM is shared static state: it is set to 1 here for the respond screen and back
            // to 1.5 when this screen is closed.
            QuestionMain.QuesDAL.QuestionUtil.RTFZOOM = 1;
            solution.Paklessid = _paklessid;

            solution.ColumnID = THID;
            solution.ExamID = examId;
            solution.Exam = exam;
            solution.InfoStr = strInfo;//知识点上的题作记录

            solution.Subject = this._subject;
            this.ShowScreen(solution);
        }

        //得到知识点ID
        string getInfoTreeStr()
        {
            string str = "";

            FindCheck(InfotreeView.Nodes, ref str);

            return str;
        }

        void FindCheck(TreeNodeCollection Nds, ref string infostr)
        {
            foreach (TreeNode tn in Nds)
            {
                if (tn.Checked)
                {
                    // Single quotes inside an ID are doubled before the ID is wrapped in quotes,
                    // so the IDs A and B'C give 'A','B''C'. The walk lists parents before their
                    // children and also descends under unchecked nodes.
                    string id = ((InfoTreeModel)tn.Tag).Id.Replace("'", "''");
                    if (infostr.Equals(""))
                    {
                        infostr = "'" + id + "'";
                    }
                    else
                    {
                        infostr += ",'" + id + "'";
                    }
                }

                if (tn.Nodes.Count != 0)
                    FindCheck(tn.Nodes, ref infostr);
            }
        }


        private void lblClose_Click(object sender, EventArgs e)
        {
            // The screen closes and the zoom is reset only when the user confirms with OK.
            if (MessageBoxForm.Show("确定要关闭吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                QuestionMain.QuesDAL.QuestionUtil.RTFZOOM = 1.5f;
                CloseMe();
            }
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout: panel1 and pictureBox1 both fill the 1600x900 screen, and SetChildIndex
        /// brings panel1 to the front. The AfterCheck, Click and Load handlers are wired here, and
        /// checkNodes relies on AfterCheck starting with exactly this one subscription.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.bntSubmit = new UtilControl.Other.ImageButton();
            this.btnClose = new UtilControl.Other.ImageButton();
            this.InfotreeView = new System.Windows.Forms.TreeView();
            this.lblSubjectTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::QuestionMain.Properties.Resources.BPXLbg1600;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.bntSubmit);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.InfotreeView);
            this.panel1.Controls.Add(this.lblSubjectTitle);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1600, 900);
            this.panel1.TabIndex = 15;
            // 
            // bntSubmit
            // 
            this.bntSubmit.BackColor = System.Drawing.Color.FromArgb(77, 175, 123);
            this.bntSubmit.Btn_Text = "";
            this.bntSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntSubmit.DisableImage = null;
            this.bntSubmit.DownImage = global::QuestionMain.Properties.Resources.BPsubmit1;
            this.bntSubmit.ImageEnter = global::QuestionMain.Properties.Resources.BPsubmit2;
            this.bntSubmit.ImageLeave = global::QuestionMain.Properties.Resources.BPsubmit0;
            this.bntSubmit.Location = new System.Drawing.Point(1261, 779);
            this.bntSubmit.Name = "bntSubmit";
            this.bntSubmit.Size = new System.Drawing.Size(118, 39);
            this.bntSubmit.TabIndex = 26;
            this.bntSubmit.ToopTip_Text = "";
            this.bntSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(77, 175, 123);
            this.btnClose.Btn_Text = "";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = null;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.BPcloseOn;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.BPclose0;
            this.btnClose.Location = new System.Drawing.Point(1353, 86);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 39);
            this.btnClose.TabIndex = 25;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // InfotreeView
            // 
            this.InfotreeView.BackColor = System.Drawing.Color.White;
            this.InfotreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InfotreeView.CheckBoxes = true;
            this.InfotreeView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InfotreeView.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.InfotreeView.HideSelection = false;
            this.InfotreeView.Location = new System.Drawing.Point(741, 217);
            this.InfotreeView.Name = "InfotreeView";
            this.InfotreeView.Size = new System.Drawing.Size(636, 542);
            this.InfotreeView.TabIndex = 12;
            this.InfotreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.InfotreeView_AfterCheck);
            // 
            // lblSubjectTitle
            // 
            this.lblSubjectTitle.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.lblSubjectTitle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubjectTitle.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.lblSubjectTitle.Location = new System.Drawing.Point(755, 173);
            this.lblSubjectTitle.Name = "lblSubjectTitle";
            this.lblSubjectTitle.Size = new System.Drawing.Size(127, 29);
            this.lblSubjectTitle.TabIndex = 11;
            this.lblSubjectTitle.Text = "知识点";
            this.lblSubjectTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(86, 191, 135);
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(715, 105);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 34);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "爆破训练";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::QuestionMain.Properties.Resources.pubBG1600;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1600, 900);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // QuesScreen1600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "QuesScreen1600";
            this.Size = new System.Drawing.Size(1600, 900);
            this.Load += new System.EventHandler(this.QuesScreen_Load);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSubjectTitle;
        private System.Windows.Forms.TreeView InfotreeView;
        private System.Windows.Forms.Panel panel1;
        private UtilControl.Other.ImageButton btnClose;
        private UtilControl.Other.ImageButton bntSubmit;
    }
}
