-- 综合盘（语文，库键 yw）：学科的四个板块，板块 01 下是各版本（在版本库里）；板块 02 下一个文件夹
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01', '吃透教材', '', '', 'yw', 1, ''),
  ('yw02', '完善体系', '', '', 'yw', 2, ''),
  ('yw03', '精讲多练', '', '', 'yw', 3, ''),
  ('yw04', '高考冲刺', '', '', 'yw', 4, ''),
  ('yw0201', '现代文阅读', '', '', 'yw02', 1, '');
