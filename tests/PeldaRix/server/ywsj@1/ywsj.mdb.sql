insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values
  ('yw01sj', '苏教版必修一', '', '', 'yw01', 2, ''),
  ('yw01sj01', '第一专题', '', '', 'yw01sj', 1, ''),
  ('yw01sj0101', '劝学', '1', '', 'yw01sj01', 1, ''),
  ('yw01sj010101', '课文', '', '', 'yw01sj0101', 1, '');
insert into cata_res(cataid,resid,orderno) values ('yw01sj010101', 'r551', 1);
insert into res_file(resid,filename) values ('r551', 'quanxue.txt');
