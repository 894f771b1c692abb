-- 系统库 sys/sys.mdb（SQLite文件，经OleDb替代件访问）
create table InstalledSubject (
  SubjectCode varchar(50),
  SubjectName varchar(50),
  BookEditCode varchar(50),
  BookEditName varchar(50),
  [section] varchar(50),
  SectionName varchar(50),
  createtime datetime,
  [version] varchar(50),
  RunAtHD int
);
