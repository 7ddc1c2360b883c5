/*
 * Creates the T_CHK_ElectricWire table in one CREATE TABLE script, guarded by the same sysobjects
 * name check as T_CHK_PuttyForInterior and tagged Classify.Code. Its first 22 columns repeat that
 * table's bookkeeping and sample-description layout, except that none of the sample columns is NOT
 * NULL here, so an insert may leave any of them out. The remaining 68 columns form 17 test groups
 * of four nvarchar(50) fields. That makes 90 columns in total.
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
    /// Like the other upgrade classes in this folder, it keeps no fields and only hands back SQL
    /// text for its caller to run.
    /// </summary>
    class V2019101502 : UpBase, IUp
    {
        /// <summary>
        /// Builds a new tuple and list on each call, so the returned list can be changed without
        /// affecting later calls.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Where a test has a second set of columns, the 1 goes after the role word, as in
            // 不延燃试验_指标要求1, not on the test name, and 热延伸 lists that set before its unsuffixed one.
            // 20导体电阻 begins with a digit, so it is not a regular SQL Server identifier, and every
            // query must bracket it, for example [20导体电阻_试验结果]. If any object named
            // T_CHK_ElectricWire already exists, the IF NOT EXISTS test is false and the table is
            // left as it is. As in the putty table, RowID is an IDENTITY key starting at 1, and
            // IsDel and CreateDateTime fill themselves from their defaults when an insert omits
            // them.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
               @"if not exists (SELECT name FROM [sysobjects] WHERE name = 'T_CHK_ElectricWire')
                      CREATE TABLE [dbo].[T_CHK_ElectricWire] (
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
                      [20导体电阻_指标要求] nvarchar(50) NULL,
                      [20导体电阻_试验结果] nvarchar(50) NULL,
                      [20导体电阻_检测结论] nvarchar(50) NULL,
                      [20导体电阻_判定结果] nvarchar(50) NULL,
                      [绝缘电阻_指标要求] nvarchar(50) NULL,
                      [绝缘电阻_试验结果] nvarchar(50) NULL,
                      [绝缘电阻_检测结论] nvarchar(50) NULL,
                      [绝缘电阻_判定结果] nvarchar(50) NULL,
                      [电压试验_指标要求] nvarchar(50) NULL,
                      [电压试验_试验结果] nvarchar(50) NULL,
                      [电压试验_检测结论] nvarchar(50) NULL,
                      [电压试验_判定结果] nvarchar(50) NULL,
                      [外径_指标要求] nvarchar(50) NULL,
                      [外径_试验结果] nvarchar(50) NULL,
                      [外径_检测结论] nvarchar(50) NULL,
                      [外径_判定结果] nvarchar(50) NULL,
                      [绝缘厚度_指标要求] nvarchar(50) NULL,
                      [绝缘厚度_试验结果] nvarchar(50) NULL,
                      [绝缘厚度_检测结论] nvarchar(50) NULL,
                      [绝缘厚度_判定结果] nvarchar(50) NULL,
                      [绝缘最薄点厚度_指标要求] nvarchar(50) NULL,
                      [绝缘最薄点厚度_试验结果] nvarchar(50) NULL,
                      [绝缘最薄点厚度_检测结论] nvarchar(50) NULL,
                      [绝缘最薄点厚度_判定结果] nvarchar(50) NULL,
                      [不延燃试验_指标要求] nvarchar(50) NULL,
                      [不延燃试验_试验结果] nvarchar(50) NULL,
                      [不延燃试验_检测结论] nvarchar(50) NULL,
                      [不延燃试验_判定结果] nvarchar(50) NULL,
                      [不延燃试验_指标要求1] nvarchar(50) NULL,
                      [不延燃试验_试验结果1] nvarchar(50) NULL,
                      [不延燃试验_检测结论1] nvarchar(50) NULL,
                      [不延燃试验_判定结果1] nvarchar(50) NULL,
                      [抗张强度最小中间值_指标要求] nvarchar(50) NULL,
                      [抗张强度最小中间值_试验结果] nvarchar(50) NULL,
                      [抗张强度最小中间值_检测结论] nvarchar(50) NULL,
                      [抗张强度最小中间值_判定结果] nvarchar(50) NULL,
                      [断裂伸长率最小中间值_指标要求] nvarchar(50) NULL,
                      [断裂伸长率最小中间值_试验结果] nvarchar(50) NULL,
                      [断裂伸长率最小中间值_检测结论] nvarchar(50) NULL,
                      [断裂伸长率最小中间值_判定结果] nvarchar(50) NULL,
                      [老化后抗张强度最小中间值_指标要求] nvarchar(50) NULL,
                      [老化后抗张强度最小中间值_试验结果] nvarchar(50) NULL,
                      [老化后抗张强度最小中间值_检测结论] nvarchar(50) NULL,
                      [老化后抗张强度最小中间值_判定结果] nvarchar(50) NULL,

                      [老化后断裂伸长率最小中间值_指标要求] nvarchar(50) NULL,
                      [老化后断裂伸长率最小中间值_试验结果] nvarchar(50) NULL,
                      [老化后断裂伸长率最小中间值_检测结论] nvarchar(50) NULL,
                      [老化后断裂伸长率最小中间值_判定结果] nvarchar(50) NULL,

                      [老化后抗张强度最大中间值_指标要求] nvarchar(50) NULL,
                      [老化后抗张强度最大中间值_试验结果] nvarchar(50) NULL,
                      [老化后抗张强度最大中间值_检测结论] nvarchar(50) NULL,
                      [老化后抗张强度最大中间值_判定结果] nvarchar(50) NULL,

                      [老化后断裂伸长率最大中间值_指标要求] nvarchar(50) NULL,
                      [老化后断裂伸长率最大中间值_试验结果] nvarchar(50) NULL,
                      [老化后断裂伸长率最大中间值_检测结论] nvarchar(50) NULL,
                      [老化后断裂伸长率最大中间值_判定结果] nvarchar(50) NULL,

                      [热延伸_指标要求1] nvarchar(50) NULL,
                      [热延伸_试验结果1] nvarchar(50) NULL,
                      [热延伸_检测结论1] nvarchar(50) NULL,
                      [热延伸_判定结果1] nvarchar(50) NULL,

                      [热延伸_指标要求] nvarchar(50) NULL,
                      [热延伸_试验结果] nvarchar(50) NULL,
                      [热延伸_检测结论] nvarchar(50) NULL,
                      [热延伸_判定结果] nvarchar(50) NULL,

                      [热收缩_指标要求] nvarchar(50) NULL,
                      [热收缩_试验结果] nvarchar(50) NULL,
                      [热收缩_检测结论] nvarchar(50) NULL,
                      [热收缩_判定结果] nvarchar(50) NULL,
                        )"
            });
        }

    }
}
