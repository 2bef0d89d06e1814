-- Schema of the OOS_MVC_AD database, as the library's entity classes and SQL use it.
CREATE TABLE dbo.SystemUser (
    SystemUserId uniqueidentifier NOT NULL PRIMARY KEY,
    OOS_username nvarchar(50) NOT NULL,
    OOS_password nvarchar(50) NULL,
    FullName nvarchar(100) NULL,
    CustomerId nvarchar(50) NULL,
    BrandId nvarchar(50) NULL
);

CREATE TABLE dbo.RoleGroup (
    RoleGroupId uniqueidentifier NOT NULL PRIMARY KEY,
    Name nvarchar(160) NOT NULL,
    CreatedOn datetime NULL,
    ModifiedOn datetime NULL,
    CreatedBy uniqueidentifier NULL,
    ModifiedBy uniqueidentifier NULL,
    ParentRoleGroupId uniqueidentifier NULL,
    IsDisabled bit NULL,
    DisabledReason nvarchar(500) NULL
);

CREATE TABLE dbo.RoleBase (
    RoleId uniqueidentifier NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    RoleGroupId uniqueidentifier NOT NULL,
    CreatedOn datetime NULL,
    ModifiedOn datetime NULL,
    CreatedBy uniqueidentifier NULL,
    ModifiedBy uniqueidentifier NULL,
    IsDisabled bit NULL,
    DisabledReason nvarchar(500) NULL
);

CREATE TABLE dbo.SystemUserRoles (
    SystemUserId uniqueidentifier NOT NULL,
    RoleId uniqueidentifier NOT NULL,
    PRIMARY KEY (SystemUserId, RoleId)
);

CREATE TABLE dbo.Tbl_CurrentUser (
    ID bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserID uniqueidentifier NOT NULL,
    UserName nvarchar(50) NULL,
    APName nvarchar(50) NULL,
    FunctionName nvarchar(100) NULL,
    Action nvarchar(50) NULL,
    IP nvarchar(50) NULL,
    SessionID nvarchar(100) NULL,
    UserFullName nvarchar(100) NULL,
    BussinessUnitName nvarchar(100) NULL,
    Note1 nvarchar(200) NULL,
    LoginTime datetime NOT NULL,
    RefreshTime datetime NOT NULL
);

CREATE TABLE dbo.Tbl_UserLoginLog (
    ID bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserID uniqueidentifier NOT NULL,
    UserName nvarchar(50) NULL,
    APName nvarchar(50) NULL,
    FunctionName nvarchar(100) NULL,
    Action nvarchar(50) NULL,
    IP nvarchar(50) NULL,
    SessionID nvarchar(100) NULL,
    UserFullName nvarchar(100) NULL,
    BussinessUnitName nvarchar(100) NULL,
    Note1 nvarchar(200) NULL,
    Time datetime NOT NULL
);

CREATE TABLE dbo.NodeCategory (
    ID int NOT NULL PRIMARY KEY,
    CateName nvarchar(50) NOT NULL,
    EnCateName nvarchar(50) NULL,
    RootID int NOT NULL,
    ParentID int NOT NULL,
    ProcessPage nvarchar(100) NULL,
    ProcessPage_MVC nvarchar(100) NULL,
    OrderID int NOT NULL,
    CateDescription nvarchar(200) NULL,
    Note1 nvarchar(200) NULL
);

CREATE TABLE dbo.NodeCategoryExt (
    ID int NOT NULL PRIMARY KEY,
    CateName nvarchar(50) NOT NULL,
    EnCateName nvarchar(50) NULL,
    EsCateName nvarchar(50) NOT NULL,
    RootID int NOT NULL,
    ParentID int NOT NULL,
    ProcessPage_MVC nvarchar(100) NULL,
    OrderID int NOT NULL,
    CateDescription nvarchar(200) NULL
);

CREATE TABLE dbo.Category_Role (
    RoleId uniqueidentifier NOT NULL,
    NodeCateID int NOT NULL,
    PRIMARY KEY (RoleId, NodeCateID)
);

CREATE TABLE dbo.OOSFilePub (
    ID bigint IDENTITY(1,1) NOT NULL,
    BrandId nvarchar(50) NULL,
    NodeCateID int NULL,
    FileCode nvarchar(50) NOT NULL PRIMARY KEY,
    FileName nvarchar(50) NULL,
    FileType nvarchar(50) NULL,
    FileSysName nvarchar(200) NULL,
    FileSysPath nvarchar(300) NULL,
    FileBackPath nvarchar(300) NULL,
    IsEnabled bit NULL,
    CreatedOn datetime NULL,
    CreatedBy nvarchar(50) NULL,
    ModifiedOn datetime NULL,
    ModifiedBy nvarchar(50) NULL
);

CREATE TABLE dbo.OOSFileActionLog (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    FileCode nvarchar(50) NULL,
    FileActionType nvarchar(50) NULL,
    FileActionDesc nvarchar(200) NULL,
    BackUpFileName nvarchar(200) NULL,
    Notes nvarchar(500) NULL,
    CreatedOn datetime NULL,
    CreatedBy nvarchar(50) NULL
);
