create table lanrerelSetupTable (photoMemo text);
insert into lanrerelSetupTable (photoMemo) values ('');
