/*
 * Returns one statement, tagged Classify.Code, that creates T_CHK_JAZFWaterproofSheet when
 * sysobjects has no object of that name. The layout repeats V2019101503: eight bookkeeping
 * columns, fourteen sample-description columns, then a run of test items. Each item takes four
 * nvarchar(50) columns with the suffixes _指标要求, _试验结果, _检测结论 and _判定结果. Only the list of test
 * items differs, so adding an item here means appending another block of four columns.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    /// <summary>
    /// An UpBase subclass implementing IUp that keeps no fields, so every instance returns the same
    /// script.
    /// </summary>
    class V2019101703 : UpBase, IUp
    {
        /// <summary>
        /// Each call creates a fresh tuple and a list holding one statement, and it does no
        /// database work.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The 22 test items produce 88 result columns, so the table has 110 columns. The 热处理,
            // 碱处理 and 酸处理 prefixes each head the same three items (拉伸强度保持率, 断裂伸长率, 低温弯折性), twelve
            // columns per prefix. The existence check is by name only, so a database that already
            // holds a T_CHK_JAZFWaterproofSheet keeps its old column set, and later items reach it
            // only through separate add-column statements like those in V20191021. Items that
            // share a base name with V2019101503, such as 不透水性 and 外观, live in a different table,
            // so their columns never collide. RowID, IsDel and CreateDateTime fill themselves on
            // insert, and every other column accepts NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                @"if not exists (SELECT name FROM [sysobjects] WHERE name = 'T_CHK_JAZFWaterproofSheet')
                      CREATE TABLE [dbo].[T_CHK_JAZFWaterproofSheet] (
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
                      [固体含量_指标要求] nvarchar(50) NULL,
                      [固体含量_试验结果] nvarchar(50) NULL,
                      [固体含量_检测结论] nvarchar(50) NULL,
                      [固体含量_判定结果] nvarchar(50) NULL,
                      [表干时间_指标要求] nvarchar(50) NULL,
                      [表干时间_试验结果] nvarchar(50) NULL,
                      [表干时间_检测结论] nvarchar(50) NULL,
                      [表干时间_判定结果] nvarchar(50) NULL,
                      [实干时间_指标要求] nvarchar(50) NULL,
                      [实干时间_试验结果] nvarchar(50) NULL,
                      [实干时间_检测结论] nvarchar(50) NULL,
                      [实干时间_判定结果] nvarchar(50) NULL,
                      [拉伸强度_指标要求] nvarchar(50) NULL,
                      [拉伸强度_试验结果] nvarchar(50) NULL,
                      [拉伸强度_检测结论] nvarchar(50) NULL,
                      [拉伸强度_判定结果] nvarchar(50) NULL,
                      [断裂伸长率_指标要求] nvarchar(50) NULL,
                      [断裂伸长率_试验结果] nvarchar(50) NULL,
                      [断裂伸长率_检测结论] nvarchar(50) NULL,
                      [断裂伸长率_判定结果] nvarchar(50) NULL,
                      [不透水性_指标要求] nvarchar(50) NULL,
                      [不透水性_试验结果] nvarchar(50) NULL,
                      [不透水性_检测结论] nvarchar(50) NULL,
                      [不透水性_判定结果] nvarchar(50) NULL,
                      [低温弯折性_指标要求] nvarchar(50) NULL,
                      [低温弯折性_试验结果] nvarchar(50) NULL,
                      [低温弯折性_检测结论] nvarchar(50) NULL,
                      [低温弯折性_判定结果] nvarchar(50) NULL,
                      [撕裂强度_指标要求] nvarchar(50) NULL,
                      [撕裂强度_试验结果] nvarchar(50) NULL,
                      [撕裂强度_检测结论] nvarchar(50) NULL,
                      [撕裂强度_判定结果] nvarchar(50) NULL,
                      [外观_指标要求] nvarchar(50) NULL,
                      [外观_试验结果] nvarchar(50) NULL,
                      [外观_检测结论] nvarchar(50) NULL,
                      [外观_判定结果] nvarchar(50) NULL,
                      [粘结强度_指标要求] nvarchar(50) NULL,
                      [粘结强度_试验结果] nvarchar(50) NULL,
                      [粘结强度_检测结论] nvarchar(50) NULL,
                      [粘结强度_判定结果] nvarchar(50) NULL,
                      [吸水率_指标要求] nvarchar(50) NULL,
                      [吸水率_试验结果] nvarchar(50) NULL,
                      [吸水率_检测结论] nvarchar(50) NULL,
                      [吸水率_判定结果] nvarchar(50) NULL,
                      [定伸时老化_指标要求] nvarchar(50) NULL,
                      [定伸时老化_试验结果] nvarchar(50) NULL,
                      [定伸时老化_检测结论] nvarchar(50) NULL,
                      [定伸时老化_判定结果] nvarchar(50) NULL,
                      [热处理拉伸强度保持率_指标要求] nvarchar(50) NULL,
                      [热处理拉伸强度保持率_试验结果] nvarchar(50) NULL,
                      [热处理拉伸强度保持率_检测结论] nvarchar(50) NULL,
                      [热处理拉伸强度保持率_判定结果] nvarchar(50) NULL,
                      [热处理断裂伸长率_指标要求] nvarchar(50) NULL,
                      [热处理断裂伸长率_试验结果] nvarchar(50) NULL,
                      [热处理断裂伸长率_检测结论] nvarchar(50) NULL,
                      [热处理断裂伸长率_判定结果] nvarchar(50) NULL,
                      [热处理低温弯折性_指标要求] nvarchar(50) NULL,
                      [热处理低温弯折性_试验结果] nvarchar(50) NULL,
                      [热处理低温弯折性_检测结论] nvarchar(50) NULL,
                      [热处理低温弯折性_判定结果] nvarchar(50) NULL,
                      [碱处理拉伸强度保持率_指标要求] nvarchar(50) NULL,
                      [碱处理拉伸强度保持率_试验结果] nvarchar(50) NULL,
                      [碱处理拉伸强度保持率_检测结论] nvarchar(50) NULL,
                      [碱处理拉伸强度保持率_判定结果] nvarchar(50) NULL,
                      [碱处理断裂伸长率_指标要求] nvarchar(50) NULL,
                      [碱处理断裂伸长率_试验结果] nvarchar(50) NULL,
                      [碱处理断裂伸长率_检测结论] nvarchar(50) NULL,
                      [碱处理断裂伸长率_判定结果] nvarchar(50) NULL,
                      [碱处理低温弯折性_指标要求] nvarchar(50) NULL,
                      [碱处理低温弯折性_试验结果] nvarchar(50) NULL,
                      [碱处理低温弯折性_检测结论] nvarchar(50) NULL,
                      [碱处理低温弯折性_判定结果] nvarchar(50) NULL,
                      [酸处理拉伸强度保持率_指标要求] nvarchar(50) NULL,
                      [酸处理拉伸强度保持率_试验结果] nvarchar(50) NULL,
                      [酸处理拉伸强度保持率_检测结论] nvarchar(50) NULL,
                      [酸处理拉伸强度保持率_判定结果] nvarchar(50) NULL,
                      [酸处理断裂伸长率_指标要求] nvarchar(50) NULL,
                      [酸处理断裂伸长率_试验结果] nvarchar(50) NULL,
                      [酸处理断裂伸长率_检测结论] nvarchar(50) NULL,
                      [酸处理断裂伸长率_判定结果] nvarchar(50) NULL,
                      [酸处理低温弯折性_指标要求] nvarchar(50) NULL,
                      [酸处理低温弯折性_试验结果] nvarchar(50) NULL,
                      [酸处理低温弯折性_检测结论] nvarchar(50) NULL,
                      [酸处理低温弯折性_判定结果] nvarchar(50) NULL,
                      [加热伸缩率_指标要求] nvarchar(50) NULL,
                      [加热伸缩率_试验结果] nvarchar(50) NULL,
                      [加热伸缩率_检测结论] nvarchar(50) NULL,
                      [加热伸缩率_判定结果] nvarchar(50) NULL,
                        )"
            });
        }
    }
}
