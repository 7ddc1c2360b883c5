-- 037_FenmeFenUserConfig: the procedure FormConfigPublic lists a table's columns with
-- (DataBaseRemark's GetAllColumnsInfoPart): name, description (the column's MS_Description) and
-- type. No upgrade step of 060_TalriDex creates it. The key columns of a user's column layout on
-- T_SYS_CustomQueryWhere (ZrCode, Classify) are added at the end of schema_060.sql, which creates
-- that table after this file runs.
CREATE PROCEDURE [dbo].[p_bratalin_getTableColumnsInfo_Part]
	@TableName varchar(50)
AS
BEGIN
	SELECT a.COLUMN_NAME AS 字段名,ISNULL(CONVERT(nvarchar(500),e.value),'') AS 字段说明,a.DATA_TYPE AS 类型 FROM INFORMATION_SCHEMA.COLUMNS a
	LEFT JOIN sys.extended_properties e ON e.major_id=object_id(a.TABLE_NAME) AND e.minor_id=a.ORDINAL_POSITION AND e.name='MS_Description'
	WHERE a.TABLE_NAME=@TableName
	ORDER BY a.ORDINAL_POSITION
END
GO
