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
-- 003 PeldaRix（issue 16）：互动课堂的栏目界面由栏目的 restype 决定（ViewLesson）：1 讲练，2 章节测试，3 题目索引，4 跟读，
-- 5 句词互译，其余为网页栏目。第六单元：题海 yw01rj0601（试卷 e22）和知识点训练 yw01rj0602（"9"，题库为 ID 末位减一的课程）
update [catalog] set restype='1' where id='yw01rj020101';
update [catalog] set restype='2' where id='yw01rj020102';
update [catalog] set restype='3' where id='yw01rj020103';
update [catalog] set restype='5' where id='yw01rj030201';
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01rj06', '第六单元', '', '', 'yw01rj', 6, ''),
  ('yw01rj0601', '题海遨游', '4', '', 'yw01rj06', 1, ''),
  ('yw01rj0602', '知识点训练', '9', '', 'yw01rj06', 2, '');
insert into cata_res(cataid,resid,orderno) values ('yw01rj0601', 'e22', 1);
