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
