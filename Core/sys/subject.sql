-- 学科版本库 sys/<库键>.mdb（如 ywrj.mdb，综合盘 yw.mdb），由学科盘 sd 中的库文件安装而来。
-- SQLite文件，经OleDb替代件访问；文本列不分大小写，和Jet一样。

-- 目录：id 每级两位（yw、yw01、yw01rj、yw01rj01…），refid 为上级ID，同级按 orderno 排序；
-- iscolumn 为课程类型（空为文件夹），restype 为栏目内容类型（"4" 为标记文本），descript 为说明
create table [catalog] (
  id varchar(50) collate nocase, catalogname varchar(255) collate nocase, iscolumn varchar(10) collate nocase,
  restype varchar(10) collate nocase, refid varchar(50) collate nocase, isgate varchar(10) collate nocase,
  orderno int, descript text collate nocase
);
-- 栏目的资源；资源的文件在课程包 <课程ID>.data 的 <resid>/ 下，由 res_file 列出
create table cata_res (
  cataid varchar(50) collate nocase, resid varchar(50) collate nocase, orderno int
);
create table res_file (
  resid varchar(50) collate nocase, filename varchar(255) collate nocase
);
create table resName (
  resid varchar(50) collate nocase, resName varchar(255) collate nocase
);
create table res_refer (
  resid varchar(50) collate nocase, refid varchar(50) collate nocase
);
create table cata_rescata (
  cataid varchar(50) collate nocase, rescataid varchar(50) collate nocase
);
-- 课程得分（DBUtil.RecordOtherLessonPoints）
create table LessonPoint (
  CatalogID varchar(50) collate nocase, PointType varchar(10) collate nocase, Point int,
  Flag varchar(10) collate nocase, LoginNum int, CreateTime datetime
);

-- 题库（011）
create table Question (
  ID varchar(50) collate nocase, PID varchar(50) collate nocase, Resource varchar(255) collate nocase,
  Difficulty varchar(50) collate nocase, DoTime int, SubType varchar(50) collate nocase, Sort varchar(50) collate nocase,
  PlumplyJudge varchar(50) collate nocase, BlankCount int, SubOwner varchar(50) collate nocase,
  Notice text collate nocase, OtherInfo text collate nocase, SubjectName varchar(50) collate nocase,
  RefID varchar(50) collate nocase, ShowType varchar(50) collate nocase, [Section] varchar(50) collate nocase,
  TotalCount int, pase1 varchar(255) collate nocase, OrderNo int, WrongTimes int, TotalTimes int,
  isChoosed varchar(50) collate nocase, RandomNum int, IsImport varchar(50) collate nocase
);
create table QExt (
  qid varchar(50) collate nocase, hasparse int
);
create table QuestType (
  subjectCode varchar(50) collate nocase, SubTypeName varchar(50) collate nocase, showNum int,
  issimple varchar(10) collate nocase, isShowInTH varchar(10) collate nocase, PointProp varchar(50) collate nocase
);
create table InfoTree (
  ID varchar(50) collate nocase, PID varchar(50) collate nocase, TreeName varchar(255) collate nocase, OrderNo int,
  showtype varchar(10) collate nocase, isshowinzx varchar(10) collate nocase, isshowinth varchar(10) collate nocase,
  status varchar(10) collate nocase
);
create table InfoPoint (
  questid varchar(50) collate nocase, infopoint varchar(50) collate nocase
);
create table Exam (
  ID varchar(50) collate nocase, Name varchar(255) collate nocase, CreateTime datetime,
  ColumnID varchar(50) collate nocase, OrderNo int, Creator varchar(50) collate nocase,
  ExamType varchar(50) collate nocase, ExamExplain text collate nocase
);
create table Examination (
  ID varchar(50) collate nocase, ExamType varchar(50) collate nocase, OrderNo int, ExamExplain text collate nocase
);
create table ExamSub (
  id varchar(50) collate nocase, ExamID varchar(50) collate nocase, QuestID varchar(50) collate nocase,
  SubPid varchar(50) collate nocase, QuestType varchar(50) collate nocase, OrderNo int, Point int
);
-- 做题记录；WrongExam 的列序是 QuesDal 的 union 所依赖的
create table DoExam (
  id varchar(50) collate nocase, ExamID varchar(50) collate nocase, QuestID varchar(50) collate nocase,
  DoResult text collate nocase, LastAccuracy int, RealPoint int, IsUpload varchar(10) collate nocase
);
create table DoExamTime (
  id varchar(50) collate nocase, ExamID varchar(50) collate nocase, BeginTime datetime, EndTime datetime, Point int
);
create table WrongExam (
  QuestID varchar(50) collate nocase, PID varchar(50) collate nocase, QuestType varchar(10) collate nocase,
  CreateTime datetime, ColumnID varchar(50) collate nocase, Remark text collate nocase, Status varchar(10) collate nocase
);
create table SelectedQuest (
  QuestID varchar(50) collate nocase, CreateTime datetime, ColumnID varchar(50) collate nocase
);

-- 默写（008）
create table chineseword (
  id varchar(50) collate nocase, word varchar(255) collate nocase, showtype varchar(10) collate nocase,
  content text collate nocase, answer text collate nocase
);
create table CWordRecord (
  WID varchar(50) collate nocase, ColumnID varchar(50) collate nocase, LearnNum int, RemNum int, RightNum int,
  ExNum int, RightMax int, uptime datetime, sttime datetime
);
create table ChineseWordResult (
  Id varchar(50) collate nocase, Columnid varchar(50) collate nocase, Wordid varchar(50) collate nocase,
  Content text collate nocase, Showtype varchar(10) collate nocase, Answer text collate nocase,
  Word varchar(255) collate nocase, isright bit, Createtime datetime
);
