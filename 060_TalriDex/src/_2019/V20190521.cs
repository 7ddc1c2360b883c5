/*
 * Returns two Classify.Code statements: a getSql_AddColumn result giving T_SYS_Contract an int
 * ContractIDSerialNum, then a guarded CREATE TABLE for T_CK_ContractIDSetting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrTools;
namespace TalriDex._2019
{
    class V20190521 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The CREATE runs only when sysobjects lists no user table with this name.
            // ContractID_HaveYear, HaveMonth and HaveDay are bit flags, each followed by a
            // ContractID_Division column of nvarchar(20). RowID is an identity without a key
            // constraint, and RestartSerialContractID and IsDel default to 0.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 getSql_AddColumn("T_SYS_Contract ","ContractIDSerialNum","int",true,"0"),
                 @"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_ContractIDSetting]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                     CREATE TABLE [dbo].[T_CK_ContractIDSetting](
	                [RowID] [int] IDENTITY(1,1) NOT NULL,
	                [ContractID_Prefix] [nvarchar](20) NULL,
	                [ContractID_HaveYear] [bit] NULL,
	                [ContractID_YearLength] [int] NULL,
	                [ContractID_Division1] [nvarchar](20) NULL,
	                [ContractID_HaveMonth] [bit] NULL,
                    [ContractID_Division2] [nvarchar](20) NULL,
	                [ContractID_HaveDay] [bit] NULL,
	                [ContractID_Division3] [nvarchar](20) NULL,
	                [ContractID_SerialLength] [int] NULL,
	                [ContractID_Suffix] [nvarchar](20) NULL,
	                [ContractID_Start] [nvarchar](50) NULL,
	                [RestartSerialContractID] [bit] DEFAULT (0),
	                [ZrCode] [varchar](20) NULL,
	                [IsDel] [bit] NULL DEFAULT (0),
	                [ContractID_SerialMode] [nvarchar](20) NULL,
	                [FC] [varchar](100) NULL
                    )"
            });
        }
    }
}
