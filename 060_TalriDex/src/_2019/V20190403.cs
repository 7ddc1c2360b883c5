/*
 * Creates two tables for check-date arrangement, a configuration table and a data table. Each is
 * guarded by an existence test, so running the list again leaves them alone. GetScript is an
 * explicit IUp implementation, so it can only be called through an IUp reference, and it returns
 * the two statements tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    class V20190403 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            List<string> upList = new List<string>();

            // The guard checks only that a user table of this name exists, not its columns, so an
            // existing table of another shape is kept as is. RowID is an identity starting at 1
            // with step 1, and IsDel, Disabled and CreateDateTime fill themselves when omitted.
            upList.Add(@"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_CheckDateArrangementConfig]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [T_CK_CheckDateArrangementConfig] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [IsDel] [bit]  NOT NULL DEFAULT (0),
                    [CreateDateTime] [datetime]  NOT NULL DEFAULT (getdate()),
                    [ZrCode] [varchar]  (50) NOT NULL,
                    [Disabled] [bit]  NOT NULL DEFAULT (0),
                    [TimeValue] [int]  NULL,
                    [TriggerDescription] [varchar]  (100) NULL,
                    [TriggerType] [varchar]  (50) NOT NULL,
                    [TriggerControlOrField] [varchar]  (200) NULL,
                    [TriggerControlOrFieldScript] [varchar]  (1000) NULL,
                    [TriggerScriptTableNames] [varchar]  (300) NULL,
                    [TriggerCondition] [varchar]  (500) NULL,
                    [CalculatedControlOrField] [varchar]  (200) NULL,
                    [CalculationFormula] [varchar]  (100) NULL,
                    [AgeDay] [varchar]  (50) NULL,
                    [CurrentStep] [varchar]  (50) NULL,
                    [FC] [varchar]  (100) NULL)");

            // ConfigRowID and ConfigTriggerDescription are plain columns with no foreign key
            // declared here, so matching a data row to its config row is left to the code that
            // writes them.
            upList.Add(@"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_CheckDateArrangementData]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [T_CK_CheckDateArrangementData] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [IsDel] [bit]  NOT NULL DEFAULT (0),
                    [CreateDateTime] [datetime]  NOT NULL DEFAULT (getdate()),
                    [ZrCode] [varchar]  (50) NULL,
                    [SampleID] [varchar]  (100) NULL,
                    [AgeDay] [varchar]  (50) NULL,
                    [ConfigRowID] [int]  NULL,
                    [ConfigTriggerDescription] [varchar]  (100) NULL,
                    [IsTriggerCalculation] [bit]  NULL DEFAULT (0),
                    [FC] [varchar]  (100) NULL)");
            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}
