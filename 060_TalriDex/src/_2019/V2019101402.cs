/*
 * Creates the T_CHK_PuttyForInterior table in one CREATE TABLE script, tagged Classify.Code. The
 * guard looks the name up in sysobjects, so if any object of that name already exists, the script
 * creates nothing and raises no error, and an existing table keeps its columns exactly as they
 * are. The table has eight bookkeeping columns, fourteen sample-description columns and nine test
 * groups of four nvarchar(50) columns each, 58 columns in total.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

//钢管瓷检验检测系统数据库管理端  

namespace TalriDex._2019
{
    /// <summary>
    /// It only returns SQL text and runs nothing itself, so when and where the script executes is
    /// up to whoever calls GetScript.
    /// </summary>
    class V2019101402 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // RowID is an IDENTITY primary key numbered from 1. IsDel defaults to 0 and
            // CreateDateTime to getdate(), so inserts may leave both out. 样品名称, 规格型号 and 规格等级 are
            // NOT NULL with no default, so any insert that omits them fails. MachineInfo, ZRCode
            // and FC carry an explicit Chinese_PRC_CI_AS collation, while the other text columns
            // take the database default. Each test group follows the pattern name_指标要求, name_试验结果,
            // name_检测结论, name_判定结果.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
               @"if not exists (SELECT name FROM [sysobjects] WHERE name = 'T_CHK_PuttyForInterior')
                      CREATE TABLE [dbo].[T_CHK_PuttyForInterior] (
                      [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
	                  [SampleID] [varchar](100) NULL,
	                  [IsDel] [tinyint] NOT NULL DEFAULT ((0)),
	                  [CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
                      [DeleteDateTime] datetime NULL ,
                      [MachineInfo] varchar(30) COLLATE Chinese_PRC_CI_AS NULL,
                      [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                      [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
	                  [样品名称] [nvarchar](50) NOT NULL,
	                  [代表数量] [nvarchar](20) NULL,
	                  [出厂日期] [datetime] NULL,

                      [品种] [nvarchar](50) NULL,
                  	  [样品数量] [nvarchar](20) NULL,
                  	  [样品状态] [nvarchar](20) NULL,
                  	  [批号] [nvarchar](20) NULL,
                  	  [规格型号] [nvarchar](20) NOT NULL,

                  	  [规格等级] [nvarchar](20) NOT NULL,
	                  [生产厂家] [nvarchar](100) NULL,
	                  [成型日期] [datetime] NULL,
                  	  [取样员证号] [nvarchar](20) NULL,
                  	  [取样员] [nvarchar](20) NULL,
	                  [结构部位] [nvarchar](500) NULL,

                      [容器中状态_指标要求] nvarchar(50) NULL,
                      [容器中状态_试验结果] nvarchar(50) NULL,
                      [容器中状态_检测结论] nvarchar(50) NULL,
                      [容器中状态_判定结果] nvarchar(50) NULL,
                       
                      [低温贮存稳定性_指标要求] nvarchar(50) NULL,
                      [低温贮存稳定性_试验结果] nvarchar(50) NULL,
                      [低温贮存稳定性_检测结论] nvarchar(50) NULL,
                      [低温贮存稳定性_判定结果] nvarchar(50) NULL,
                       
                      [施工性_指标要求] nvarchar(50) NULL,
                      [施工性_试验结果] nvarchar(50) NULL,
                      [施工性_检测结论] nvarchar(50) NULL,
                      [施工性_判定结果] nvarchar(50) NULL,

                      [干燥时间_指标要求] nvarchar(50) NULL,
                      [干燥时间_试验结果] nvarchar(50) NULL,
                      [干燥时间_检测结论] nvarchar(50) NULL,
                      [干燥时间_判定结果] nvarchar(50) NULL,

                      [初期干燥抗裂性3h_指标要求] nvarchar(50) NULL,
                      [初期干燥抗裂性3h_试验结果] nvarchar(50) NULL,
                      [初期干燥抗裂性3h_检测结论] nvarchar(50) NULL,
                      [初期干燥抗裂性3h_判定结果] nvarchar(50) NULL,

                      [打磨性_指标要求] nvarchar(50) NULL,
                      [打磨性_试验结果] nvarchar(50) NULL,
                      [打磨性_检测结论] nvarchar(50) NULL,
                      [打磨性_判定结果] nvarchar(50) NULL,

                      [耐水性_指标要求] nvarchar(50) NULL,
                      [耐水性_试验结果] nvarchar(50) NULL,
                      [耐水性_检测结论] nvarchar(50) NULL,
                      [耐水性_判定结果] nvarchar(50) NULL,

                      [粘结强度_指标要求] nvarchar(50) NULL,
                      [粘结强度_试验结果] nvarchar(50) NULL,
                      [粘结强度_检测结论] nvarchar(50) NULL,
                      [粘结强度_判定结果] nvarchar(50) NULL,

                      [柔韧性_指标要求] nvarchar(50) NULL,
                      [柔韧性_试验结果] nvarchar(50) NULL,
                      [柔韧性_检测结论] nvarchar(50) NULL,
                      [柔韧性_判定结果] nvarchar(50) NULL,
                        )"

            });
        }

    }
}
