update LessonVersion set Version='2' where LessonCode='yw01rj0501';
