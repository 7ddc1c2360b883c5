/*
 * Runs three data fixes through SQLObbeVik.ExecuteSqlTran and returns null or the exception
 * message. The first seeds three Currency tag rows in T_RP_ReportDataModel. The second copies
 * sample ids from T_CHK_Brick into T_CHK_Brick2, only when both user tables (xtype='u') exist, and
 * NOT IN keeps a rerun from inserting an id twice. The third points the ZE21001 check class at all
 * three brick tables.
 */
using System;
using System.Collections.Generic;
using ZR.Runtime;
using ZrApplicationMap;
using TalriDex.Base;

namespace TalriDex.AfterLogin.Items
{
    class V20200716:UpBase,IUpAfterLogin
    {
        string IUpAfterLogin.Name { get { return "日常升级"; } }
        string IUpAfterLogin.Up()
        {
            List<string> sqls = new List<string>(4);
            //增加报告编号委托编号等为影像附件点位
            string s1 = "IF NOT EXISTS(SELECT 1 FROM T_RP_ReportDataModel WHERE ModelID=0 AND ModelGuid='0123456789AB0123456789AB0123456789AB' AND IsDel=0)" +
            "INSERT INTO T_RP_ReportDataModel ( ModelID, ZrCode, TagName, GetField, Status, UpdateTime, IsDel, FC, ModelGuid) VALUES " +
            "('0', 'Currency', '报告编号','ReportID','1', GetDate(), '0', '{0}', '0123456789AB0123456789AB0123456789AB')," +
            "('0', 'Currency', '委托编号','TrustID', '1', GetDate(), '0', '{0}', '0123456789AB0123456789AB0123456789AB')," +
            "('0', 'Currency', '样品编号','SampleID','1', GetDate(), '0', '{0}', '0123456789AB0123456789AB0123456789AB');";
            // The guard looks for any undeleted ModelID 0 row with the fixed ModelGuid, so the
            // three rows are inserted together or not at all. The same quote-doubled FC1 fills all
            // three {0} slots.
            sqls.Add(string.Format(s1, (ApplicationData.FC1 ?? string.Empty).Replace("'", "''")));
            //将砖块表的数据插入到砖块2表中
            sqls.Add("IF EXISTS (SELECT 1 FROM sysobjects where id=object_id('T_CHK_Brick') AND xtype='u') IF EXISTS (SELECT 1 FROM sysobjects where id=object_id('T_CHK_Brick2') AND xtype='u') " +
                "insert into T_CHK_Brick2 (sampleid,fc) select sampleid,fc from T_CHK_Brick where sampleid not in (select sampleid from T_CHK_Brick2)");
            //砖块检测类型，包含砖块2表
            sqls.Add("update T_CK_CheckClass set tablenames='T_CHK_Brick,T_CHK_Brick1,T_CHK_Brick2' where zrcode='ZE21001'");
            try
            {
                SQLObbeVik.ExecuteSqlTran(sqls);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return null;
        }
    }
}
