delete from InstalledSubject where SubjectCode='yw' and BookEditCode='sj';
insert into InstalledSubject(SubjectCode,SubjectName,BookEditCode,BookEditName,[section],SectionName,createtime,[version],RunAtHD) values ('yw', '语文', 'sj', '苏教版', 'gz', '高中', now, '1', 1);
