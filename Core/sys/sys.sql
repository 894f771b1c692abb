-- 系统库 sys/sys.mdb（SQLite文件，经OleDb替代件访问）。文本列不分大小写，和Jet一样。
-- 已安装的学科版本（006 安装程序写入；版本代码为空的是综合盘）
create table InstalledSubject (
  SubjectCode varchar(50) collate nocase,
  SubjectName varchar(50) collate nocase,
  BookEditCode varchar(50) collate nocase,
  BookEditName varchar(50) collate nocase,
  [section] varchar(50) collate nocase,
  SectionName varchar(50) collate nocase,
  createtime datetime,
  [version] varchar(50) collate nocase,
  RunAtHD int
);
-- DataBaseUtil.GetMaxIDString 的计数，每个名称一行
create table MaxID (
  IDName varchar(50) collate nocase primary key,
  MaxValue int
);
-- 题型的答题方式（011 QuesDal.GetQuestTypeList）
create table QuestTypeShow (
  SubTypeName varchar(50) collate nocase,
  ShowType int
);
-- 各学科最近的学习位置（003 LearnInfoDal，DBLib.Model.LearnInfoModel）
create table LearnInfo (
  SubjectCode varchar(50) collate nocase,
  CatalogID varchar(50) collate nocase,
  Position varchar(255) collate nocase,
  LearnTime datetime,
  TimesLong int
);
-- 跟读录音（002 FormFollowReadDB）：content 为资源ID，recname 为 Recorder 文件夹下的文件，length 为秒数
create table RecInfo (
  id varchar(50) collate nocase,
  catalogid varchar(50) collate nocase,
  content varchar(50) collate nocase,
  recname varchar(255) collate nocase,
  length int,
  createtime datetime,
  stuscore varchar(50) collate nocase
);
-- 书库（003 UCLibBookVersionItem）
create table LibBook (
  id varchar(50) collate nocase,
  Name varchar(255) collate nocase,
  Descript text collate nocase,
  IsEnjoy varchar(1) collate nocase
);
-- 教师端录入的试题和试卷（011 QuesTeachDal 经 GetConnectSys；有 LLTest.exe 时 QuesDal.InsertExam 也写这里），
-- 列同学科版本库
create table Question (
  ID varchar(50) collate nocase, PID varchar(50) collate nocase, Resource varchar(255) collate nocase,
  Difficulty varchar(50) collate nocase, DoTime int, SubType varchar(50) collate nocase, Sort varchar(50) collate nocase,
  PlumplyJudge varchar(50) collate nocase, BlankCount int, SubOwner varchar(50) collate nocase,
  Notice text collate nocase, OtherInfo text collate nocase, SubjectName varchar(50) collate nocase,
  RefID varchar(50) collate nocase, ShowType varchar(50) collate nocase, [Section] varchar(50) collate nocase,
  TotalCount int, pase1 varchar(255) collate nocase, OrderNo int, WrongTimes int, TotalTimes int,
  isChoosed varchar(50) collate nocase, RandomNum int, IsImport varchar(50) collate nocase
);
create table Exam (
  ID varchar(50) collate nocase, Name varchar(255) collate nocase, CreateTime datetime,
  ColumnID varchar(50) collate nocase, OrderNo int, Creator varchar(50) collate nocase,
  ExamType varchar(50) collate nocase, ExamExplain text collate nocase
);
create table ExamSub (
  id varchar(50) collate nocase, ExamID varchar(50) collate nocase, QuestID varchar(50) collate nocase,
  SubPid varchar(50) collate nocase, QuestType varchar(50) collate nocase, OrderNo int, Point int
);
-- 题型的答题方式（011 QuesAnswer、FormJLBase）：1 单选，2 多选，3 判断（对/错），4 填空，5 问答，6 写作
insert into QuestTypeShow(SubTypeName,ShowType) values ('单选题', 1), ('多选题', 2), ('判断题', 3), ('填空题', 4),
  ('问答题', 5), ('写作', 6), ('书面表达', 6);
-- 单独下载的课程和书的数据版本（003 LessonVersionDal；由课程包中的 sys.sql 写入），没有行时为所在学科版本的 version
create table LessonVersion (
  LessonCode varchar(50) collate nocase,
  Version varchar(50) collate nocase
);
