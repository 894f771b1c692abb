insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values ('yw01sj02', '第二专题', '', '', 'yw01sj', 2, '');
