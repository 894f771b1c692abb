delete from [catalog] where [id] like 'yw01rj0501%' and [id]<>'yw01rj0501';
delete from cata_res where cataid like 'yw01rj0501%';
delete from res_file where resid='r501';
insert into [catalog](id,catalogname,iscolumn,restype,refid,orderno,descript) values ('yw01rj050101', '课文', '', '', 'yw01rj0501', 1, '');
insert into cata_res(cataid,resid,orderno) values ('yw01rj050101', 'r501', 1);
insert into res_file(resid,filename) values ('r501', 'hetang.txt');
