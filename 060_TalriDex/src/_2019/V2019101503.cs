/*
 * Supplies a single SQL Server statement, tagged Classify.Code, that creates the table
 * T_CHK_TXLQwaterproofSheet. The class only builds the script and hands it back from GetScript,
 * and it holds no state. The table has eight bookkeeping columns (identity RowID, SampleID, IsDel,
 * the two timestamps, MachineInfo, ZRCode, FC) and fourteen sample-description columns. After
 * those come 24 test items, each stored as the same four nvarchar(50) columns with the suffixes
 * _指标要求, _试验结果, _检测结论 and _判定结果.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    /// <summary>
    /// Derives from UpBase and implements IUp, and GetScript is its only member. Every other class
    /// in this folder has the same shape and differs only in the SQL it returns.
    /// </summary>
    class V2019101503 : UpBase, IUp
    {
        /// <summary>
        /// Builds a new Tuple on every call. Its first item is Classify.Code and its second is a
        /// list holding exactly one statement, so calling it repeatedly has no side effects and
        /// opens no connection.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The guard looks only at the object name in sysobjects, so any existing object called
            // T_CHK_TXLQwaterproofSheet makes the statement do nothing, whatever its type or
            // schema. An existing table is never altered, so running this again will not add
            // columns that an older copy lacks. Inserts only need the data columns: RowID is an
            // IDENTITY starting at 1 and stepping by 1, IsDel defaults to 0, CreateDateTime
            // defaults to getdate(), and every other column is nullable. The 24 items times 4
            // columns give 96 nvarchar(50) result columns, 118 columns in all. Apart from the
            // audit timestamps, only 出厂日期 and 成型日期 are datetime. MachineInfo, ZRCode and FC carry
            // an explicit Chinese_PRC_CI_AS collation, while the other text columns take the
            // database default.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                @"if not exists (SELECT name FROM [sysobjects] WHERE name = 'T_CHK_TXLQwaterproofSheet')
                      CREATE TABLE [dbo].[T_CHK_TXLQwaterproofSheet] (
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
                      [面积_指标要求] nvarchar(50) NULL,
                      [面积_试验结果] nvarchar(50) NULL,
                      [面积_检测结论] nvarchar(50) NULL,
                      [面积_判定结果] nvarchar(50) NULL,
                      [单位面积质量_指标要求] nvarchar(50) NULL,
                      [单位面积质量_试验结果] nvarchar(50) NULL,
                      [单位面积质量_检测结论] nvarchar(50) NULL,
                      [单位面积质量_判定结果] nvarchar(50) NULL,
                      [厚度平均值_指标要求] nvarchar(50) NULL,
                      [厚度平均值_试验结果] nvarchar(50) NULL,
                      [厚度平均值_检测结论] nvarchar(50) NULL,
                      [厚度平均值_判定结果] nvarchar(50) NULL,
                      [厚度最小值_指标要求] nvarchar(50) NULL,
                      [厚度最小值_试验结果] nvarchar(50) NULL,
                      [厚度最小值_检测结论] nvarchar(50) NULL,
                      [厚度最小值_判定结果] nvarchar(50) NULL,
                      [外观_指标要求] nvarchar(50) NULL,
                      [外观_试验结果] nvarchar(50) NULL,
                      [外观_检测结论] nvarchar(50) NULL,
                      [外观_判定结果] nvarchar(50) NULL,
                      [纵向最大拉力_指标要求] nvarchar(50) NULL,
                      [纵向最大拉力_试验结果] nvarchar(50) NULL,
                      [纵向最大拉力_检测结论] nvarchar(50) NULL,
                      [纵向最大拉力_判定结果] nvarchar(50) NULL,

                      [横向最大拉力_指标要求] nvarchar(50) NULL,
                      [横向最大拉力_试验结果] nvarchar(50) NULL,
                      [横向最大拉力_检测结论] nvarchar(50) NULL,
                      [横向最大拉力_判定结果] nvarchar(50) NULL,

                      [纵向最大拉力时延伸率_指标要求] nvarchar(50) NULL,
                      [纵向最大拉力时延伸率_试验结果] nvarchar(50) NULL,
                      [纵向最大拉力时延伸率_检测结论] nvarchar(50) NULL,
                      [纵向最大拉力时延伸率_判定结果] nvarchar(50) NULL,
                      [横向最大拉力时延伸率_指标要求] nvarchar(50) NULL,
                      [横向最大拉力时延伸率_试验结果] nvarchar(50) NULL,
                      [横向最大拉力时延伸率_检测结论] nvarchar(50) NULL,
                      [横向最大拉力时延伸率_判定结果] nvarchar(50) NULL,
                      [低温柔性_指标要求] nvarchar(50) NULL,
                      [低温柔性_试验结果] nvarchar(50) NULL,
                      [低温柔性_检测结论] nvarchar(50) NULL,
                      [低温柔性_判定结果] nvarchar(50) NULL,
                      [不透水性_指标要求] nvarchar(50) NULL,
                      [不透水性_试验结果] nvarchar(50) NULL,
                      [不透水性_检测结论] nvarchar(50) NULL,
                      [不透水性_判定结果] nvarchar(50) NULL,
                      [耐热性_指标要求] nvarchar(50) NULL,
                      [耐热性_试验结果] nvarchar(50) NULL,
                      [耐热性_检测结论] nvarchar(50) NULL,
                      [耐热性_判定结果] nvarchar(50) NULL,
                      [可溶物含量_指标要求] nvarchar(50) NULL,
                      [可溶物含量_试验结果] nvarchar(50) NULL,
                      [可溶物含量_检测结论] nvarchar(50) NULL,
                      [可溶物含量_判定结果] nvarchar(50) NULL,
                      [浸水后质量增加_指标要求] nvarchar(50) NULL,
                      [浸水后质量增加_试验结果] nvarchar(50) NULL,
                      [浸水后质量增加_检测结论] nvarchar(50) NULL,
                      [浸水后质量增加_判定结果] nvarchar(50) NULL,
                      [热老化横向拉力保持率_指标要求] nvarchar(50) NULL,
                      [热老化横向拉力保持率_试验结果] nvarchar(50) NULL,
                      [热老化横向拉力保持率_检测结论] nvarchar(50) NULL,
                      [热老化横向拉力保持率_判定结果] nvarchar(50) NULL,
                      [热老化纵向拉力保持率_指标要求] nvarchar(50) NULL,
                      [热老化纵向拉力保持率_试验结果] nvarchar(50) NULL,
                      [热老化纵向拉力保持率_检测结论] nvarchar(50) NULL,
                      [热老化纵向拉力保持率_判定结果] nvarchar(50) NULL,
                      [热老化横向延伸率保持率_指标要求] nvarchar(50) NULL,
                      [热老化横向延伸率保持率_试验结果] nvarchar(50) NULL,
                      [热老化横向延伸率保持率_检测结论] nvarchar(50) NULL,
                      [热老化横向延伸率保持率_判定结果] nvarchar(50) NULL,
                      [热老化纵向延伸率保持率_指标要求] nvarchar(50) NULL,
                      [热老化纵向延伸率保持率_试验结果] nvarchar(50) NULL,
                      [热老化纵向延伸率保持率_检测结论] nvarchar(50) NULL,
                      [热老化纵向延伸率保持率_判定结果] nvarchar(50) NULL,
                      [热老化低温柔性_指标要求] nvarchar(50) NULL,
                      [热老化低温柔性_试验结果] nvarchar(50) NULL,
                      [热老化低温柔性_检测结论] nvarchar(50) NULL,
                      [热老化低温柔性_判定结果] nvarchar(50) NULL,
                      [热老化尺寸变化率_指标要求] nvarchar(50) NULL,
                      [热老化尺寸变化率_试验结果] nvarchar(50) NULL,
                      [热老化尺寸变化率_检测结论] nvarchar(50) NULL,
                      [热老化尺寸变化率_判定结果] nvarchar(50) NULL,
                      [热老化质量损失率_指标要求] nvarchar(50) NULL,
                      [热老化质量损失率_试验结果] nvarchar(50) NULL,
                      [热老化质量损失率_检测结论] nvarchar(50) NULL,
                      [热老化质量损失率_判定结果] nvarchar(50) NULL,
                      [接缝剥离强度_指标要求] nvarchar(50) NULL,
                      [接缝剥离强度_试验结果] nvarchar(50) NULL,
                      [接缝剥离强度_检测结论] nvarchar(50) NULL,
                      [接缝剥离强度_判定结果] nvarchar(50) NULL,
                      [矿物粒料粘附性_指标要求] nvarchar(50) NULL,
                      [矿物粒料粘附性_试验结果] nvarchar(50) NULL,
                      [矿物粒料粘附性_检测结论] nvarchar(50) NULL,
                      [矿物粒料粘附性_判定结果] nvarchar(50) NULL,
                      [卷材下表面沥青涂盖层厚度_指标要求] nvarchar(50) NULL,
                      [卷材下表面沥青涂盖层厚度_试验结果] nvarchar(50) NULL,
                      [卷材下表面沥青涂盖层厚度_检测结论] nvarchar(50) NULL,
                      [卷材下表面沥青涂盖层厚度_判定结果] nvarchar(50) NULL,
                        )"
            });
        }
    }
}
