/*
 * Creates the table T_CK_Submandate with only its base columns. V20191216 later adds its business
 * fields.
 */
using BRARITOR;
using ZR.Common;
using System;
using System.Collections.Generic;
using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;

namespace TalriDex._2019
{
    class V20191213 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The create runs only when sysobjects has no object by that name, so a repeat run
            // does nothing. New rows get IsDel 0 and the current time by default, while RowID has
            // no default and must be supplied.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                //工程委托表3
                @"if not exists (SELECT 1 FROM [sysobjects] WHERE name = 'T_CK_Submandate')
                      CREATE TABLE [dbo].[T_CK_Submandate] (
                      [RowID] nvarchar(100) NOT NULL PRIMARY KEY  ,
	                  [IsDel] bit NOT NULL DEFAULT ((0)) ,
	                  [CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
                      [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL )"
            });
        }
    }
}
