/*
 * Carries one question through the program. It holds the stored question (content, subtype,
 * standard answer, points, explanation, skill notes and sound files), the state of one attempt
 * (IsDo, DoResult, RealPoint, IsRight, DoTime) and running statistics (TotalTimes, RightTimes,
 * WrongTimes, Accuracy). A compound question keeps its child questions in SubItems and their ids
 * in SubQuestID, and each child points back through Pid. Clone builds a separate copy so a
 * question can be changed for one use without touching the shared instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace QuestionMain.QuesModel
{
    /// <summary>
    /// Binary serialization works on the private fields, including the untyped SubItems list, whose
    /// elements must also be serializable.
    /// </summary>
    [Serializable]
    public class QuestionModel
    {
        #region Model
        /// <summary>
        /// Only this string field starts as "", so an unset ColumnID reads as empty while every
        /// other unset string reads as null.
        /// </summary>
        private String _columnID = "";
        private string _id;
        private string _pid;
        private int _orderNo;
        private string _content;
        private string _subtype;
        private string _result;
        private string _subOwner;
        private int _blankCount;
        private string _notice;
        private bool _isMark;
        private bool _isDo;
        private string _doResult;
        /// <summary>
        /// Point is an int, RealPoint a float and PerPoint a decimal, so combining them needs
        /// explicit casts and can lose precision.
        /// </summary>
        private int _point;
        private float _realPoint;
        private decimal _perPoint;
        /// <summary>
        /// An untyped ArrayList: its elements come back as object and must be cast by whatever
        /// reads them.
        /// </summary>
        private ArrayList _subItems;
        /// <summary>
        /// Holds child ids separately from SubItems, and nothing here keeps the two lists in step.
        /// </summary>
        private List<String> _subquestid;
        private int _totalTimes;
        private int _rightTimes;
        private int _wrongTimes;
        private bool _isSelect;
        /// <summary>
        /// A string, so the 0/1/2 codes in its summary are compared as text, not numbers.
        /// </summary>
        private string _examType;
        private int _accuracy;
        private string _resource;
        private string _difficulty;
        /// <summary>
        /// An int with no unit stated here.
        /// </summary>
        private int _doTime;
        private string _parser;
        private string _sort;
        private string _plumplyJudge;
        private string _otherInfo;
        private bool _isWrongExam;
        private string _examID;
        private bool _isRight;
        private string _subjectName;
        private string _className;
        private string _showType;
        private string _skill;
        private string _remark;
        private string _parserSoundFile;
        private string _skillSoundFile;
        private string status;

        /// <summary>
        /// Exposed through Ycd and copied by Clone.
        /// </summary>
        private string ycd;
        /// <summary>
        /// 题目编号
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 栏目ID
        /// </summary>
        public string ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }
        /// <summary>
        /// 父标题的编号
        /// </summary>	
        public string Pid
        {
            get { return _pid; }
            set { _pid = value; }
        }
        /// <summary>
        /// 题号
        /// </summary>
        public int OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }
        /// <summary>
        /// 内容，就是题的内容
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// 小题的类型，可以从题元小类数据表里查
        /// </summary>
        public string Subtype
        {
            get { return _subtype; }
            set { _subtype = value; }
        }
        /// <summary>
        /// 选择一些选择题的标准答案
        /// </summary>
        public string Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// 从属性实体中拆分开的子实体的主体，属于标题下的第几个小题
        /// </summary>
        public string SubOwner
        {
            get { return _subOwner; }
            set { _subOwner = value; }
        }
        /// <summary>
        /// 可以为空，由于听力确定了几空，这样可以确定小题的空数
        /// </summary>
        public int BlankCount
        {
            get { return _blankCount; }
            set { _blankCount = value; }
        }
        /// <summary>
        /// 大标题下小题的分值
        /// </summary>
        public string Notice
        {
            get { return _notice; }
            set { _notice = value; }
        }
        /// <summary>
        /// 标记作用，如果题目不是完美的，可以用来标记作用
        /// </summary>
        public bool IsMark
        {
            get { return _isMark; }
            set { _isMark = value; }
        }
        /// <summary>
        /// 如果题目做了 设置真-否则 
        /// </summary>
        public bool IsDo
        {
            get { return _isDo; }
            set { _isDo = value; }
        }
        /// <summary>
        /// 通过给定的答案和记录的答案进行分析-显示 题目的 情况
        /// </summary>
        public string DoResult
        {
            get { return _doResult; }
            set { _doResult = value; }
        }
        /// <summary>
        /// 分值 分数 总分数值
        /// </summary>
        public int Point
        {
            get { return _point; }
            set { _point = value; }
        }
        /// <summary>
        /// 实际分数 
        /// </summary>
        public float RealPoint
        {
            get { return _realPoint; }
            set { _realPoint = value; }
        }
        /// <summary>
        /// 小题的分值
        /// </summary>
        public decimal PerPoint
        {
            get { return _perPoint; }
            set { _perPoint = value; }
        }
        /// <summary>
        /// 子题目
        /// </summary>
        public ArrayList SubItems
        {
            get { return _subItems; }
            set { _subItems = value; }
        }
        /// <summary>
        /// 存储子题目的id
        /// </summary>
        public List<String> SubQuestID
        {
            get { return _subquestid; }
            set { _subquestid = value; }
        }
        /// <summary>
        /// 总出现次数
        /// </summary>
        public int TotalTimes
        {
            get { return _totalTimes; }
            set { _totalTimes = value; }
        }
        /// <summary>
        /// 正确的次数
        /// </summary>
        public int RightTimes
        {
            get { return _rightTimes; }
            set { _rightTimes = value; }
        }
        /// <summary>
        /// 错误的次数
        /// </summary>
        public int WrongTimes
        {
            get { return _wrongTimes; }
            set { _wrongTimes = value; }
        }
        /// <summary>
        /// 是否选中，在错题集中报表使用
        /// </summary>
        public bool IsSelect
        {
            get { return _isSelect; }
            set { _isSelect = value; }
        }
        /// <summary>
        /// 列表类型，0，培训试卷，1题库列表，2考试试卷列表
        /// </summary>
        public string ExamType
        {
            get { return _examType; }
            set { _examType = value; }
        }
        /// <summary>
        /// 正确率
        /// </summary>
        public int Accuracy
        {
            get { return _accuracy; }
            set { _accuracy = value; }
        }
        /// <summary>
        /// 出题范围
        /// </summary>
        public string Resource
        {
            get { return _resource; }
            set { _resource = value; }
        }
        /// <summary>
        /// 难度系数
        /// </summary>
        public string Difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }
        /// <summary>
        /// 答题所用时间
        /// </summary>
        public int DoTime
        {
            get { return _doTime; }
            set { _doTime = value; }
        }

        /// <summary>
        /// 解析
        /// </summary>
        public string Parser
        {
            get { return _parser; }
            set { _parser = value; }
        }
        /// <summary>
        /// 试题类型
        /// </summary>
        public string Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        /// <summary>
        /// 备用字段存储简答答案
        /// </summary>
        public string PlumplyJudge
        {
            get { return _plumplyJudge; }
            set { _plumplyJudge = value; }
        }
        /// <summary>
        /// 分类， 1-听力试题，2-阅读与理解，3-英译中，4-写作，5-看图说话，6-口语提问
        /// </summary>
        public string OtherInfo
        {
            get { return _otherInfo; }
            set { _otherInfo = value; }
        }
        /// <summary>
        /// 如果是错题集，要以错题集的形式出题
        /// </summary>
        public bool IsWrongExam
        {
            get { return _isWrongExam; }
            set { _isWrongExam = value; }
        }
        /// <summary>
        /// 这个为了显示试卷得分详情的时候用到的
        /// </summary>
        public string ExamID
        {
            get { return _examID; }
            set { _examID = value; }
        }
        /// <summary>
        /// 若题目为填空类型且是否做题且答案正确则为真-用来进行统计的
        /// </summary>
        public bool IsRight
        {
            get { return _isRight; }
            set { _isRight = value; }
        }
        /// <summary>
        /// 学科名称 -用来展示错题集的时候用的
        /// </summary>
        public string SubjectName
        {
            get { return _subjectName; }
            set { _subjectName = value; }
        }
        /// <summary>
        /// 班级名称 -用来展示错题集的时候用的
        /// </summary>
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }
        /// <summary>
        /// 题目显示的类型-主要记录题目是否有新的特殊类型的解析展示
        /// </summary>
        public string ShowType
        {
            get { return _showType; }
            set { _showType = value; }
        }
        /// <summary>
        /// 技巧总结属性
        /// </summary>
        public string Skill
        {
            get { return _skill; }
            set { _skill = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 解析录音地址
        /// </summary>
        public string ParserSoundFile
        {
            get { return _parserSoundFile; }
            set { _parserSoundFile = value; }
        }
        /// <summary>
        /// 技巧录音地址
        /// </summary>
        public string SkillSoundFile
        {
            get { return _skillSoundFile; }
            set { _skillSoundFile = value; }
        }

        public string Status { get => status; set => status = value; }
        public string Ycd { get => ycd; set => ycd = value; }

        #endregion Model

        /// <summary>
        /// Returns a new instance that copies the properties assigned below. Properties not
        /// assigned here, namely OrderNo, RealPoint, PerPoint, SubQuestID, OtherInfo, ExamID,
        /// IsRight, SubjectName, ClassName, ParserSoundFile and SkillSoundFile, stay at their
        /// defaults (0, null, false) in the copy.
        /// </summary>
        public QuestionModel Clone()
        {

            QuestionModel self = new QuestionModel();
            self.Accuracy = this.Accuracy;
            self.BlankCount = this.BlankCount;
            self.ColumnID = this.ColumnID;
            self.Content = this.Content;
            self.DoResult = this.DoResult;
            self.ExamType = this.ExamType;
            self.Id = this.Id;
            self.IsDo = this.IsDo;
            self.IsMark = this.IsMark;
            self.IsSelect = this.IsSelect;
            self.Notice = this.Notice;
            self.Pid = this.Pid;
            self.Point = this.Point;
            self.Remark = this.Remark;
            self.Result = this.Result;
            self.RightTimes = this.RightTimes;
            // When the source has no SubItems, the copy's SubItems stays null rather than becoming
            // an empty list.
            if (this.SubItems != null)
            {
                // ArrayList.Clone makes a shallow copy, a new list holding the same element
                // references. Adding or removing items on the copy leaves the source list alone.
                // But if an element is a QuestionModel child, setting child.DoResult through the
                // copy also changes what the source sees.
                self.SubItems = (ArrayList)SubItems.Clone();
            }
            self.SubOwner = this.SubOwner;
            self.Subtype = this.Subtype;
            self.TotalTimes = this.TotalTimes;
            self.WrongTimes = this.WrongTimes;
            self.Difficulty = this.Difficulty;
            self.DoTime = this.DoTime;
            self.Parser = this.Parser;
            self.PlumplyJudge = this.PlumplyJudge;
            self.Resource = this.Resource;
            self.Sort = this.Sort;
            self.IsWrongExam = this.IsWrongExam;
            self.ShowType = this.ShowType;
            self.Skill = this.Skill;
            // These read the backing fields directly, which gives the same values as the Status
            // and Ycd getters.
            self.Status = this.status;
            self.Ycd = this.ycd;
            return self;
        }

    }
}
