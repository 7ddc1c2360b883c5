/*
 * Copies SampleID and FC from T_CHK_BetonRate into T_CHK_BetonRate1, leaving the other columns to
 * their defaults or NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2018122103 : UpBase, IUp
    {
        #region IUp 成员

        public Tuple<Classify, List<string>> GetScript()
        {
            // The NOT EXISTS subquery does not refer to the outer row, so it only tests whether
            // the target is empty. With zero target rows every source row is copied; with one or
            // more, nothing is, so a rerun adds no duplicates.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {

                @"INSERT INTO T_CHK_BetonRate1 ([SampleID], [FC])   
                    SELECT  [SampleID],  [FC] FROM [T_CHK_BetonRate]  
                    WHERE NOT EXISTS
                    (SELECT [SampleID],[FC] FROM [T_CHK_BetonRate1])"

            });
        }

        #endregion
    }
}
