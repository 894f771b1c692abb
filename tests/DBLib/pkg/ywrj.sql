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
-- 005 课程列表（issue 15）：视频课 yw01rj0401（类型 v，说明为课程服务中的学科代码），两段视频由 TestPackage 生成
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01rj04', '第四单元', '', '', 'yw01rj', 4, ''),
  ('yw01rj0401', '高考冲刺', 'v', '', 'yw01rj04', 1, 'ywgk');
insert into cata_res(cataid,resid,orderno) values ('yw01rj0401', 'r401', 1), ('yw01rj0401', 'r402', 2);
insert into res_file(resid,filename) values ('r401', '01@导入.mp4'), ('r402', '02@例题.mp4');
