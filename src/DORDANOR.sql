-- The program database: schema and starting rows. The OLE DB stand-in (stubs/OleDb) creates the
-- database from this script when the file named by DORDANORConnectionString is missing.
CREATE TABLE [Unit] ([UnitID] INTEGER PRIMARY KEY, [Name] TEXT NOT NULL DEFAULT '');
INSERT INTO [Unit] ([UnitID], [Name]) VALUES (0, 'kg');
INSERT INTO [Unit] ([UnitID], [Name]) VALUES (1, '100g');
INSERT INTO [Unit] ([UnitID], [Name]) VALUES (2, 'pcs');
INSERT INTO [Unit] ([UnitID], [Name]) VALUES (3, 'lb');

CREATE TABLE [Dept] ([DeptID] INTEGER PRIMARY KEY, [Name] TEXT NOT NULL DEFAULT '');
INSERT INTO [Dept] ([DeptID], [Name]) VALUES (1, 'Fresh food');

CREATE TABLE [Class] ([ClassID] INTEGER PRIMARY KEY, [Name] TEXT NOT NULL DEFAULT '', [DeptID] INTEGER NOT NULL DEFAULT 0);
INSERT INTO [Class] ([ClassID], [Name], [DeptID]) VALUES (1, 'Fruit', 1);

CREATE TABLE [PLU] (
    [PLUID] INTEGER PRIMARY KEY,
    [Name] TEXT NOT NULL DEFAULT '',
    [UnitPrice] DECIMAL NOT NULL DEFAULT 0,
    [UnitID] INTEGER NOT NULL DEFAULT 0,
    [ClassID] INTEGER NOT NULL DEFAULT 0,
    [Remark] INTEGER NOT NULL DEFAULT 0,
    [PS_UD] INTEGER NOT NULL DEFAULT 0,
    [PC_UD] INTEGER NOT NULL DEFAULT 0,
    [Tare] DECIMAL NOT NULL DEFAULT 0,
    [Tax] BOOLEAN NOT NULL DEFAULT 0,
    [Text7] TEXT NOT NULL DEFAULT '',
    [Flag] INTEGER NOT NULL DEFAULT 0);

CREATE TABLE [FaceList] ([ScaleID] TEXT PRIMARY KEY, [Layout] TEXT NOT NULL DEFAULT '', [PageMode] TEXT NOT NULL DEFAULT '');
INSERT INTO [FaceList] ([ScaleID], [Layout], [PageMode]) VALUES ('1', 'LAYOUT', 'A');

CREATE TABLE [Face] ([ScaleID] TEXT NOT NULL, [KeyID] INTEGER NOT NULL, [PageID] INTEGER NOT NULL, [PLUID] INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY ([ScaleID], [KeyID], [PageID]));

CREATE TABLE [Excel] ([ID] INTEGER PRIMARY KEY, [Field] TEXT NOT NULL DEFAULT '');
INSERT INTO [Excel] ([ID], [Field]) VALUES (1, 'PLUID');
INSERT INTO [Excel] ([ID], [Field]) VALUES (2, 'Name');
INSERT INTO [Excel] ([ID], [Field]) VALUES (3, 'UnitPrice');
INSERT INTO [Excel] ([ID], [Field]) VALUES (4, '[Unit].[Name]');

CREATE TABLE [ExcelDefault] ([ID] INTEGER PRIMARY KEY, [Field] TEXT NOT NULL DEFAULT '', [Default] TEXT NOT NULL DEFAULT '');
