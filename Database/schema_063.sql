-- 063_LorvoVel: the check-class trees as TestItemsTreeHelper, JCTreeHelper and BllCheckClass read and
-- write them (Code/ParentCode tree, names, pinyin, IsCheckClass, Status, SortIndex...). schema_026.sql
-- creates T_BASE_JCTree with the sample columns and schema_017.sql T_BASE_JCTreeForUser with the name
-- columns; no upgrade step of 060_TalriDex adds these (V2019112602 adds only the LastModify* columns).
-- Each column is added only when missing, as other parts' files may add some of them too.
-- The menu row of 检测树管理 (TestItemsTreeManage) under 系统设置, for the administrator's role.
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='Code') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [Code] [varchar](50) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='ParentCode') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [ParentCode] [varchar](50) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='ZRCode') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [ZRCode] [varchar](50) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='Name') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [Name] [nvarchar](100) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='CustomName') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [CustomName] [nvarchar](100) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='PinYin') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [PinYin] [varchar](200) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='PinYinFirst') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [PinYinFirst] [varchar](100) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='IsCheckClass') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [IsCheckClass] [bit] NOT NULL DEFAULT ((0))
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='IsCommon') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [IsCommon] [bit] NULL DEFAULT ((0))
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='Status') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [Status] [bit] NOT NULL DEFAULT ((1))
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='StandradCode') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [StandradCode] [varchar](100) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='SortIndex') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [SortIndex] [int] NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='IsDel') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [IsDel] [bit] NOT NULL DEFAULT ((0))
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTree') AND name='FC') ALTER TABLE [dbo].[T_BASE_JCTree] ADD [FC] [varchar](100) NULL
GO

IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTreeForUser') AND name='PinYin') ALTER TABLE [dbo].[T_BASE_JCTreeForUser] ADD [PinYin] [varchar](200) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTreeForUser') AND name='PinYinFirst') ALTER TABLE [dbo].[T_BASE_JCTreeForUser] ADD [PinYinFirst] [varchar](100) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTreeForUser') AND name='IsCheckClass') ALTER TABLE [dbo].[T_BASE_JCTreeForUser] ADD [IsCheckClass] [bit] NOT NULL DEFAULT ((0))
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTreeForUser') AND name='Status') ALTER TABLE [dbo].[T_BASE_JCTreeForUser] ADD [Status] [bit] NOT NULL DEFAULT ((1))
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTreeForUser') AND name='StandradCode') ALTER TABLE [dbo].[T_BASE_JCTreeForUser] ADD [StandradCode] [varchar](100) NULL
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTreeForUser') AND name='SortIndex') ALTER TABLE [dbo].[T_BASE_JCTreeForUser] ADD [SortIndex] [int] NULL
GO
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('063001', N'检测树管理', 'TestItemsTreeManage', 'LorvoVel', '', 'LorvoVel.dll', '070000', 63, 1, 0, N'保存', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] = '063001' AND [FC] = 'ZR001ZR'
GO

-- The company's check-class tree as 检测树管理 leaves it at its plainest: one folder at the root
-- (ParentCode 0, no ZRCode, a Guid Code as the screen gives new folders) and one check class under
-- it. A lab's database always holds its tree; the ledgers (委托台帐, 收费台帐) load their check
-- classes from it when they open.
INSERT INTO [dbo].[T_BASE_JCTreeForUser] ([Code], [ParentCode], [ZRCode], [Name], [CustomName], [PinYin], [PinYinFirst], [IsCheckClass], [IsCommon], [Status], [StandradCode], [SortIndex], [IsDel], [FC])
VALUES ('e4f51e3d-6fb2-4f2e-b80e-93918df0dc68', '0', '', N'建筑材料', '', 'JIANZHUCAILIAO', 'JZCL', 0, 0, 1, '', 1, 0, 'ZR001ZR')
INSERT INTO [dbo].[T_BASE_JCTreeForUser] ([Code], [ParentCode], [ZRCode], [Name], [CustomName], [PinYin], [PinYinFirst], [IsCheckClass], [IsCommon], [Status], [StandradCode], [SortIndex], [IsDel], [FC])
VALUES ('7a612dcd-9f18-4b1c-9c6f-edc8f3640d38', 'e4f51e3d-6fb2-4f2e-b80e-93918df0dc68', 'JC0001', N'水泥胶砂强度', '', 'SHUINIJIAOSHAQIANGDU', 'SNJSQD', 1, 0, 1, '', 1, 0, 'ZR001ZR')
GO
