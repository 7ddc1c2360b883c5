/*
 * Returns a Code-classified script creating T_RP_AppSignImage, which holds a SignImage image
 * column per row. SampleID is a required varchar(60), while AgeDay, Classify, UserCode and
 * SignImage may be left NULL. RowID is an identity key, and CreateDateTime defaults to getdate().
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171213 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
               @"CREATE TABLE [dbo].[T_RP_AppSignImage] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] varchar(255) NOT NULL DEFAULT 0 ,
                        [CreateDateTime] datetime NOT NULL DEFAULT getdate() ,
                        [SampleID] varchar(60) NOT NULL,
                        [AgeDay] varchar(10),
                        [Classify] nvarchar(10),
                        [UserCode] varchar(20),
                        [SignImage] IMAGE 
                        )"
            });
        }
    }
}
