/*
 * Collects a target database's server, name, user and password in a two-row grid and turns them
 * into a DBConnString. GetDBConnString fills Error when a required value is missing. Callers read
 * Error before building the connection from ToString.
 */
using System.Windows.Forms;

namespace ZrSuperAdminTool.Uc
{
    /// <summary>
    /// 目标数据库连接：服务器、数据库、用户名与密码。
    /// </summary>
    public class UCDataBaseConfig : UserControl
    {
        readonly TextBox txbServer = new TextBox { Name = "txbServer" };
        readonly TextBox txbDataBase = new TextBox { Name = "txbDataBase" };
        readonly TextBox txbUser = new TextBox { Name = "txbUser" };
        readonly TextBox txbPassword = new TextBox { Name = "txbPassword", UseSystemPasswordChar = true };

        public UCDataBaseConfig()
        {
            // Two rows of two fields: server and database, then user and password.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 2 };
            // Each pass adds a 70-pixel label column, a half-width input column and a half-height
            // row, so two passes give four columns and two rows.
            for (int i = 0; i < 2; i++)
            {
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                table.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            }
            add(table, 0, 0, "服务器", txbServer);
            add(table, 0, 2, "数据库", txbDataBase);
            add(table, 1, 0, "用户名", txbUser);
            add(table, 1, 2, "密码", txbPassword);
            Controls.Add(table);
            Size = new System.Drawing.Size(520, 64);
        }

        static void add(TableLayoutPanel table, int row, int column, string text, TextBox box)
        {
            box.Dock = DockStyle.Fill;
            // The label goes at column and its box at column + 1, so columns 0 and 2 start the two
            // pairs in a row.
            table.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft }, column, row);
            table.Controls.Add(box, column + 1, row);
        }

        /// <summary>
        /// 取得输入的连接；缺少服务器、数据库或用户名时 Error 给出提示。
        /// </summary>
        public DBConnString GetDBConnString()
        {
            var cs = new DBConnString
            {
                Server = txbServer.Text.Trim(),
                DataBase = txbDataBase.Text.Trim(),
                User = txbUser.Text.Trim(),
                Password = txbPassword.Text
            };
            // Only the first missing value is reported, checked in the order server, database,
            // user; the password is taken untrimmed and may be empty.
            if (cs.Server.Length == 0) cs.Error = "请输入目标库的服务器。";
            else if (cs.DataBase.Length == 0) cs.Error = "请输入目标库的数据库名称。";
            else if (cs.User.Length == 0) cs.Error = "请输入目标库的用户名。";
            return cs;
        }
    }

    /// <summary>
    /// 数据库连接；ToString 给出 SQL Server 的连接字符串。
    /// </summary>
    public class DBConnString
    {
        public string Server { get; set; }
        public string DataBase { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// 不为空时，连接信息不完整
        /// </summary>
        public string Error { get; set; }

        public override string ToString()
        {
            // SqlConnectionStringBuilder quotes values as needed, so a password holding a
            // semicolon stays one value.
            return new System.Data.SqlClient.SqlConnectionStringBuilder
            {
                DataSource = Server,
                InitialCatalog = DataBase,
                UserID = User,
                Password = Password
            }.ConnectionString;
        }
    }
}
