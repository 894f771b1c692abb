/*
 * Sets up a training screen where the user ticks knowledge points in a tree and starts an exam
 * built from them. Setting Columid also sets the subject code, and the screen should be shown only
 * after that, because the load handler reads both. On load it checks that the previous catalog's
 * resources exist, then fills the tree from QuesDal rows. Check events keep parents and children
 * consistent through checkNodes. Submit collects the ticked node IDs into a quoted list, has
 * QuesDal build and insert an exam, and hands it to a QuesRespond screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using BaseView;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using DBLib;
namespace QuestionMain.QuesView
{
    public partial class QuesScreen : V_Screen
    {
        private DateTime startTime;

        public string Columid
        {
            get { return _columid; }
            // The subject is the first two characters of the column ID, so the value needs at
            // least two characters or Substring throws.
            set { _columid = value; _subject = value.Substring(0, 2); }
        }
        private string _subject = "";
        private string _columid = "";
        private bool firstFlag = true;
        private string _paklessid = "";
        /// <summary>
        /// Catalog ID looked up from the column ID on load; it is stamped on both the question
        /// model and the response screen at submit.
        /// </summary>
        private string THID;
        public string Paklessid
        {
            get { return _paklessid; }
            set { _paklessid = value; }
        }


        public QuesScreen()
        {
            InitializeComponent();
            startTime = DateTime.Now;
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                this.Width = 1600;
                this.Height = 900;
            }
            // The picture box fills the whole screen, so both labels are moved into it to draw on
            // top of it; it sits at (0,0), so their coordinates stay the same.
            lblTitle.Parent = pictureBox1;
            lblSubjectTitle.Parent = pictureBox1;
        }

        private void QuesScreen_Load(object sender, EventArgs e)
        {
            if (F_Context.IsLogin)
            {
                SetEntryPositon(new Point(base.Width - 30, 140));
                base.ShowNetTools();
            }
            // The column ID must end in a digit. For "MA0123" the digit 3 becomes 2, and the check
            // below looks for catalog "MA0122".
            int newCataLogID = int.Parse(_columid.Substring(_columid.Length - 1, 1)) - 1;
            if (!QuesDal.GetTHCataRes(_columid.Substring(0, _columid.Length - 1) + newCataLogID.ToString()))
            {
                MessageBoxForm.Show("请先下载安装[题海遨游]题库资源，才可以进行本栏目答题训练", "系统提示");

                // On a failed check the titles and tree are left unfilled, but the screen stays
                // open.
                return;
            }
            THID = QuesDal.GetTHCataID(_columid);
            string subject = CatalogUtil.GetCatalogNameByID(_subject);
            lblSubjectTitle.Text = subject + "知识点";
            lblTitle.Text = CatalogUtil.GetCatalogNameByID(_columid);
            this.LoadTreeData();
        }

        private void LoadTreeData()
        {

            // parentNode and tpid cache the parent of the previous row. Consecutive siblings are
            // then added without searching the tree again.
            TreeNode parentNode = null;
            string tpid = "";
            DataView drvs = QuesDal.GetInfoTreeBySubject(_subject, _columid,true);
            foreach (DataRowView dr in drvs)
            {
                TreeNode tNode = new TreeNode();
                InfoTreeModel tm = new InfoTreeModel();
                tm.Name = dr["TreeName"].ToString();
                tm.Id = dr["ID"].ToString();
                tm.Pid = dr["PID"].ToString();
                tm.OrderNo = dr["OrderNo"].ToString();

                tNode.Text = tm.Name;
                tNode.Tag = tm;
                if (tm.Pid.Equals(""))
                {
                    InfotreeView.Nodes.Add(tNode);
                }
                else if (tpid.Equals(tm.Pid))
                {
                    parentNode.Nodes.Add(tNode);
                }
                else
                {
                    // A parent row must already have been added before its children. Otherwise
                    // getNodeByID returns null and the Add call throws.
                    parentNode = getNodeByID(tm.Pid);
                    parentNode.Nodes.Add(tNode);
                    tpid = tm.Pid;
                }

            }
            // Only the first load selects and expands a default node. For math the default is the
            // first child of the first root; otherwise it is the first root.
            if (firstFlag)
            {
                firstFlag = false;
                if (InfotreeView.Nodes.Count == 0)
                {
                    return;
                }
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
        /// <summary>
        /// Searches each root depth-first and returns the first node whose ID matches without
        /// regard to case, or null.
        /// </summary>
        private TreeNode getNodeByID(string id)
        {
            TreeNode tn = null;
            foreach (TreeNode root in InfotreeView.Nodes)
            {
                tn = GetNodeID(id, root);
                if (tn != null)
                {
                    break;
                }
            }
            return tn;
        }
        private TreeNode GetNodeID(string id, TreeNode Nds)
        {
            TreeNode tn = null;
            InfoTreeModel tm = new InfoTreeModel();
            tm = (InfoTreeModel)Nds.Tag;
            if (tm.Id.ToLower().Equals(id.ToLower()))
            {
                tn = Nds;
            }
            else
            {
                foreach (TreeNode tmptn in Nds.Nodes)
                {
                    tn = GetNodeID(id, tmptn);
                    if (tn != null)
                    {
                        break;
                    }
                }
            }
            return tn;
        }

        private void InfotreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            checkNodes(e.Node);

        }

        private void checkNodes(TreeNode node)
        {
            // The handler is detached so that the Checked assignments below do not raise
            // AfterCheck and re-enter this method.
            InfotreeView.AfterCheck -= new TreeViewEventHandler(InfotreeView_AfterCheck);

            TreeNode tnp = null;
            TreeNode tpre = null;
            if (node.Nodes.Count == 0)
            {
                // A checked leaf checks every ancestor up to the root.
                if (node.Checked)
                {
                    tnp = node.Parent;
                    while (tnp != null)
                    {
                        tnp.Checked = true;
                        tnp = tnp.Parent;
                    }

                }
                else
                {

                    // An unchecked leaf walks upward. At each level, if none of tpre's siblings is
                    // checked, their parent is unchecked. Because the handler is detached, that
                    // parent's children are not cascaded again.
                    tpre = node;
                    tnp = node.Parent;
                    while (tnp != null)
                    {
                        switch (CheckNodeStatus(tpre))
                        {
                            case -1: //该点的兄弟节点都没有被选中
                                tpre.Parent.Checked = false;
                                break;
                        }
                        tpre = tnp;
                        tnp = tnp.Parent;
                    }
                }
            }
            else
            {
                for (int iNode = 0; iNode < node.Nodes.Count; iNode++)
                {
                    // The child is set while the handler is detached, so no event fires here and
                    // the recursive call does the child's propagation instead.
                    node.Nodes[iNode].Checked = node.Checked;
                    // The handler is attached again before recursing because the recursive call
                    // removes it on entry and adds it on exit. That keeps exactly one
                    // subscription.
                    InfotreeView.AfterCheck += new TreeViewEventHandler(InfotreeView_AfterCheck);
                    checkNodes(node.Nodes[iNode]);
                    InfotreeView.AfterCheck -= new TreeViewEventHandler(InfotreeView_AfterCheck);
                }
                // A branch that was just unchecked runs the same upward walk as an unchecked leaf,
                // so the ancestors are cleared once all of their children are clear.
                if (!node.Checked)
                {
                    tpre = node;
                    tnp = node.Parent;
                    while (tnp != null)
                    {
                        switch (CheckNodeStatus(tpre))
                        {
                            case -1: //该点的兄弟节点都没有被选中
                                tpre.Parent.Checked = false;
                                break;
                        }
                        tpre = tnp;
                        tnp = tnp.Parent;
                    }
                }

            }
            InfotreeView.AfterCheck += new TreeViewEventHandler(InfotreeView_AfterCheck);

        }
        /// <summary>
        /// Counts checked (j) and unchecked (k) siblings, including the node itself. It returns 0
        /// when mixed, -1 when none is checked and 1 when all are checked. For example, one checked
        /// out of three gives j=1, k=2, which returns 0. The node must have a parent.
        /// </summary>
        private int CheckNodeStatus(TreeNode node)
        {
            int j = 0;
            int k = 0;
            TreeNode tmpn = null;
            tmpn = node.Parent.FirstNode;
            while (tmpn != null)
            {
                if (tmpn.Checked)
                {
                    j++;
                }
                else
                {

                    k++;
                }
                tmpn = tmpn.NextNode;
            }
            if (j != 0 && k != 0)
            {
                return 0;
            }
            else if (j == 0)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            string treestr = getInfoTreeStr();
            if (treestr.Equals(""))
            {
                MessageBoxForm.Show("请选择知识点！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Runs before the exam query for the same column, so the choice flags are reset before
            // questions are picked.
            QuesDal.UpdateQuestsIsChoose(_columid);
            QuestionModel QM = QuesDal.getEspecialExam(treestr, _subject, _columid, _paklessid);
            if (QM == null)
            {
                MessageBoxForm.Show("您选择的知识点暂时没有训练题目，请重新选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ArrayList alist = new ArrayList();
            QM.ColumnID = THID;
            alist.Add(QM);
            // The single selected question model is wrapped in a list because InsertExam takes a
            // collection. The returned ID links the response screen to this exam record.
            string ExamID = QuesDal .InsertExam(alist, _columid, ExamType.ExamZhuanXiang, "4", "","4");
            QuesRespond QR = new QuesRespond();
            // The response screen runs with zoom 1. Closing this screen sets it back to 1.5.
            QuestionUtil.RTFZOOM = 1;
            QR.Paklessid = _paklessid;
            QR.ColumnID = THID;
            QR.ExamID = ExamID;
            QR.Exam = QM;
            QR.InfoStr = treestr;
            QR.Subject = _subject;
            ShowScreen(QR);

        }
        private string getInfoTreeStr()
        {
            string str = "";
            FindCheck(InfotreeView.Nodes, ref str);
            return str;
        }
        /// <summary>
        /// Walks the tree pre-order and appends the ID of every checked node, parents included.
        /// Each ID is single-quoted and comma-separated, as in 'a','b'. The string stays empty when
        /// nothing is checked, which submit treats as no selection.
        /// </summary>
        private void FindCheck(TreeNodeCollection Nds, ref string infostr)
        {
            foreach (TreeNode tn in Nds)
            {
                if (tn.Checked)
                {
                    if (infostr.Equals(""))
                    {
                        infostr = "'" + ((InfoTreeModel)tn.Tag).Id + "'";
                    }
                    else
                    {
                        infostr = infostr + ",'" + ((InfoTreeModel)tn.Tag).Id + "'";
                    }
                }
                if (tn.Nodes.Count != 0)
                {
                    FindCheck(tn.Nodes, ref infostr);
                }
            }
        }


        #region 组件布局和事件
        private void lblClose_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBoxForm.Show("确定要关闭吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                QuestionUtil.RTFZOOM = 1.5f;
                this.CloseMe();
            }
        }


        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion
    }
}
