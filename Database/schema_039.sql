-- 039_ZrReportCommon: the screen of the report templates' common bookmarks (FormCommonBookmark);
-- no upgrade step of 060_TalriDex adds its menu row. Under 系统设置 (070's folder 070000), given to
-- the administrator's role. The bookmark table T_RP_CommonBookMark is in schema_060.sql.

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('039001', N'公共书签', 'FormCommonBookmark', 'ZrReportCommon', '', 'ZrReportCommon.dll', '070000', 39, 1, 0, N'验证书签,保存,启用/禁用,删除', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] = '039001' AND [FC] = 'ZR001ZR'
GO
