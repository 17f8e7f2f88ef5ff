-- The shipped database at version 2.3: the tables as DB.UpdateDB defines them, in their final form, and the
-- tables DB reads. The database stand-in creates Database/My_Software.mdf from this script when it is missing.
Create table Contacts(Category varchar(50),SubCategory varchar(50),RCity varchar(50),RState varchar(50),House NVARCHAR(20),Teacher NVARCHAR(100),std_update NVARCHAR(1));
Create table Templates(TempID INT IDENTITY PRIMARY KEY,Title varchar(100),[Type] varchar(20));
Create table Trans(InvoiceNo INTEGER,Types varchar(20));
Create table Staff(staff_id INT IDENTITY PRIMARY KEY,staff_code INTEGER,staff_type varchar(20),designation varchar(50),department varchar(50),qulification varchar(50),
name varchar(100),father varchar(50),relation varchar(50),blood varchar(5),mobile varchar(15),alt_mobile varchar(15),dob date,address  varchar(200),
city  varchar(50),pincode varchar(10),state  varchar(50),country  varchar(50),comments varchar(200),photo image,staff_update  varchar(1),
subject VARCHAR(20),gender VARCHAR(20),shift VARCHAR(20),mon VARCHAR(10),tue VARCHAR(10),wed VARCHAR(10),thu VARCHAR(10),fri VARCHAR(10),sat VARCHAR(10),sun VARCHAR(10));
Create table Device(device_id  INT IDENTITY  PRIMARY KEY,device_no varchar(20),port varchar(20),ip_address varchar(50),status varchar(10),device_type VARCHAR(10));
Create table Shift(shift_id  INT IDENTITY  PRIMARY KEY,shift_name varchar(20),mon varchar(10),Tue varchar(10),Wed varchar(10),Thu varchar(10),Fri varchar(10),Sat varchar(10),Sun varchar(10));
Create table attendance(att_id  INT IDENTITY  PRIMARY KEY,staff_id INTEGER,staff_code INTEGER,dates datetime,staff_time varchar(10),
in_time varchar(10),out_time varchar(10),total_time varchar(10),status varchar(10),condition varchar(20),inout varchar(1),sms varchar(1));
Create table attendance_log(att_log_id  INT IDENTITY  PRIMARY KEY,device_no INTEGER,staff_code varchar(10),dates DateTime,inout_mode INTEGER,work_mode INTEGER,verify INTEGER,att_status varchar(1));
Create table software_setting(setting_id  INT IDENTITY  PRIMARY KEY,late_minute INTEGER,absent_minute INTEGER,before_minute INTEGER,read_new_log varchar(5),msg_send varchar(5),extra_time varchar(5),
backup_path VARCHAR(100),version VARCHAR(10) Default '2.3');
insert into software_setting(late_minute,absent_minute,before_minute,read_new_log,msg_send,extra_time) values(5,30,5,'Yes','Yes','Yes');
