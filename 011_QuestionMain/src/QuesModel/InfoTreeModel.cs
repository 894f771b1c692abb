/*
 * Describes one node of a category tree. Pid links a node to its parent's Id, and Level and
 * OrderNo place it in the tree. IsFirstClick, HasChild and HasCount carry display state alongside
 * the stored data.
 */
namespace QuestionMain.QuesModel
{
    public class InfoTreeModel
    {
        private string _id;
        private string _pid;
        private string _name;
        /// <summary>
        /// OrderNo is a string, so any sorting done on it as text puts "10" before "9".
        /// </summary>
        private string _orderNo;
        private int _level;
        private string _remark;
        private bool _isFirstClick;//标记该节点是否是第一次单击
        private bool _hasChild;//该节点是否有子节点 
        /// <summary>
        /// An int defaulting to 0 when unset; nothing in this class ties it to HasChild.
        /// </summary>
        private int _hasCount;
        private string status;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }

        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public bool IsFirstClick
        {
            get { return _isFirstClick; }
            set { _isFirstClick = value; }
        }

        public bool HasChild
        {
            get { return _hasChild; }
            set { _hasChild = value; }
        }

        public int HasCount
        {
            get { return _hasCount; }
            set { _hasCount = value; }
        }

        public string Status { get => status; set => status = value; }
    }
}
