/*
 * Returns a Code-classified script resizing SampleID to VARCHAR(50) in two tables. The T_UpdateLog
 * change runs only when that user table exists, while the T_CK_SampleStorage change always runs.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171207 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "IF(object_id('T_UpdateLog','U') IS NOT NULL)  ALTER TABLE T_UpdateLog ALTER COLUMN SampleID VARCHAR (50)",
                "ALTER TABLE T_CK_SampleStorage ALTER COLUMN SampleID VARCHAR (50)",
            });
        }
    }
}
