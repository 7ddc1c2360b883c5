/*
 * Drives the form that records remarks on the database's procedures and views, calling its private
 * toolbar handlers through reflection and reading its grid. The constructor points Runtime and
 * ApplicationData at the fixture folder and runs Runtime.Init before the form opens, so the form's
 * queries reach the fixture's database. After the form closes, the test checks the saved rows in
 * T_SYS_DBProgrammeRemark directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using DataBaseRemark;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 080_DataBaseRemark (ZR.DataBaseRemark): remarks on the database's procedures and views in
    /// FormDbObjectRemark, against the stand-in.
    /// </summary>
    public class DataBaseRemarkTests : IClassFixture<StandInFixture>
    {
        public DataBaseRemarkTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
        }

        /// <summary>
        /// Reads a private instance field by name. If the field is renamed, GetField returns null
        /// and the call fails with a null reference.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Invokes a private click handler with a null sender and empty arguments, in the same way
        /// the designer's event wiring would call it.
        /// </summary>
        private static void Click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        [Fact]
        public void ObjectsAreSyncedAndTheirRemarksSaved()
        {
            var db = Runtime.SQLObbeVik;
            db.ExecuteSql("CREATE VIEW v_Trust AS SELECT UserCode, UserName FROM T_SYS_UserInfo");
            db.ExecuteSql("CREATE PROCEDURE p_GetUser @code varchar(30) AS SELECT * FROM T_SYS_UserInfo WHERE UserCode=@code");
            var form = new FormDbObjectRemark();
            var grid = Field<DataGridView>(form, "dataGridView1");
            // OK answers every message box the handlers raise, and the number of texts collected
            // is checked after the first save.
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                // Nothing recorded yet: the list opens empty, and 同步未存在对象 records the objects.
                form.Show();
                Assert.Equal(0, grid.Rows.Count);
                Click(form, "toolStripButton5_Click");
                int synced = grid.Rows.Count;
                // At least two: the view and the procedure just created, plus any objects the
                // database already held.
                Assert.True(synced >= 2);
                db.ExecuteSql("CREATE PROCEDURE p_Second AS SELECT 1");
                Click(form, "toolStripButton5_Click");
                // A second sync adds only the new procedure, so objects already recorded are not
                // duplicated.
                Assert.Equal(synced + 1, grid.Rows.Count);
                var rows = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["ObjectName"].Value.ToString());
                Assert.Equal("存储过程", rows["p_Second"].Cells["对象类别"].FormattedValue);
                Click(form, "btnModify_Click");
                // The handlers have shown five messages so far. This count changes if any step
                // adds or drops a dialog.
                Assert.Equal(5, closer.Texts.Count);
                rows["p_GetUser"].Cells["备注"].Value = "按用户代码查用户";
                rows["p_GetUser"].Cells["标签"].Value = "用户";
                rows["v_Trust"].Cells["备注"].Value = "委托视图";
                Click(form, "btnModify_Click");
                form.Close();
            }
            // Ordering by name gives p_GetUser, p_Second, v_Trust, and the row indexes below rely
            // on that order.
            DataTable dt = db.QueryTable("SELECT ObjectName,XType,Tag,Remark FROM T_SYS_DBProgrammeRemark WHERE IsDel=0 AND ObjectName IN ('p_GetUser','p_Second','v_Trust') ORDER BY ObjectName");
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("用户", dt.Rows[0]["Tag"].ToString());
            Assert.Equal("按用户代码查用户", dt.Rows[0]["Remark"].ToString());
            // p_Second was never edited, so it is saved with an empty remark.
            Assert.Equal("", dt.Rows[1]["Remark"].ToString());
            Assert.Equal("V", dt.Rows[2]["XType"].ToString());
            Assert.Equal("委托视图", dt.Rows[2]["Remark"].ToString());
        }
    }
}
