/*
 * Supplies a two-statement SQL Server script that replaces the stored procedure
 * p_bratalin_getTableColumnsInfoSimple. The first statement drops the procedure if sysobjects
 * already holds it, and the second creates it again. The procedure takes a table name and returns
 * one row per column with its name, type name, byte length and precision, joining syscolumns to
 * systypes and keeping only user tables.
 */
using System;
using System.Collections.Generic;
using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;

namespace TalriDex._2019
{
    class V20190917 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The drop has to come before the create, because CREATE PROCEDURE fails when the name
            // already exists; in this order the pair can be run again without error.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_bratalin_getTableColumnsInfoSimple'))
                        DROP PROCEDURE p_bratalin_getTableColumnsInfoSimple",
                @"CREATE PROCEDURE [dbo].[p_bratalin_getTableColumnsInfoSimple]
                        @TableName varchar(50)
                        AS
                        BEGIN
	                      SELECT 字段名=a.name,类型=b.name,占用字节=a.length,长度=COLUMNPROPERTY(a.id,a.name,'PRECISION') FROM syscolumns a
                          LEFT JOIN systypes b ON a.xusertype=b.xusertype
                          INNER JOIN sysobjects c ON a.id=c.id AND c.xtype='U' AND c.name<>'dtproperties'
	                      WHERE c.name=@TableName 
	                      ORDER BY a.id
                        END"
            });
        }
    }
}
