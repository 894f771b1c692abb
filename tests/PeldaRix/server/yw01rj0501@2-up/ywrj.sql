insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values ('yw01rj050102', '练习', '', '', 'yw01rj0501', 2, '');
