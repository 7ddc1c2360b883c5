/*
 * Holds two schema steps: V20180518 creates the T_CK_ReportIDMarks table, and the nested class
 * V2018051802 adds a TrustId column to T_RP_TrustReportData. The CREATE TABLE has no existence
 * guard, so it expects the table to be absent. The new table has an identity primary key RowID
 * starting at 1, an IsDel column defaulting to 0 and a CreateDateTime column defaulting to
 * getdate(). ZRCode, SampleID and FC are required, and the optional Marks column is pinned to the
 * Chinese_PRC_CI_AS collation.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告项目标记表
    /// </summary>
    class V20180518 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                #region 创建报告项目标记表
@"CREATE TABLE [dbo].[T_CK_ReportIDMarks] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [ZRCode] varchar(20) NOT NULL ,
                        [SampleID] varchar(100) NOT NULL ,
                        [FC] varchar(50) NOT NULL,
                        [Marks] varchar(1000) COLLATE Chinese_PRC_CI_AS NULL
                    )"
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

        /// <summary>
        /// 委托报告数据表
        /// </summary>
        internal class V2018051802 :UpBase, IUp
        {
            /// <summary>
            /// The nested type is reached as V20180518.V2018051802. Like its outer class, it
            /// implements IUp explicitly, so GetScript is callable only through an IUp reference.
            /// It returns one getSql_AddColumn statement for a varchar(50) TrustId column, with no
            /// default argument.
            /// </summary>
            System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
            {
                #region 增加字段               
                System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
                { 
                    #region 委托报告数据表
                    getSql_AddColumn("T_RP_TrustReportData","TrustId","varchar(50)",true),
                    #endregion
                };

                return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
                #endregion
            }

        }
    } 
}
