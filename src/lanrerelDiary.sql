create table diarySetUp (diaryPassword text);
insert into diarySetUp (diaryPassword) values (' ');
create table diaryContents (diaryYear integer, diaryMonth integer, diaryDay integer, diaryText text);
