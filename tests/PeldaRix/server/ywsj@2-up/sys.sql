update InstalledSubject set [version]='2' where SubjectCode='yw' and BookEditCode='sj';
