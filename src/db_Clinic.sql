-- The program's database (SQLite text); the build makes db_Clinic.mdb from it beside Clinic.exe.
create table zxc(kew text primary key, qwe text);
create table admin(id integer primary key autoincrement, name text, password text);
insert into admin(name, password) values('admin', 'admin');
create table address(id integer primary key autoincrement, name text unique);
create table suffer_relation(id integer primary key autoincrement, name text unique);
create table housemaster(id integer primary key autoincrement, name text, address text, balance double default 0);
create table suffer(id integer primary key autoincrement, name text, housemaster_id integer, relation text);
create table medicine(id integer primary key autoincrement, name text unique, factor text, standard text, unit text, price double);
create table balance_temporary(medicine_id integer primary key, amount double, medicine_price double);
create table balance(id integer primary key autoincrement, housemaster_id integer, suffer_id integer, money double, time datetime, diognose text);
create table balance_particular(id integer primary key autoincrement, balance_id integer, housemaster_id integer, suffer_id integer, medicine_unit text, medicine_name text, amount double, medicine_price double, time datetime);
create table Encash(id integer primary key autoincrement, housemaster_id integer, time datetime, paid double, owe double);
