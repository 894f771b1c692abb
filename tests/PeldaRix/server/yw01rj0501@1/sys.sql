delete from LessonVersion where LessonCode='yw01rj0501';
insert into LessonVersion(LessonCode,Version) values ('yw01rj0501', '1');
