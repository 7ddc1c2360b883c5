-- 037_FenmeFenUserConfig: the procedure FormConfigPublic lists a table's columns with
-- (DataBaseRemark's GetAllColumnsInfoPart): name, description (the column's MS_Description) and
-- type. No upgrade step of 060_TalriDex creates it. The key columns of a user's column layout on
-- T_SYS_CustomQueryWhere (ZrCode, Classify) are added at the end of schema_060.sql, which creates
-- that table after this file runs.
CREATE PROCEDURE [dbo].[p_bratalin_getTableColumnsInfo_Part]
	@TableName varchar(50)
AS
BEGIN
	SELECT 字段名=a.name,字段说明=ISNULL(CONVERT(nvarchar(500),e.value),''),类型=b.name FROM syscolumns a
	LEFT JOIN systypes b ON a.xusertype=b.xusertype
	INNER JOIN sysobjects c ON a.id=c.id AND c.xtype='U' AND c.name<>'dtproperties'
	LEFT JOIN sys.extended_properties e ON a.id=e.major_id AND a.colid=e.minor_id AND e.name='MS_Description'
	WHERE c.name=@TableName
	ORDER BY a.colorder
END
GO
