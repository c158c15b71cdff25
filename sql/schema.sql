-- The DegreePlanner database: every table and column that the forms' SQL names (T-SQL, SQL Server).
create table lodge (lodgeno smallint not null primary key, name varchar(64) not null, district varchar(32) not null)
go
create table member (memberid int identity(1,1) not null primary key, name varchar(32) not null, lastname varchar(32) not null, username varchar(32) not null, password varchar(128) not null, city varchar(32) not null default '', phone varchar(10) not null default '', cell varchar(10) not null default '', email varchar(128) not null default '', status varchar(16) not null default 'ACTIVE', rank varchar(16) not null default 'Bro.', motherlodgeonly bit not null default 0)
go
create table memberlodge (memberid int not null, lodgeno smallint not null)
go
create table degree (degreeno smallint not null primary key, name varchar(32) not null)
go
create table officer (officerid int not null primary key, degreeno smallint not null, name varchar(64) not null, officerorder smallint not null)
go
create table work (workid int not null primary key, degreeno smallint not null, name varchar(64) not null, pages varchar(16) not null default '', workorder smallint not null)
go
create table memberofficer (record int identity(1,1) not null primary key, memberid int not null, officerid int not null)
go
create table memberwork (record int identity(1,1) not null primary key, memberid int not null, workid int not null)
go
create table degreeteam (degreeteamid int identity(1,1) not null primary key, name varchar(128) not null, memberid int not null)
go
create table degreeteamadmin (record int identity(1,1) not null primary key, degreeteamid int not null, memberid int not null)
go
create table degreeteammember (record int identity(1,1) not null primary key, degreeteamid int not null, memberid int not null)
go
create table degreeplan (degreeplanid int identity(1,1) not null primary key, lodgeno smallint not null, degreeno smallint not null, thedate datetime not null, candidate varchar(64) not null default '', degreeteamid int null references degreeteam(degreeteamid) on delete set null)
go
create table degreeplanofficer (record int identity(1,1) not null primary key, degreeplanid int not null, officerid int not null, memberid int null, backupmemberid int null)
go
create table degreeplanwork (record int identity(1,1) not null primary key, degreeplanid int not null, workid int not null, memberid int null, backupmemberid int null)
go
create table updatefile (record int identity(1,1) not null primary key, filename varchar(128) not null, version int not null default 0, filesize int not null default 0, filedata varbinary(max) null)
go
