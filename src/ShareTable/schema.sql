create table if not exists codDepartName (
    dptCode varchar(20) primary key,
    dptName varchar(100) not null
);
create table if not exists codOutlayCode (
    codCodeVer smallint not null,
    oulOutlayCode varchar(20) not null,
    oulOutlayName varchar(100) not null,
    oulLevel smallint,
    oulLevelEnd smallint,
    primary key (codCodeVer, oulOutlayCode)
);
create table if not exists codPlanCode (
    codCodeVer smallint not null,
    plnPlanCode varchar(20) not null,
    plnPlanName varchar(100) not null,
    plnLevel smallint not null,
    plnLevelEnd smallint not null,
    primary key (codCodeVer, plnPlanCode)
);
create table if not exists fileDetail (
    fidNo serial primary key,
    fidKey varchar(50) not null,
    fidDescript varchar(100),
    fidMemo varchar(100)
);
create table if not exists sysMenuBase (
    smbMenuID varchar(20) not null,
    smbUserNo smallint not null,
    smbMode varchar(10) not null,
    primary key (smbMenuID, smbUserNo)
);
create table if not exists sysSystemNo (
    ssnTable varchar(50) not null,
    ssnField varchar(50) not null,
    ssnYear smallint not null,
    ssnNo int not null,
    primary key (ssnTable, ssnField, ssnYear)
);
