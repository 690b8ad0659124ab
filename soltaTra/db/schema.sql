-- The site's database: every table and column the pages use. Valid for SQL Server and for the
-- SQLite behind the replacement in stubs/SqlServer. No rows: the install page creates the company
-- row (formid 1).

create table company (
	formid int primary key,
	CCName nvarchar(100), CEName nvarchar(100), CSName nvarchar(50), CBuss nvarchar(50), CMode nvarchar(50),
	area nvarchar(50), windowSN nvarchar(200), regDate datetime, license nvarchar(200),
	CPhone nvarchar(50), CFax nvarchar(50), CCContact nvarchar(50), CEContact nvarchar(50), CEmail nvarchar(100),
	CWebSite nvarchar(100), CCAddress nvarchar(200), CEAddress nvarchar(200), CZip nvarchar(20), CCInfo nvarchar(4000),
	Province nvarchar(50), City nvarchar(50),
	CCode nvarchar(50), CPeopleCount nvarchar(50), COwner nvarchar(50), CBank nvarchar(100), CBank_Name nvarchar(100),
	CBank_Code nvarchar(50), CSW nvarchar(50), CHG nvarchar(50), CCK nvarchar(50), CP_Code nvarchar(50),
	EIDCode nvarchar(50), FormaRegCode nvarchar(50), OtherInfo nvarchar(4000)
);

create table Employee (
	formid int primary key, employeeID nvarchar(50), pwd nvarchar(50), employeeName nvarchar(50),
	deptID nvarchar(50), areaID nvarchar(50), status nvarchar(10)
);

create table dept (formid int primary key, deptID nvarchar(50), deptName nvarchar(50));

create table area (formid int primary key, areaID nvarchar(50), areaName nvarchar(50), belongTo nvarchar(10));

create table loginRecords (FormID int primary key, uName nvarchar(50), loginData datetime);

create table admin (admin nvarchar(50), pwd nvarchar(50));

create table parentMenu (formid int primary key, parentMenuName nvarchar(50), parentMenuUrl nvarchar(200));
create table childMenu (formid int primary key, parentMenuID int, childMenuName nvarchar(50), menuUrl nvarchar(200));
create table u_parentMenu (formid int primary key, parentMenuName nvarchar(50), parentMenuUrl nvarchar(200));
create table u_childMenu (formid int primary key, parentMenuID int, childMenuName nvarchar(50), menuUrl nvarchar(200));

create table rule_User (userID nvarchar(50), DepartID nvarchar(50), PartID nvarchar(50));
create table rule_ParentModule (DepartID nvarchar(50), ParentModuleID nvarchar(50));
create table rule_childModule (DepartID nvarchar(50), ChildModuleID nvarchar(50));

create table oa_notice (
	formid int primary key, title nvarchar(200), contents nvarchar(4000), employeeID nvarchar(50),
	crdate datetime, grade nvarchar(10), status nvarchar(10)
);

create table Messge_SystemIn (msgTo nvarchar(50), msgIsRead nvarchar(10));

create table product (
	formid int primary key, pCode nvarchar(50), productGroupID nvarchar(50), productTypeID nvarchar(50),
	productSpec nvarchar(100), pCName nvarchar(100), pEName nvarchar(100), pSName nvarchar(50), Unit nvarchar(20),
	price1 nvarchar(50), price2 nvarchar(50), picname nvarchar(200), attname nvarchar(200), pcontents nvarchar(4000),
	pClass nvarchar(50), productType nvarchar(50), pGroup nvarchar(50), countingUnit nvarchar(20), pType nvarchar(50),
	specs nvarchar(100), customNo nvarchar(50), supplierName nvarchar(100)
);

create table productGroup (formid int primary key, productGroupID nvarchar(50), productGroupName nvarchar(50), productGroupInfo nvarchar(200));
create table productType (formid int primary key, productTypeID nvarchar(50), productTypeName nvarchar(50), productTypeInfo nvarchar(200));

create table storage (
	formid int primary key, storageID nvarchar(50), storageName nvarchar(50), storageAddress nvarchar(200),
	storagePeople nvarchar(50), storagePhone nvarchar(50), storageFax nvarchar(50), notes nvarchar(200)
);

create table InStorage (
	formid int primary key, inStorageID nvarchar(50), toClass nvarchar(10), productName nvarchar(100), pCode nvarchar(50),
	storageID nvarchar(50), productNum int, productTypeID nvarchar(50), productType nvarchar(50), productSpec nvarchar(100),
	crdate datetime, employeeid nvarchar(50)
);

create table outStorage (
	formid int primary key, outStorageID nvarchar(50), toClass nvarchar(10), productName nvarchar(100), pCode nvarchar(50),
	productNum int, productTypeID nvarchar(50), productType nvarchar(50), productSpec nvarchar(100), areaID nvarchar(50),
	area nvarchar(50), customer nvarchar(100), crdate datetime, employeeid nvarchar(50), status nvarchar(10), getDate datetime
);

create table headquarter_Storage (
	formid int primary key, pCode nvarchar(50), productName nvarchar(100), productType nvarchar(50),
	productSpec nvarchar(100), productNum int, areaID nvarchar(50)
);

create table branch_Storage (
	formid int primary key, pCode nvarchar(50), productName nvarchar(100), productType nvarchar(50),
	productSpec nvarchar(100), productNum int, areaID nvarchar(50)
);

create table saleList (
	formid int primary key, saleID nvarchar(50), fromClass nvarchar(50), productName nvarchar(100), pCode nvarchar(50),
	productTypeID nvarchar(50), productType nvarchar(50), productSpec nvarchar(100), productNum int, money nvarchar(50),
	customer nvarchar(100), customerID nvarchar(50), employeeID nvarchar(50), crdate datetime, status nvarchar(10),
	unit nvarchar(20)
);

create table customer (formid int primary key, customerID nvarchar(50), customerName nvarchar(100), phone nvarchar(50), address nvarchar(200));
