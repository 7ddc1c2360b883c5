/*
 * Creates T_CM_CheckCommonInfoControlSetWeb and T_CM_CheckCommonInfoFieldSetWeb, each behind its
 * own object_id guard, so either is created independently when missing. Both share RowID, IsDel,
 * CreateDateTime, DeleteDateTime, MachineInfo, ZRCode, FC and CHKFromType. The first adds only
 * ControlSetting. The second adds field-level columns such as FieldName, FieldType, FieldLength,
 * IsMust and TabIndex.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    /// <summary> 网页端委托信息控件与字段配置表
    /// 
    /// </summary>
    internal class V20190915 : UpBase, IUp
    {
        /// <summary>
        /// Apart from RowID, IsDel and CreateDateTime, every column in both tables is nullable, so
        /// an INSERT may leave any of them out.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // ControlSetting uses the legacy text type, which has no fixed length limit but cannot
            // be compared with = or sorted in SQL Server. FieldText is nvarchar(30) and holds
            // Unicode, while FieldName is varchar(30) and does not.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
            @"IF(object_id('T_CM_CheckCommonInfoControlSetWeb','U') IS NULL) CREATE TABLE [dbo].[T_CM_CheckCommonInfoControlSetWeb] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [DeleteDateTime] datetime NULL ,
                        [MachineInfo] varchar(30) COLLATE Chinese_PRC_CI_AS NULL,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [CHKFromType] nvarchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ControlSetting] text COLLATE Chinese_PRC_CI_AS NULL
                        )",
            @"IF(object_id('T_CM_CheckCommonInfoFieldSetWeb','U') IS NULL) CREATE TABLE [dbo].[T_CM_CheckCommonInfoFieldSetWeb] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [DeleteDateTime] datetime NULL ,
                        [MachineInfo] varchar(30) COLLATE Chinese_PRC_CI_AS NULL,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [CHKFromType] nvarchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ControlName] nvarchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FieldText] nvarchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FieldName] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FieldType] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FieldLength] int NULL ,
                        [IsMust] bit NULL ,
                        [IsReadOnly] bit NULL ,
                        [EnumType] int NULL ,
                        [RoundOffFormat] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ValidFormat] nvarchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                        [DataFormat] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [TabIndex] int NULL ,
                        [TableOrder] nvarchar(50) COLLATE Chinese_PRC_CI_AS NULL
                        )"
         });
        }


    }
}
