delete from LessonVersion where LessonCode='yw01rj050302';
insert into LessonVersion(LessonCode,Version) values ('yw01rj050302', '1');
