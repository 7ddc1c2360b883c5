/*
 * Copies the query-sample settings of each given project from the current database (FC1) into a
 * target database under the target FC. For each project it reads the source list rows and
 * soft-deletes the target's live list and set rows in one transaction. It then bulk-copies each
 * list row and its set rows, pointing the set rows at the new list RowID. Errors are gathered per
 * project into the caller's list, and the loop continues.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZrSuperAdminTool
{
    /// <summary>
    /// 样品查询设置推送：T_CM_QuerySampleList 与其明细 T_CM_QuerySampleSet。
    /// </summary>
    public class PushQuerySampleSetting
    {
        /// <summary>
        /// Connection used for every write and for the new-ID lookup; source reads go through the
        /// runtime's own connection.
        /// </summary>
        readonly string target_connection_string;
        readonly string targetFC;

        public PushQuerySampleSetting(string target_connection_string, string fc)
        {
            this.target_connection_string = target_connection_string;
            targetFC = fc;
        }

        /// <summary>
        /// 逐个项目：目标库中该项目的原设置置为删除，再复制当前库的设置；明细指向复制后的新行。
        /// 错误加入 list_error，继续下一个项目。
        /// </summary>
        public void Do(List<string> list_zrcode, List<string> list_error)
        {
            // Each project runs in its own try, so one failure adds an error line and the next
            // project still runs.
            foreach (var zrcode in list_zrcode)
            {
                try
                {
                    var dtList = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT * FROM T_CM_QuerySampleList WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'", EscapeSql(zrcode), EscapeSql(ZrApplicationMap.ApplicationData.FC1)));
                    // With no live source rows, the target is left as it is, and its rows are not
                    // deleted either.
                    if (dtList == null || dtList.Rows.Count == 0) continue;

                    // Set rows are deleted first because their subquery finds list rows only while
                    // those rows still have IsDel=0; in the reverse order it would match nothing.
                    BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTranForConnstring(target_connection_string, new List<string>()
                    {
                        string.Format("UPDATE T_CM_QuerySampleSet SET IsDel=1 WHERE IsDel=0 AND FC='{1}' AND QuerySampleID IN (SELECT RowID FROM T_CM_QuerySampleList WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}')", EscapeSql(zrcode), EscapeSql(targetFC)),
                        string.Format("UPDATE T_CM_QuerySampleList SET IsDel=1 WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'", EscapeSql(zrcode), EscapeSql(targetFC))
                    });

                    foreach (DataRow row in dtList.Rows)
                    {
                        int oldID = Convert.ToInt32(row["RowID"]);
                        // Clone copies the schema only and ImportRow adds this one row, so each
                        // bulk copy inserts a single list row.
                        var dtOne = dtList.Clone();
                        dtOne.ImportRow(row);
                        dtOne.Rows[0]["FC"] = targetFC;
                        BRARITOR.Runtime.SQLObbeVik.DoSqlBulkCopy(target_connection_string, "T_CM_QuerySampleList", dtOne);
                        // The code takes the just-copied row to be the live row with the highest
                        // RowID for this project and target FC.
                        int newID = Convert.ToInt32(BRARITOR.Runtime.SQLObbeVik.GetSingle(target_connection_string,
                            string.Format("SELECT MAX(RowID) FROM T_CM_QuerySampleList WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'", EscapeSql(zrcode), EscapeSql(targetFC))));

                        var dtSet = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT * FROM T_CM_QuerySampleSet WHERE IsDel=0 AND QuerySampleID={0} AND FC='{1}'", oldID, EscapeSql(ZrApplicationMap.ApplicationData.FC1)));
                        // This continue moves to the next list row, not to the next project.
                        if (dtSet == null || dtSet.Rows.Count == 0) continue;
                        foreach (DataRow set in dtSet.Rows)
                        {
                            // Example: source set rows under list row 15 are re-pointed to the new
                            // RowID, say 230, and stamped with the target FC.
                            set["QuerySampleID"] = newID;
                            set["FC"] = targetFC;
                        }
                        BRARITOR.Runtime.SQLObbeVik.DoSqlBulkCopy(target_connection_string, "T_CM_QuerySampleSet", dtSet);
                    }
                }
                catch (Exception ex)
                {
                    list_error.Add(string.Format("样品查询设置推送失败，项目：{0}，{1}", zrcode, ex.Message));
                }
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside '…' literals: a'b becomes a''b. Null stays null,
        /// which string.Format prints as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
