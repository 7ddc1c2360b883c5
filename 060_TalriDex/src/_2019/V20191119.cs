/*
 * Returns two UPDATEs that set IsGather on live T_CK_CheckClass rows from live
 * T_CM_AutoCheckClassSet rows with the same ZRCode and FC: 1 where a match has IsAuto=1, and 0
 * where a match has IsAuto=0.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V20191119 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Rows with no matching setting keep their value. If both kinds match, the second
            // UPDATE comes later in the list and leaves 0.
            List<string> list = new List<string>()
            {
                @"UPDATE T_CK_CheckClass SET IsGather=1 WHERE IsDel=0 AND EXISTS(SELECT 1 FROM T_CM_AutoCheckClassSet b WHERE T_CK_CheckClass.ZRCode=b.ZRCode AND T_CK_CheckClass.FC=b.FC AND b.IsAuto=1 AND b.IsDel=0)",
                @"UPDATE T_CK_CheckClass SET IsGather=0 WHERE IsDel=0 AND EXISTS(SELECT 1 FROM T_CM_AutoCheckClassSet b WHERE T_CK_CheckClass.ZRCode=b.ZRCode AND T_CK_CheckClass.FC=b.FC AND b.IsAuto=0 AND b.IsDel=0)"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
