/*
 * Shows today's date in a top label. When the form loads, it fills a read-only grid with today's
 * undeleted notices for the current FC1 or for 'ALL', newest first. The grid's column headers come
 * from the SQL aliases.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrToday
{
    /// <summary>
    /// 今日：当天的日期和本单位当天的系统消息
    /// </summary>
    public class FormMain : Form
    {
        public FormMain()
        {
            Text = "今日";
            Name = "FormMain";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(720, 420);
            var grid = new DataGridView
            {
                Name = "dgvNotice",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            // The Fill grid is added before the Top label so that docking places the label first
            // and the grid takes the remaining space.
            Controls.Add(grid);
            Controls.Add(new Label
            {
                Name = "lblToday",
                Text = DateTime.Now.ToString("yyyy年MM月dd日 dddd"),
                Dock = DockStyle.Top,
                Height = 36,
                Font = new Font(Font.FontFamily, 14F),
                TextAlign = ContentAlignment.MiddleLeft
            });
            // CONVERT(varchar(10),GETDATE(),120) gives 'yyyy-mm-dd', which is today at 00:00, so
            // notices from midnight onward are listed. The query runs once at Load and is not
            // refreshed afterwards.
            Load += (s, e) => grid.DataSource = SQLObbeVik.QueryTable(
                "SELECT Title AS 标题,Body AS 内容,FromUserName AS 发送人,CreateDateTime AS 时间 FROM T_SYS_Notice " +
                "WHERE IsDel=0 AND FC IN ('ALL','" + (ApplicationData.FC1 ?? "").Replace("'", "''") + "') " +
                "AND CreateDateTime>=CONVERT(varchar(10),GETDATE(),120) ORDER BY CreateDateTime DESC");
        }
    }
}
