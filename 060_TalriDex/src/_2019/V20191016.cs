/*
 * Returns one SQL Server statement, tagged Classify.Code, that creates T_CHK_InsulationMaterial
 * when sysobjects has no object of that name. It uses the same layout as V2019101503 but has only
 * two test items.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    /// <summary>
    /// An UpBase subclass implementing IUp whose only member is GetScript, built like V2019101503.
    /// </summary>
    class V20191016 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Keeps the eight bookkeeping columns and fourteen sample-description columns of the
            // other sheet tables, then adds two test items of four nvarchar(50) columns each: 8
            // result columns and 30 columns in total. As with the other tables, an existing object
            // with this name is left untouched rather than altered.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                @"if not exists (SELECT name FROM [sysobjects] WHERE name = 'T_CHK_InsulationMaterial')
                      CREATE TABLE [dbo].[T_CHK_InsulationMaterial] (
                      [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
	                  [SampleID] [varchar](100) NULL,
	                  [IsDel] [tinyint] NOT NULL DEFAULT ((0)),
	                  [CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
                      [DeleteDateTime] datetime NULL ,
                      [MachineInfo] varchar(30) COLLATE Chinese_PRC_CI_AS NULL,
                      [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                      [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
	                  [样品名称] [nvarchar](50)  NULL,
	                  [代表数量] [nvarchar](20) NULL,
	                  [出厂日期] [datetime] NULL,
                      [品种] [nvarchar](50) NULL,
                  	  [样品数量] [nvarchar](20) NULL,
                  	  [样品状态] [nvarchar](20) NULL,
                  	  [批号] [nvarchar](20) NULL,
                  	  [规格型号] [nvarchar](20) NULL,
                  	  [规格等级] [nvarchar](20)  NULL,
	                  [生产厂家] [nvarchar](100) NULL,
	                  [成型日期] [datetime] NULL,
                  	  [取样员证号] [nvarchar](20) NULL,
                  	  [取样员] [nvarchar](20) NULL,
	                  [结构部位] [nvarchar](500) NULL,
                      [表观密度_指标要求] nvarchar(50) NULL,
                      [表观密度_试验结果] nvarchar(50) NULL,
                      [表观密度_检测结论] nvarchar(50) NULL,
                      [表观密度_判定结果] nvarchar(50) NULL,
                      [导热系数_指标要求] nvarchar(50) NULL,
                      [导热系数_试验结果] nvarchar(50) NULL,
                      [导热系数_检测结论] nvarchar(50) NULL,
                      [导热系数_判定结果] nvarchar(50) NULL,
                        )"
            });
        }
    }
}
