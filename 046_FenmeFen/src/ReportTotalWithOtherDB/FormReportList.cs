/*
 * Lets the user pick a remote site, filter its reports, list up to 100 of them and open one report
 * as a PDF. The Shown handler fills bllTeledata.ListSiteInfo from GetAllSite, and every later
 * lookup depends on that list. BllTeledata keeps one verified database helper per site name, so
 * the connection test and account check run only on the first request for a site. A query stores
 * currentSiteName, and viewing a report later sends that name, together with the hidden RowID of
 * the selected row, back through the same helper. The BllTeledata methods return a Tuple whose
 * Item1 is an error message, empty or null on success, and whose Item2 is the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZrUserFormBase;
using BRARITOR.Base.CommonFunctions;
using System.Drawing;
using BRARITOR.DB;
using BRARITOR.SystemExtendFunction;
using System.IO;
using ZrReportCommon;
using Newtonsoft.Json;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.ZrLog;
using ZrApplicationMap;
using ZrSampleFlowCommon;

namespace FenmeFen.ReportTotalWithOtherDB
{
    public partial class FormReportList : FormListBase
    {
        /// <summary>
        /// Holds the site list and the per-site helper cache that both the query and the file
        /// download rely on.
        /// </summary>
        readonly BllTeledata bllTeledata;
        readonly BllReportTotalWithOtherDB bllReportTotalWithOtherDB;

        /// <summary>
        /// Set at the start of each query; btnViewReport_Click uses it to choose which site to
        /// fetch the file from.
        /// </summary>
        string currentSiteName;

        public FormReportList()
        {
            InitializeComponent();

            this.bllTeledata = new BllTeledata();
            this.bllReportTotalWithOtherDB = new BllReportTotalWithOtherDB();

            // Runs after the form is displayed; if GetAllSite returns null the combo stays empty,
            // so the site check in btnQuery_Click always stops the query.
            this.Shown += (s, e) =>
            {
                bllTeledata.ListSiteInfo = bllReportTotalWithOtherDB.GetAllSite(ApplicationData.FC1);
                if (bllTeledata.ListSiteInfo == null) return;

                // The combo holds only names, so instanceDbHelper later finds the site by Name and
                // takes the first match.
                this.cmbSite.Items.AddRange(bllTeledata.ListSiteInfo.Select(i => i.Name).ToArray());
            };

            //日期格式化
            this.dgvData.CellFormatting += (s1, e1) =>
            {
                // Matches columns whose alias ends in 日期, such as 委托日期 from GetReportList, and
                // shows their values through ToZrDate.
                if (this.dgvData.Columns[e1.ColumnIndex].Name.EndsWith("日期") && !string.IsNullOrEmpty(e1.Value.ToString()))
                {
                    e1.Value = ((DateTime)e1.Value).ToZrDate();
                }
            };
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (cmbSite.SelectedIndex == -1)
            {
                MsgShow.MsgWarm("请选择站点。", "系统消息");
                return;
            }

            Loading loading = new Loading();

            // The combo is a DropDownList, so Text is always one of the site names added on Shown.
            currentSiteName = cmbSite.Text;

            // A non-empty Item1 means the connection, the account check or the site lookup failed,
            // and the grid keeps its previous rows.
            var resultTuple = bllTeledata.GetReportList(currentSiteName, getWhere());
            if (!string.IsNullOrEmpty(resultTuple.Item1))
            {
                loading.HideLoading();
                MsgShow.MsgWarm(resultTuple.Item1, "系统消息");
                return;
            }

            dgvData.DataSource = resultTuple.Item2;
            // RowID stays in the data source but is hidden, because btnViewReport_Click reads it
            // to find the file.
            Helper.DGV_HideColumn(this.dgvData, "RowID");

            loading.HideLoading();
        }

        /// <summary>
        /// Where   AND c.ProjectName LIKE '%{0}%'   AND c.TrustDepartmentName LIKE '%{0}%'  AND a.ReportID LIKE '%{0}%'  AND c.TrustDate>='{0} 00:00:00'  
        /// </summary>
        /// <returns></returns>
        private string getWhere()
        {
            // Every fragment starts with " AND" and is appended right after the fixed WHERE in
            // GetReportList, using its aliases a and c; the result is empty when no filter is set.
            // For example, ticking only the From date of 委托日期 adds " AND c.TrustDate>='<date>
            // 00:00:00'", and a To date adds a bound at 23:59:59 of that day.
            StringBuilder sb = new StringBuilder();

            // Text filters are trimmed, single quotes are doubled, and the value is wrapped in %
            // for a substring match.
            if (!string.IsNullOrEmpty(this.txbProjectName.Text.Trim()))
                sb.AppendFormat(" AND c.ProjectName LIKE '%{0}%'", this.txbProjectName.Text.Trim().Replace("'", "''"));
            if (!string.IsNullOrEmpty(this.txbTrustOrg.Text.Trim()))
                sb.AppendFormat(" AND c.TrustDepartmentName LIKE '%{0}%'", this.txbTrustOrg.Text.Trim().Replace("'", "''"));
            if (!string.IsNullOrEmpty(this.txbReportID.Text.Trim()))
                sb.AppendFormat(" AND a.ReportID LIKE '%{0}%'", this.txbReportID.Text.Trim().Replace("'", "''"));

            if (this.dtp委托From.Checked)
                sb.AppendFormat(" AND c.TrustDate>='{0} 00:00:00'", this.dtp委托From.Value.ToZrDate());
            if (this.dtp委托To.Checked)
                sb.AppendFormat(" AND c.TrustDate<='{0} 23:59:59'", this.dtp委托To.Value.ToZrDate());

            if (this.dtpReportCreateFrom.Checked)
                sb.AppendFormat(" AND a.CreateDateTime>='{0} 00:00:00'", this.dtpReportCreateFrom.Value.ToZrDate());
            if (this.dtpReportCreateTo.Checked)
                sb.AppendFormat(" AND a.CreateDateTime<='{0} 23:59:59'", this.dtpReportCreateTo.Value.ToZrDate());

            return sb.ToString();
        }

        private void btnViewReport_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when no row is selected.
            if (dgvData.Rows.Count == 0 || dgvData.CurrentRow == null)
            {
                MsgShow.MsgWarm("请选择要查看的报告。", "系统消息");
                return;
            }

            int reportRowID = dgvData.CurrentRow.Cells["RowID"].Value.ObjectToInt();

            var resultTuple = bllTeledata.GetReportFile(currentSiteName, reportRowID);
            if (!string.IsNullOrEmpty(resultTuple.Item1))
            {
                MsgShow.MsgWarm(resultTuple.Item1, "系统消息");
                return;
            }

            if (string.IsNullOrEmpty(resultTuple.Item2))
            {
                MsgShow.MsgWarm("没有取得报告，未知错误。", "系统消息");
                return;
            }

            // Opens the PDF preview for the temporary file that GetReportFile wrote.
            new PdfPreview(resultTuple.Item2, ApplicationData.AppIcon, null);
        }

        #region 记录的管理操作

        private void btnViewTrustFile_Click(object sender, EventArgs e)
        {
            MsgTips.Show("暂未实现", 2, ContentAlignment.MiddleCenter, 300);
        }

        private void btnViewTrustFileAtta_Click(object sender, EventArgs e)
        {
            MsgTips.Show("暂未实现", 2, ContentAlignment.MiddleCenter, 300);
        }
        #endregion
    }

    public class SiteInfo2
    {
        public string Name { get; set; }
        public string WebApiUrl { get; set; }
        public string UserCode { get; set; }
        public string PWD { get; set; }
        public BRARITOR.Base.SystemInfo.bratalinEnum.UrlClassifyEnum UrlClassify { get; set; }
    }

    public class BllTeledata
    {
        public List<BRARITOR.Model.SiteInfo> ListSiteInfo;
        /// <summary>
        /// Keyed by site name; only helpers that passed both the connection test and the account
        /// check are added.
        /// </summary>
        Dictionary<string, AbstractDBHelper> dictTeledataDBHelper;

        public BllTeledata()
        {
            this.dictTeledataDBHelper = new Dictionary<string, AbstractDBHelper>();
        }

        public Tuple<string, DataTable> GetReportList(string siteName, string where)
        {
            var resultTuple = instanceDbHelper(siteName);
            if (!string.IsNullOrEmpty(resultTuple.Item1))
                return new Tuple<string, DataTable>(resultTuple.Item1, null);

            StringBuilder sb = new StringBuilder();
            // TOP 100 caps the list. The sample name falls back to b.Name when CustomName is null
            // or empty, and the Chinese aliases become the grid headers.
            sb.Append("SELECT TOP 100 a.RowID,CASE WHEN ISNULL(b.CustomName,'')='' THEN b.Name ELSE b.CustomName END 样品名称");
            sb.Append(",a.ReportId 报告编号,c.TrustDate 委托日期,c.ProjectName 工程名称,c.TrustDepartmentName 委托单位");
            sb.Append(" FROM T_RP_TrustReportData a ");
            sb.Append(" LEFT JOIN T_BASE_JCTreeForUser b ON a.ZrCode=b.ZRCode AND a.FC=b.FC");
            sb.Append(" LEFT JOIN T_CK_CheckCommonInfo c ON a.ZrCode=c.ZRCode AND a.FC=c.FC AND a.TrustId=c.TrustID AND a.ReportId=c.ReportID");
            sb.Append(" WHERE a.IsDel=0AND b.IsDel=0 AND c.IsDel=0 AND a.ReportType='报告' ");

            if (!string.IsNullOrEmpty(where))
                sb.Append(where);

            var resultTable = resultTuple.Item2.QueryTableWithArrayByte(sb.ToString());

            return new Tuple<string, DataTable>(null, resultTable);
        }

        /// <summary>
        /// Checks the cache first. On a miss it finds the site in ListSiteInfo, so ListSiteInfo
        /// must already be filled. It then opens a Web API helper, tests the connection and checks
        /// the configured account before caching the helper.
        /// </summary>
        private Tuple<string, AbstractDBHelper> instanceDbHelper(string siteName)
        {
            if (dictTeledataDBHelper.ContainsKey(siteName)) return new Tuple<string, AbstractDBHelper>(null, dictTeledataDBHelper[siteName]);

            var si = ListSiteInfo.Where(i => i.Name == siteName).FirstOrDefault();
            if (si == null)
            {
                ZrLog4Net.File.WriteLine(siteName + ",站点连接未知。");
                return new Tuple<string, AbstractDBHelper>(siteName+",站点连接未知。", null);
            }

            var dbHelper = AbstractDBHelper.Instance(DBConnClassify.WebApi, si.WebApiUrl);
            string err = dbHelper.TestConnect();
            if (!string.IsNullOrEmpty(err))
            {
                // The logged configuration includes the name, URL and user code but not the
                // password.
                ZrLog4Net.File.WriteLine(string.Format("{0},站点服务连接失败，错误信息：{1}，配置信息：{2}", siteName,err, JsonConvert.SerializeObject(new { si.Name, si.WebApiUrl, si.UserCode })));
                return new Tuple<string, AbstractDBHelper>(err, null);
            }

            // The stored password is decrypted with DES, then UserCode followed by that password
            // is hashed with SHA-256 and compared with the Password column.
            string userPwd = DES.Decrypt(si.PWD);
            string encryptionUserPwd = Hash.GetSHA256HashFromString(si.UserCode + userPwd);

            string sql = string.Format("SELECT 1 FROM T_SYS_UserInfo WHERE IsDel=0 AND Status=1 AND UserCode='{0}' AND Password='{1}'", (si.UserCode ?? string.Empty).Replace("'", "''"), encryptionUserPwd);
            string result = dbHelper.GetSingle(sql).ObjectToString();
            // Any result other than "1", including null, means no active user matched; the helper
            // is not cached, so the next call checks again.
            if (result != "1") return new Tuple<string, AbstractDBHelper>(string.Format("配置的账号:{0},与密码不匹配，或者账号已被停用。", si.UserCode), null);

            dictTeledataDBHelper.Add(siteName, dbHelper);

            return new Tuple<string, AbstractDBHelper>(null, dbHelper);
        }

        public Tuple<string, string> GetReportFile(string siteName, int reportRowID)
        {
            var resultTuple = instanceDbHelper(siteName);
            if (!string.IsNullOrEmpty(resultTuple.Item1))
                return new Tuple<string, string>(resultTuple.Item1, null);


            // Reads the ReportFile column of the row with this RowID as a byte array.
            var result = resultTuple.Item2.GetSingleWithArrayByte(string.Format("SELECT ReportFile FROM T_RP_TrustReportData WHERE RowID={0}", reportRowID));
            if (result == null) return new Tuple<string, string>("没有报告文件。", null);

            // Writes the bytes to a new PDF path from ReportTool and returns that path for the
            // preview.
            string file = ReportTool.GetNewPdfFilePath(null);
            File.WriteAllBytes(file, (byte[])result);

            return new Tuple<string, string>(null, file);
        }
    }
}
