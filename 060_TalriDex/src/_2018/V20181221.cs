/*
 * Creates the T_CHK_BetonRate1 table when no user table of that name exists, so running the script
 * again leaves an existing table and its data as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalriDex._2018
{
    class V20181221 : UpBase, IUp
    {
        #region IUp 成员

        /// <summary>
        /// Implemented explicitly, so this GetScript can be called only through an IUp reference,
        /// not through a V20181221 variable.
        /// </summary>
        Tuple<Classify, List<string>> IUp.GetScript()
        {

           

            // New rows get RowID from the identity (seed 1, step 1), CreateDateTime from getdate()
            // and IsDel 0 unless the insert supplies them.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                #region 创建表　

                 @"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CHK_BetonRate1]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [dbo].[T_CHK_BetonRate1](
	                [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1),
                    [CreateDateTime] [datetime] DEFAULT getdate(),
                    [IsDel] [bit]  DEFAULT 0,
	                [SampleID] [varchar](100) NULL,	           
	                [FC] [nvarchar](100) NULL
	                )"

                #endregion 
            });
        }

        #endregion
    }
}
