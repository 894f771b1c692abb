-- 测试学科盘（语文人教版，库键 ywrj）的数据，建在 Core/sys/subject.sql 的表上
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01rj', '人教版必修一', '', '', 'yw01', 1, ''),
  ('yw01rj01', '第一单元', '', '', 'yw01rj', 1, ''),
  ('yw01rj0101', '沁园春·长沙', '1', '', 'yw01rj01', 1, ''),
  ('yw01rj010101', '课文', '', '4', 'yw01rj0101', 1, 'bok:r001'),
  ('yw01rj010102', '跟读', '', '4', 'yw01rj0101', 2, ''),
  ('yw01rj0102', '单元练习', '4', '', 'yw01rj01', 2, ''),
  ('yw01rj0103', '名篇跟读', '7', '4', 'yw01rj01', 3, ''),
  ('yw01rj010301', '诗歌', '', '', 'yw01rj0103', 1, ''),
  ('yw01rj010302', '散文', '', '', 'yw01rj0103', 2, '');
insert into cata_res(cataid,resid,orderno) values ('yw01rj010101', 'r001', 1), ('yw01rj010102', 'r002', 1),
  ('yw01rj010301', 'r101', 1), ('yw01rj010301', 'r102', 2), ('yw01rj010302', 'r103', 1);
-- 跟读文章：标记文本 .txt 和原音 .wav（原音由 TestPackage 生成）
insert into res_file(resid,filename) values ('r001', 'kewen.txt'), ('r001', 'r001.bok.txt'),
  ('r002', 'r002.txt'), ('r002', 'r002.wav'), ('r101', 'r101.txt'), ('r101', 'r101.wav');
insert into resName(resid,resName) values ('r001', '沁园春·长沙'), ('r002', '沁园春·长沙（跟读）'),
  ('r101', '静夜思'), ('r102', '春晓'), ('r103', '荷塘月色');
insert into Exam(ID,Name,CreateTime,ColumnID,OrderNo,Creator,ExamType,ExamExplain) values
  ('e01', '', '2024-03-01 08:00:00', 'yw01rj0102', 1, '', '1', ''),
  ('e02', '', '2024-03-02 08:00:00', 'yw01rj0102', 2, '', '1', ''),
  ('e03', '', '2024-03-03 08:00:00', 'yw01rj0102', 3, '', '1', ''),
  ('e04', '', '2024-03-04 08:00:00', 'yw01rj0102', 4, '', '1', ''),
  ('e05', '', '2024-03-05 08:00:00', 'yw01rj0102', 5, '', '1', '');
insert into DoExamTime(id,ExamID,BeginTime,EndTime,Point) values
  ('t1', 'e02', '2024-03-06 09:00:00', '2024-03-06 09:20:00', 60),
  ('t2', 'e03', '2024-03-06 10:00:00', '2024-03-06 10:20:00', 70),
  ('t3', 'e03', '2024-03-07 10:00:00', '2024-03-07 10:20:00', 90),
  ('t4', 'e05', '2024-03-07 11:00:00', '2024-03-07 11:20:00', 80);
-- 011 题库（issue 11）：第二单元的讲练栏目（三个专题，第三个没有试卷）、章节测试栏目（r201.bok.txt）、单元试卷栏目；
-- 试题 qyw2001 单选、qyw2002 多选、qyw2003 判断、qyw2004 问答，内容在课程包 yw01rj0201 的 <试题ID>/ 下
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01rj02', '第二单元', '', '', 'yw01rj', 2, ''),
  ('yw01rj0201', '讲练与测试', '1', '', 'yw01rj02', 1, ''),
  ('yw01rj020101', '专题讲练', '', '', 'yw01rj0201', 1, ''),
  ('yw01rj02010101', '字音字形', '', '', 'yw01rj020101', 1, '注意形近字和多音字的辨析。'),
  ('yw01rj02010102', '诗句理解', '', '', 'yw01rj020101', 2, ''),
  ('yw01rj02010103', '修辞手法', '', '', 'yw01rj020101', 3, ''),
  ('yw01rj020102', '章节测试', '', '', 'yw01rj0201', 2, ''),
  ('yw01rj020103', '单元试卷', '', '', 'yw01rj0201', 3, '');
insert into cata_res(cataid,resid,orderno) values ('yw01rj02010101', 'e20', 1), ('yw01rj02010102', 'e21', 1),
  ('yw01rj020102', 'r201', 1), ('yw01rj020103', 'e22', 1);
insert into res_file(resid,filename) values ('r201', 'r201.bok.txt');
insert into resName(resid,resName) values ('r201', '第二单元测试');
insert into Question(ID,PID,Resource,Difficulty,DoTime,SubType,Sort,PlumplyJudge,BlankCount,SubOwner,Notice,OtherInfo,
  SubjectName,RefID,ShowType,[Section],TotalCount,pase1,OrderNo,WrongTimes,TotalTimes,isChoosed,RandomNum,IsImport) values
  ('qyw2001', '', '', '容易', 60, '单选题', '基础题', '是', 4, '0', '', '', '语文', '', '1', '', 0, '', 1, 0, 0, '0', 11, ''),
  ('qyw2002', '', '', '容易', 60, '多选题', '基础题', '是', 4, '0', '', '', '语文', '', '1', '', 0, '', 2, 0, 0, '0', 12, ''),
  ('qyw2003', '', '', '容易', 30, '判断题', '基础题', '是', 2, '0', '', '', '语文', '', '1', '', 0, '', 3, 0, 0, '0', 13, ''),
  ('qyw2004', '', '', '中等', 120, '问答题', '基础题', '否', 1, '0', '', '', '语文', '', '1', '', 0, '', 4, 0, 0, '0', 14, '');
insert into Exam(ID,Name,CreateTime,ColumnID,OrderNo,Creator,ExamType,ExamExplain) values
  ('e20', '字音字形', '2024-04-01 08:00:00', 'yw01rj02010101', 1, '', '3', ''),
  ('e21', '诗句理解', '2024-04-01 08:00:00', 'yw01rj02010102', 1, '', '3', ''),
  ('e22', '第二单元试卷', '2024-04-02 08:00:00', 'yw01rj020103', 1, '', '1', '');
insert into ExamSub(id,ExamID,QuestID,SubPid,QuestType,OrderNo,Point) values
  ('s2001', 'e20', 'qyw2001', '', '0', 1, 10), ('s2002', 'e20', 'qyw2002', '', '0', 2, 10), ('s2003', 'e20', 'qyw2003', '', '0', 3, 10),
  ('s2004', 'e21', 'qyw2004', '', '0', 1, 20),
  ('s2005', 'e22', 'qyw2001', '', '0', 1, 10), ('s2006', 'e22', 'qyw2002', '', '0', 2, 10), ('s2007', 'e22', 'qyw2003', '', '0', 3, 10),
  ('s2008', 'e22', 'qyw2004', '', '0', 4, 20);
insert into QExt(qid,hasparse) values ('qyw2001', 1), ('qyw2002', 1), ('qyw2003', 1), ('qyw2004', 1);
insert into InfoTree(ID,PID,TreeName,OrderNo,showtype,isshowinzx,isshowinth,status) values
  ('yw2001', '', '语文基础', 1, '1', '1', '1', '0'),
  ('yw200101', 'yw2001', '字音字形', 1, '1', '1', '1', '0'),
  ('yw200102', 'yw2001', '诗句理解', 2, '1', '1', '1', '0');
insert into InfoPoint(questid,infopoint) values ('qyw2001', 'yw200101'), ('qyw2002', 'yw200101'), ('qyw2003', 'yw200102'),
  ('qyw2004', 'yw200102');
-- 003 PeldaRix（issue 13、16）：第五单元。荷塘月色（yw01rj0501）的课程包不在学科盘里，从版本服务替身下载；
-- 词语积累（"2"）、书库（"5"，书在系统库 LibBook）、地图（"8" 图片由测试生成，"a" PDF）、网页栏目
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01rj05', '第五单元', '', '', 'yw01rj', 5, ''),
  ('yw01rj0501', '荷塘月色', '1', '', 'yw01rj05', 1, ''),
  ('yw01rj0502', '词语积累', '2', '', 'yw01rj05', 2, ''),
  ('yw01rj0503', '课外书库', '5', '', 'yw01rj05', 3, ''),
  ('yw01rj0504', '中国地形图', '8', '', 'yw01rj05', 4, ''),
  ('yw01rj0505', '中国地形图（PDF）', 'a', '', 'yw01rj05', 5, ''),
  ('yw01rj0506', '荷塘月色（网页）', '1', '', 'yw01rj05', 6, ''),
  ('yw01rj050601', '课文网页', '', '', 'yw01rj0506', 1, '');
insert into cata_res(cataid,resid,orderno) values ('yw01rj0502', 'r502', 1), ('yw01rj0504', 'r504', 1), ('yw01rj0505', 'r505', 1),
  ('yw01rj050601', 'r506', 1), ('yw01rj050601', 'r507', 2);
insert into res_file(resid,filename) values ('r502', 'words.txt'), ('r504', 'map.png'), ('r505', 'map.pdf'),
  ('r506', 'index.html'), ('r506', 'a.html'), ('r507', 'page.html');
-- 005 课程列表（issue 15）：视频课 yw01rj0401（类型 v，说明为课程服务中的学科代码），两段视频由 TestPackage 生成
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01rj04', '第四单元', '', '', 'yw01rj', 4, ''),
  ('yw01rj0401', '高考冲刺', 'v', '', 'yw01rj04', 1, 'ywgk');
insert into cata_res(cataid,resid,orderno) values ('yw01rj0401', 'r401', 1), ('yw01rj0401', 'r402', 2);
insert into res_file(resid,filename) values ('r401', '01@导入.mp4'), ('r402', '02@例题.mp4');
-- 第三单元（#14）：默写课程 yw01rj0301（类型 0）的两组词语；互动课程 yw01rj0302 的句词互译栏目
-- （r310 的图片和读音由 TestPackage 生成）
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01rj03', '第三单元', '', '', 'yw01rj', 3, ''),
  ('yw01rj0301', '默写', '0', '', 'yw01rj03', 1, ''),
  ('yw01rj030101', '易错字音', '', '', 'yw01rj0301', 1, ''),
  ('yw01rj030102', '古诗默写', '', '', 'yw01rj0301', 2, ''),
  ('yw01rj0302', '论语十则', '1', '', 'yw01rj03', 2, ''),
  ('yw01rj030201', '句词互译', '', '', 'yw01rj0302', 1, '');
insert into cata_res(cataid,resid,orderno) values ('yw01rj030101', 'r301', 1), ('yw01rj030102', 'r302', 1),
  ('yw01rj030201', 'r310', 1);
insert into res_refer(resid,refid) values ('r301', 'w301'), ('r301', 'w302'), ('r302', 'w303');
insert into chineseword(id,word,showtype,content,answer) values
  ('w301', '静夜思', 's', '床前明月光，疑是地上霜。举头望明月，低头思故乡。', ''),
  ('w302', '狼藉', 'y', '肴核既尽，杯盘狼藉。', 'láng jí@láng jiè'),
  ('w303', '春晓', 's', '春眠不觉晓，处处闻啼鸟。', '');
insert into res_file(resid,filename) values ('r310', 'r310jchg.txt'), ('r310', 'p1.png'), ('r310', 'p2.png'),
  ('r310', 's1.wav');
-- 011 题库（issue 12）：题海课程 yw01rj0202（类型4，试卷 e23 与 20 份空练习，分页用）和它后面的知识点训练课程 yw01rj0203（类型9）；
-- 第一课的自我检测栏目（e24，类型3，含组合题 qyw2012）与易错辨析栏目（e25，类型5，RTF 试题 qyw2010、qyw2011）。知识点训练读版本题库
-- （第一个类型4的课程 yw01rj0102）包中的试题，所以 qyw2005–qyw2007 的文件在 ld/yw01rj0102 里也有一份
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01rj0202', '题海遨游', '4', '', 'yw01rj02', 2, ''),
  ('yw01rj0203', '知识点训练', '9', '', 'yw01rj02', 3, ''),
  ('yw01rj020104', '自我检测', '', '', 'yw01rj0201', 4, ''),
  ('yw01rj020105', '易错辨析', '', '', 'yw01rj0201', 5, '');
insert into cata_res(cataid,resid,orderno) values ('yw01rj0202', 'e23', 1), ('yw01rj020104', 'e24', 1), ('yw01rj020105', 'e25', 1);
insert into Question(ID,PID,Resource,Difficulty,DoTime,SubType,Sort,PlumplyJudge,BlankCount,SubOwner,Notice,OtherInfo,
  SubjectName,RefID,ShowType,[Section],TotalCount,pase1,OrderNo,WrongTimes,TotalTimes,isChoosed,RandomNum,IsImport) values
  ('qyw2005', '', '', '容易', 60, '单选题', '基础题', '是', 4, '0', '', '', '语文', '', '1', '', 0, '', 1, 0, 0, '0', 21, ''),
  ('qyw2006', '', '', '中等', 60, '多选题', '基础题', '是', 4, '0', '', '', '语文', '', '1', '', 0, '', 2, 0, 0, '0', 22, ''),
  ('qyw2007', '', '', '容易', 30, '判断题', '基础题', '是', 2, '0', '', '', '语文', '', '1', '', 0, '', 3, 0, 0, '0', 23, ''),
  ('qyw2008', '', '', '中等', 120, '问答题', '基础题', '否', 1, '0', '', '', '语文', '', '1', '', 0, '', 4, 0, 0, '0', 24, ''),
  ('qyw2009', '', '', '容易', 60, '单选题', '基础题', '是', 4, '0', '', '', '语文', '', '3', '', 0, '', 5, 0, 0, '0', 25, ''),
  ('qyw2010', '', '', '容易', 60, '判断题', '易错题', '是', 2, '0', '', '', '语文', '', '2', '', 0, '望文生义', 1, 0, 0, '0', 26, ''),
  ('qyw2011', '', '', '中等', 60, '问答题', '易错题', '否', 1, '0', '', '', '语文', '', '2', '', 0, '', 2, 0, 0, '0', 27, ''),
  ('qyw2012', '', '', '中等', 120, '阅读理解', '基础题', '否', 0, '1', '', '', '语文', '', '1', '', 0, '', 5, 0, 0, '0', 28, ''),
  ('qyw2013', 'qyw2012', '', '容易', 60, '单选题', '基础题', '是', 4, '0', '', '', '语文', '', '1', '', 0, '', 1, 0, 0, '0', 29, ''),
  ('qyw2014', 'qyw2012', '', '容易', 30, '判断题', '基础题', '是', 2, '0', '', '', '语文', '', '1', '', 0, '', 2, 0, 0, '0', 30, '');
insert into Exam(ID,Name,CreateTime,ColumnID,OrderNo,Creator,ExamType,ExamExplain) values
  ('e23', '师说练习', '2024-05-02 08:00:00', 'yw01rj0202', 21, '', '1', ''),
  ('e24', '自我检测', '2024-05-02 08:00:00', 'yw01rj020104', 1, '', '3', ''),
  ('e25', '易错辨析', '2024-05-02 08:00:00', 'yw01rj020105', 1, '', '5', ''),
  ('e201', '练习1', '2024-05-01 08:01:00', 'yw01rj0202', 2, '', '1', ''),
  ('e202', '练习2', '2024-05-01 08:02:00', 'yw01rj0202', 3, '', '1', ''),
  ('e203', '练习3', '2024-05-01 08:03:00', 'yw01rj0202', 4, '', '1', ''),
  ('e204', '练习4', '2024-05-01 08:04:00', 'yw01rj0202', 5, '', '1', ''),
  ('e205', '练习5', '2024-05-01 08:05:00', 'yw01rj0202', 6, '', '1', ''),
  ('e206', '练习6', '2024-05-01 08:06:00', 'yw01rj0202', 7, '', '1', ''),
  ('e207', '练习7', '2024-05-01 08:07:00', 'yw01rj0202', 8, '', '1', ''),
  ('e208', '练习8', '2024-05-01 08:08:00', 'yw01rj0202', 9, '', '1', ''),
  ('e209', '练习9', '2024-05-01 08:09:00', 'yw01rj0202', 10, '', '1', ''),
  ('e210', '练习10', '2024-05-01 08:10:00', 'yw01rj0202', 11, '', '1', ''),
  ('e211', '练习11', '2024-05-01 08:11:00', 'yw01rj0202', 12, '', '1', ''),
  ('e212', '练习12', '2024-05-01 08:12:00', 'yw01rj0202', 13, '', '1', ''),
  ('e213', '练习13', '2024-05-01 08:13:00', 'yw01rj0202', 14, '', '1', ''),
  ('e214', '练习14', '2024-05-01 08:14:00', 'yw01rj0202', 15, '', '1', ''),
  ('e215', '练习15', '2024-05-01 08:15:00', 'yw01rj0202', 16, '', '1', ''),
  ('e216', '练习16', '2024-05-01 08:16:00', 'yw01rj0202', 17, '', '1', ''),
  ('e217', '练习17', '2024-05-01 08:17:00', 'yw01rj0202', 18, '', '1', ''),
  ('e218', '练习18', '2024-05-01 08:18:00', 'yw01rj0202', 19, '', '1', ''),
  ('e219', '练习19', '2024-05-01 08:19:00', 'yw01rj0202', 20, '', '1', ''),
  ('e220', '练习20', '2024-05-01 08:20:00', 'yw01rj0202', 21, '', '1', '');
insert into ExamSub(id,ExamID,QuestID,SubPid,QuestType,OrderNo,Point) values
  ('s2009', 'e23', 'qyw2005', '', '0', 1, 10), ('s2010', 'e23', 'qyw2006', '', '0', 2, 10), ('s2011', 'e23', 'qyw2007', '', '0', 3, 10),
  ('s2012', 'e23', 'qyw2008', '', '0', 4, 20), ('s2013', 'e23', 'qyw2009', '', '0', 5, 10),
  ('s2014', 'e24', 'qyw2001', '', '0', 1, 10), ('s2015', 'e24', 'qyw2002', '', '0', 2, 10), ('s2016', 'e24', 'qyw2003', '', '0', 3, 10),
  ('s2017', 'e24', 'qyw2004', '', '0', 4, 20), ('s2018', 'e25', 'qyw2010', '', '0', 1, 10), ('s2019', 'e25', 'qyw2011', '', '0', 2, 10),
  ('s2020', 'e24', 'qyw2012', '', '0', 5, 10);
insert into InfoTree(ID,PID,TreeName,OrderNo,showtype,isshowinzx,isshowinth,status) values
  ('yw2002', '', '文言文阅读', 2, '1', '1', '1', '0'),
  ('yw200201', 'yw2002', '实词虚词', 1, '1', '1', '1', '0');
insert into InfoPoint(questid,infopoint) values ('qyw2005', 'yw200101'), ('qyw2006', 'yw200201'), ('qyw2007', 'yw200201');
-- 003 PeldaRix（issue 16）：互动课堂的栏目界面由栏目的 restype 决定（ViewLesson）：1 讲练，2 章节测试，3 题目索引，4 跟读，
-- 5 句词互译，其余为网页栏目
update [catalog] set restype='1' where id='yw01rj020101';
update [catalog] set restype='2' where id='yw01rj020102';
update [catalog] set restype='3' where id in ('yw01rj020103', 'yw01rj020104', 'yw01rj020105');
update [catalog] set restype='5' where id='yw01rj030201';
