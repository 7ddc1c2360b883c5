/*
 * Fetches, removes and records report files for samples, reports and trusts, using rows in
 * T_RP_SampleReportData and T_RP_TrustReportData together with a file server reached through Ftp.
 * The readers first work out a server path and try to download it into a new local PDF path from
 * ReportTool. When the download reports anything, they fall back to the ReportFile column. The
 * writers upload the generated file, and for report types the template's last file, before
 * building a list of SQL statements and a parallel list of parameter lists. Both lists are handed
 * together to SQLObbeVik.ExecuteSqlTran. The delete methods and AddSampleReportData also add an
 * operation-log statement from ZrLogFactory to that same batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using ZR.Runtime;
using BRARITOR.Sample.Helpers;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;
using ZrReportCommon;

namespace ZrReport
{
	/// <summary>
	/// 报告业务类
	/// </summary>
	public static class BllReport
	{
		/// <summary>
		/// 根据样品号获取报告文件
		/// </summary> 
		/// <param name="reportType">报告类型</param>
		/// <param name="sampleId">样品号</param>
		/// <param name="ageDay">龄期</param>
		/// <param name="zrCode">企业机构</param>
		/// <param name="fc">分厂</param>
		/// <returns></returns>
		public static string GetReportFileBySampleID(string ageDay, string sampleId, string reportType, string zrCode, string fc)
		{
			// A new local PDF path. Both the download and the database fallback write to this same
			// file, and it is the return value whenever either one succeeds.
			string fileName = ReportTool.GetNewPdfFilePath();
			{
				// path stays null unless the trust-wide lookup finds a stored ServerPath; while it
				// is null, control goes to the FileExplain branch below.
				string path = null;
				// When this setting is on, a report saved for any sample of the same trust may
				// stand in for the requested sample.
				if (ApplicationData.AllStepShowTrustReport)
				{
					// Finds the newest row (highest RowID) of this type and age among all
					// non-deleted samples that share the requested sample's TrustID within the
					// same ZRCode and FC. Each value passes through escapeSqlLiteral, so A'1
					// becomes A''1 and stays inside its literal.
					string sql = string.Format(@"select TOP 1 SampleID,ServerPath from T_RP_SampleReportData where SampleId IN (SELECT SampleID FROM T_CK_CheckCommonInfo where ZRCode='{3}' AND FC='{4}' AND IsDel=0 AND TrustID=(SELECT TrustID FROM T_CK_CheckCommonInfo WHERE SampleID='{0}' AND ZRCode='{3}' AND FC='{4}' AND IsDel=0)) and ReportType='{1}' and Days='{2}' AND ZrCode='{3}' AND FC='{4}' ORDER BY RowID DESC" ,escapeSqlLiteral(sampleId), escapeSqlLiteral(reportType), escapeSqlLiteral(ageDay), escapeSqlLiteral(zrCode), escapeSqlLiteral(fc));
					var dt = SQLObbeVik.QueryTableWithArrayByte(sql);
					if (BRARITOR.SystemExtendFunction.Extend.HasRows(dt))
					{
						// sampleId is replaced by the matched sample, so the FileExplain lookup
						// and the database fallback below both use that sample rather than the one
						// asked for.
						sampleId = dt.Rows[0]["SampleID"].ToString();
						path = dt.Rows[0]["ServerPath"].ToString();
					}
				}

				// Covers two cases: the setting being off, and a matched row whose ServerPath is
				// empty.
				if (BRARITOR.SystemExtendFunction.Extend.IsBlank(path))
				{
					// The report type string is mapped to a sample file enum so
					// FileExplainInstance can build the expected server location for this sample,
					// branch, institution and age.
					var sampleEnum = SampleFileEnumInstance.ToSampleFileEnumSpecial(reportType);
					FileExplain fileExplain = FileExplainInstance.GetBySampleID(sampleId, fc, zrCode, ageDay, sampleEnum, null, fileName);
					path = fileExplain.UploadPath;//优先从服务器上拿
				}

				// Download's return value is read as an error signal. A null result means the file
				// was fetched to fileName; any other value sends control on to the database
				// fallback.
				var downPath = Ftp.Download(path, fileName);
				if (downPath == null)
				{
					return fileName;
				}
			}

			// Reached only when the download did not return null. The fallback writes into the
			// same fileName.
			return getReportFileBySampleIdFromDB(ageDay, sampleId, reportType, zrCode, fc, fileName);
		}

		/// <summary>
		/// Reads the stored ReportFile bytes into localPath. In trust mode it uses the same
		/// newest-row-across-the-trust query as the caller; otherwise it matches the exact sample
		/// and takes whichever row the query returns first. It returns null when there is no row or
		/// the file is DBNull, while the ReportID and TrustID readers return an empty string in
		/// that case.
		/// </summary>
		private static string getReportFileBySampleIdFromDB(string ageDay, string sampleId, string reportType, string zrCode, string fc, string localPath)
		{
			string sql = null;
			if (ApplicationData.AllStepShowTrustReport)
			{
				sql = string.Format(@"select TOP 1 ReportFile from T_RP_SampleReportData where SampleId IN (SELECT SampleID FROM T_CK_CheckCommonInfo where ZRCode='{3}' AND FC='{4}' AND IsDel=0 AND TrustID=(SELECT TrustID FROM T_CK_CheckCommonInfo WHERE SampleID='{0}' AND ZRCode='{3}' AND FC='{4}' AND IsDel=0)) and ReportType='{1}' and Days='{2}' AND ZrCode='{3}' AND FC='{4}' ORDER BY RowID DESC",
					escapeSqlLiteral(sampleId), escapeSqlLiteral(reportType), escapeSqlLiteral(ageDay), escapeSqlLiteral(zrCode), escapeSqlLiteral(fc));
			}
			else
			{
				sql = string.Format(@"select ReportFile from T_RP_SampleReportData where SampleId='{0}' and ReportType='{1}' and Days='{2}' AND ZrCode='{3}' AND FC='{4}'",
				   escapeSqlLiteral(sampleId), escapeSqlLiteral(reportType), escapeSqlLiteral(ageDay), escapeSqlLiteral(zrCode), escapeSqlLiteral(fc));
			}

			var dt = SQLObbeVik.QueryTableWithArrayByte(sql);
			if (BRARITOR.SystemExtendFunction.Extend.HasRows(dt) && !BRARITOR.SystemExtendFunction.Extend.IsDBNull(dt.Rows[0][0]))
			{
				// Overwrites any file already at localPath with the raw column bytes.
				File.WriteAllBytes(localPath, (byte[])dt.Rows[0]["ReportFile"]);
				return localPath;
			}
			return null;
		}

		/// <summary>
		/// 根据报告编号获取报告文件
		/// </summary>
		/// <param name="reportID"></param>
		/// <param name="reportType"></param>
		/// <param name="ageDay"></param>
		/// <returns></returns>
		public static string GetReportFileByReportID(string ageDay, string reportID, string reportType, string zrCode, string fc)
		{
			// The same path serves the FTP download and the database fallback, so a successful
			// fallback returns it too.
			string fileName = ReportTool.GetNewPdfFilePath();

			if (true)
			{
				// ***** 优先从FTP获取

				string sql = string.Format(@"select TOP 1 ServerPath from T_RP_TrustReportData where ReportID='{0}' and ReportType='{1}' and Days='{2}' AND ZrCode='{3}' AND FC='{4}' ORDER BY RowID DESC",
					 escapeSqlLiteral(reportID), escapeSqlLiteral(reportType), escapeSqlLiteral(ageDay), escapeSqlLiteral(zrCode), escapeSqlLiteral(fc));
				// The newest row by RowID with this ReportID, type, age, institution and branch
				// supplies the stored server path; a blank result means none was stored.
				string path = BRARITOR.SystemExtendFunction.Extend.ObjectToString(SQLObbeVik.GetSingle(sql));

				if (BRARITOR.SystemExtendFunction.Extend.IsBlank(path))
				{
					// With no stored path, the expected trust-report location is derived from the
					// report ID.
					FileExplain fileExplain = FileExplainInstance.GetByReportID(reportID, fc, zrCode, ageDay, FileExplainTagEnum.TrustReport, null, fileName);
					path = fileExplain.UploadPath;//优先从服务器上拿
				}
				var downPath = Ftp.Download(path, fileName);
				// A null or empty result from Download counts as fetched; anything else falls
				// through to the ReportFile column.
				if (string.IsNullOrEmpty(downPath))
				{
					return fileName;
				}
			}

			// ***** 如果FTP没有文件，从数据库中获取

			string sql2 = string.Format(@"select TOP 1 ReportFile from T_RP_TrustReportData where ReportID='{0}' and ReportType='{1}' and Days='{2}' AND ZrCode='{3}' AND FC='{4}' ORDER BY RowID DESC",
					escapeSqlLiteral(reportID), escapeSqlLiteral(reportType), escapeSqlLiteral(ageDay), escapeSqlLiteral(zrCode), escapeSqlLiteral(fc));
			// Uses the same newest-row filter as the ServerPath query, this time reading the file
			// bytes.
			var dt2 = SQLObbeVik.QueryTableWithArrayByte(sql2);
			// An empty string, not null, tells the caller that neither source had the file.
			if (dt2 == null || dt2.Rows.Count == 0 || Extend.IsDBNull(dt2.Rows[0]["ReportFile"])) return "";
			File.WriteAllBytes(fileName, (byte[])dt2.Rows[0]["ReportFile"]);
			return fileName;
		}

		/// <summary>
		/// 根据委托编号获取报告文件
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="reportType"></param>
		/// <param name="ageDay"></param>
		/// <returns></returns>
		public static string GetReportFileByTrustID(string ageDay, string trustID, string reportType, string zrCode, string fc)
		{
			// The file server is tried only when uploads are enabled for this institution and
			// branch; otherwise the method goes straight to the database.
			if (BRARITOR.Sample.Extend.Extend.IsUploadFtp(zrCode, fc))
			{
				var fileName = ReportTool.GetNewPdfFilePath();
				//优先从服务器上拿
				FileExplain fileExplain = FileExplainInstance.GetByTrustID(trustID, fc, zrCode, ageDay, FileExplainTagEnum.TrustReport, null, fileName);
				// No stored ServerPath is read here; the location comes entirely from
				// FileExplainInstance for the trust ID.
				var downPath = Ftp.Download(fileExplain.UploadPath, fileName);
				if (Extend.IsBlank(downPath))
				{
					return fileName;
				}
			}
			// Reached when FTP is off or the download returned a non-blank value. The fallback
			// writes to its own new PDF path, not the one created above.
			return getReportFileByTrustIDFromDb(ageDay, trustID, reportType, zrCode, fc);
		}

		/// <summary>
		/// Loads the trust report bytes into a new local PDF path. The query has no TOP or ORDER
		/// BY, so when several rows match, the first row returned is used. It returns an empty
		/// string when no row exists or ReportFile is DBNull.
		/// </summary>
		private static string getReportFileByTrustIDFromDb(string ageDay, string trustID, string reportType, string zrCode, string fc)
		{
			string sql = string.Format(@"select ReportFile from T_RP_TrustReportData where TrustID='{0}' and ReportType='{1}' and Days='{2}' AND ZrCode='{3}' AND FC='{4}'",
				escapeSqlLiteral(trustID), escapeSqlLiteral(reportType), escapeSqlLiteral(ageDay), escapeSqlLiteral(zrCode), escapeSqlLiteral(fc));
			var dt = SQLObbeVik.QueryTableWithArrayByte(sql);
			if (dt == null || dt.Rows.Count == 0 || Extend.IsDBNull(dt.Rows[0][0])) return "";

			var path = ReportTool.GetNewPdfFilePath();
			File.WriteAllBytes(path, (byte[])dt.Rows[0]["ReportFile"]);
			return path;
		}

		/// <summary>
		/// Doubles single quotes in values spliced into quoted SQL literals, e.g. 12'3 becomes
		/// 12''3. Null passes through, and string.Format then renders it as an empty literal.
		/// </summary>
		private static string escapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 删除样品报告表中的记录
		/// </summary>
		/// <param name="SampleId"></param>
		/// <param name="ReportType"></param>
		/// <param name="Day"></param>
		public static void DeleteReportDataBySampleId(string Day, string SampleId, string ReportType, string fc)
		{
			// sqlList and cmdSqlPara are parallel lists: entry n of one holds a statement and
			// entry n of the other holds its parameters. Every Add to one needs a matching Add to
			// the other.
			var sqlList = new List<string>();
			var cmdSqlPara = new List<List<SqlParameter>>();
			// ISNULL(Days,'') lets a null Day, sent as an empty string, match rows whose Days is
			// NULL. Rows are matched on sample, days, type and FC.
			sqlList.Add("delete from T_RP_SampleReportData where SampleId=@SampleId and ISNULL(Days,'')=@Days and ReportType=@ReportType AND FC=@FC");
			cmdSqlPara.Add(new List<SqlParameter>
			{
				new SqlParameter("@SampleId", SampleId ?? string.Empty),
				new SqlParameter("@Days", Day ?? string.Empty),
				new SqlParameter("@ReportType", ReportType ?? string.Empty),
				new SqlParameter("@FC", fc ?? string.Empty)
			});
			// The operation-log SQL is queued with the delete so both go through the same
			// ExecuteSqlTran call. It takes no parameters, which is why an empty list is added
			// next.
			sqlList.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.报告模块, $"delete T_RP_SampleReportData ZRCode:{"unknow"},SampleID:{SampleId},AgeDay:{Day},ReportType:{ReportType}.", fc));
			cmdSqlPara.Add(new List<SqlParameter>());
			BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(sqlList, cmdSqlPara);
		}

		/// <summary>
		/// 删除委托报告表中的记录
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="ReportType"></param>
		/// <param name="ageDay"></param>
		public static void DeleteReportDataByTrustID(string ageDay, string trustID, string ReportType, string zrcode, string fc)
		{
			var sqlList = new List<string>();
			var cmdSqlPara = new List<List<SqlParameter>>();

			// The trust row is kept, not deleted. Its file is cleared, its upload states and count
			// are reset and its sample link is removed, and only rows not marked deleted are
			// touched.
			sqlList.Add("UPDATE T_RP_TrustReportData SET ReportFile=NULL,UploadStatus=2,NeedUpload=2,FjUploadTime=NULL,FjUploadStatus=2,UploadCount=0,SampleID=NULL,SampleGuid=NULL where TrustID=@TrustID AND ZrCode=@ZrCode AND FC=@FC and ReportType=@ReportType and ISNULL(Days,'')=@Days AND IsDel=0");
			cmdSqlPara.Add(new List<SqlParameter>
			{
				new SqlParameter("@TrustID", trustID ?? string.Empty),
				new SqlParameter("@ZrCode", zrcode ?? string.Empty),
				new SqlParameter("@FC", fc ?? string.Empty),
				new SqlParameter("@ReportType", ReportType ?? string.Empty),
				new SqlParameter("@Days", ageDay ?? string.Empty)
			});
			sqlList.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.报告模块, $"UPDATE T_RP_TrustReportData SET ReportFile=NULL TrustID:{trustID},ZRCode:{zrcode},ReportType:{ReportType},AgeDay:{ageDay}.", fc));
			cmdSqlPara.Add(new List<SqlParameter>());
			BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(sqlList, cmdSqlPara);
		}

		/// <summary>
		/// 新增样品报告表中的记录
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="reportType"></param>
		/// <param name="ageDay"></param>
		public static BaseResult AddSampleReportData(CreateSampleFileParams cp, string zrCode, string sampleID, string ageDay, string reportType, string pdfFileName, string fc)
		{
			// Both the params object and its template source path are required. These checks throw
			// before anything is uploaded or written.
			if (cp == null) throw new ArgumentNullException(nameof(cp));
			if (Extend.IsBlank(cp.TemplateSourceFilePath)) throw new ArgumentNullException(nameof(cp.TemplateSourceFilePath));

			var sqlList = new List<string>();
			var cmdSqlPara = new List<List<SqlParameter>>();
			byte[] bytes = null;
			ZrLog4Net.File.WriteLine(string.Format("AddSampleReportData,{0}", pdfFileName));

			FileExplain fileModel = null;
			string serverLastPath = null;
			{
				// This block uploads first and queues SQL only if the upload reports no error, so
				// a failed upload leaves the database untouched.
				var fileEnum = SampleFileEnumInstance.ToSampleFileEnumSpecial(reportType);
				fileModel = FileExplainInstance.GetBySampleID(sampleID, fc, zrCode, ageDay, fileEnum, null, pdfFileName);

				var files = new List<UploadFile>();
				// The generated file at its local AbsoultePath goes to UploadPath2021, which is
				// also stored as ServerPath.
				files.Add(new UploadFile(fileModel.AbsoultePath, fileModel.UploadPath2021));

				if (BRARITOR.Sample.Extend.Extend.IsReportFile(reportType))
				{
					// For report types, the template's last file is uploaded beside the report
					// with the report's extension swapped in. For example, a server path ending
					// A01.pdf and a last file B.xlsx give a path ending A01.xlsx, which is stored
					// as SourceFileServerPath.
					serverLastPath = fileModel.UploadPath2021.Replace(Path.GetExtension(fileModel.UploadPath2021), Path.GetExtension(cp.TemplateLastFilePath));
					files.Add(new UploadFile(cp.TemplateLastFilePath, serverLastPath));
				}

				//上传分部文件服务器
				var backInfo = Ftp.Uploads(files);
				// A non-blank reply from Ftp.Uploads is an error message. It is logged together
				// with the serialized FileExplain and returned as a failed result.
				if (Extend.IsNotBlank(backInfo))
				{
					ZrLog4Net.File.WriteLine($"上传 ftp 失败，错误信息：{backInfo},参数：{Newtonsoft.Json.JsonConvert.SerializeObject(fileModel)}");
					return BaseResultInstance.Error("上传 ftp 失败，错误信息：" + backInfo);
				}

				// The FileExplain record is inserted in the same batch as the report row.
				sqlList.Add(fileModel.ToInsertSql());
				cmdSqlPara.Add(new List<SqlParameter>());
			}

			//记录样品报告数据
			var sqlSb = new StringBuilder();
			sqlSb.Append("insert into T_RP_SampleReportData(");
			sqlSb.Append("SampleId,ReportFile,ReportType,Days,UpdateTime,ZrCode,FC,MachineInfo,ServerPath,SourceFileServerPath)");
			sqlSb.Append(" values (@SampleId,@ReportFile,@ReportType,@Days,@UpdateTime,@ZrCode,@FC,@MachineInfo,@ServerPath,@SourceFileServerPath)");

			// The order of this array matters because values are assigned by index below, so p1[n]
			// must stay aligned with these entries.
			var p1 = new SqlParameter[]{
				new SqlParameter("@SampleId", SqlDbType.NVarChar,50),
				new SqlParameter("@ReportFile",SqlDbType.Image) ,
				new SqlParameter("@ReportType",SqlDbType.NVarChar,20),
				new SqlParameter("@Days",SqlDbType.NVarChar,10),
				new SqlParameter("@UpdateTime",SqlDbType.DateTime),
				new SqlParameter("@ZrCode",SqlDbType.VarChar),
				new SqlParameter("@FC",SqlDbType.VarChar),
				new SqlParameter("@MachineInfo",SqlDbType.VarChar),
				new SqlParameter("@ServerPath",SqlDbType.NVarChar),
				new SqlParameter("@SourceFileServerPath",SqlDbType.NVarChar)
				};
			p1[0].Value = sampleID;
			p1[1].Value = bytes;
			p1[2].Value = reportType;
			p1[3].Value = ageDay;
			p1[4].Value = DateTime.Now;
			p1[5].Value = zrCode;
			p1[6].Value = fc;
			p1[7].Value = ApplicationData.MachineInfo;
			// Null paths are stored as empty strings. serverLastPath is null whenever the report
			// type is not a report file.
			p1[8].Value = fileModel.UploadPath2021 ?? string.Empty;
			p1[9].Value = serverLastPath ?? string.Empty;

			var txt = ZrLogFactory.GetSaveOperationLog(LogTypeEnum.报告模块, string.Format("add T_RP_SampleReportData data SampleID:{0},ZRCode{1}:AgeDay:{2},ReportType:{3}", sampleID, zrCode, ageDay, "报告"), fc);

			sqlList.Add(sqlSb.ToString());
			cmdSqlPara.Add(p1.ToList());
			sqlList.Add(txt);
			cmdSqlPara.Add(new List<SqlParameter>());

			// The integer from ExecuteSqlTran decides the outcome: any value above zero returns Ok
			// carrying the local PDF name.
			int i = SQLObbeVik.ExecuteSqlTran(sqlList, cmdSqlPara);
			return i > 0 ? BaseResultInstance.Ok(pdfFileName) : BaseResultInstance.Error("文件写入到样品报告表失败");
		}

		/// <summary>
		/// 新增委托报告表中的记录
		/// </summary>
		/// <param name="ageDay"></param>
		/// <param name="reportId"></param>
		/// <param name="reportType"></param>
		public static BaseResult AddReportDataByTrustID(CreateSampleFileParams cp, string zrCode, string ageDay, string reportId, string reportType, string pdfFile, string sampleID, string trustID, string fc)
		{
			// Same required-argument checks as AddSampleReportData.
			if (cp == null) throw new ArgumentNullException(nameof(cp));
			if (Extend.IsBlank(cp.TemplateSourceFilePath)) throw new ArgumentNullException(nameof(cp.TemplateSourceFilePath));

			ZrLog4Net.File.WriteLine(string.Format("AddReportDataByTrustID,{0}", pdfFile));
			var sqlList = new List<string>();
			var cmdSqlPara = new List<List<SqlParameter>>();
			byte[] bytes = null;
			FileExplain fileModel = null;
			string serverLastPath = null;
			if (true)
			{
				var fileEnum = SampleFileEnumInstance.ToSampleFileEnumSpecial(reportType, false);
				// The key for the file location depends on the report type. Inspection records
				// (JYJSJL) always use the report ID; other types follow the branch's
				// SampleFileConfig, which selects the trust ID only when ByID equals 按委托编号.
				if (reportType == SampleFileEnum.JYJSJL.ToString())//如果报告类型为检验记录
				{
					//获取文件路径
					fileModel = FileExplainInstance.GetByReportID(reportId, fc, zrCode, ageDay, fileEnum, null, pdfFile);
				}
				else
				{
					//根据报告类型获取委托编号规则是否重新生成
					SampleFileConfigEntity config = SampleFile.GetSampleFileConfig(reportType, fc);
					if (config.ByID == SampleFileByIDEnum.按委托编号.ToString())
					{
						//获取文件路径
						fileModel = FileExplainInstance.GetByTrustID(trustID, fc, zrCode, ageDay, fileEnum, null, pdfFile);
					}
					else
					{
						//获取文件路径
						fileModel = FileExplainInstance.GetByReportID(reportId, fc, zrCode, ageDay, fileEnum, null, pdfFile);
					}
				}

				// The upload list and its error handling mirror AddSampleReportData, except that
				// only backInfo itself is logged on failure.
				var files = new List<UploadFile>();
				files.Add(new UploadFile(fileModel.AbsoultePath, fileModel.UploadPath2021));

				if (BRARITOR.Sample.Extend.Extend.IsReportFile(reportType))
				{
					serverLastPath = fileModel.UploadPath2021.Replace(Path.GetExtension(fileModel.UploadPath2021), Path.GetExtension(cp.TemplateLastFilePath));
					files.Add(new UploadFile(cp.TemplateLastFilePath, serverLastPath));
				}

				//上传分部文件服务器
				var backInfo = Ftp.Uploads(files);
				if (Extend.IsNotBlank(backInfo))
				{
					ZrLog4Net.File.WriteLine(backInfo);
					return BaseResultInstance.Error("上传 ftp 失败，错误信息：" + backInfo);
				}

				sqlList.Add(fileModel.ToInsertSql());
				cmdSqlPara.Add(new List<SqlParameter>());
			}

			//记录委托报告数据 （PWB的时候出现了把委托报告绑定到旧样品中,所以将插入和修改都放在一个Sql中，如果关联委托存在，则覆盖，反正则插入）
			var sql = "IF EXISTS(SELECT 1 FROM T_RP_TrustReportData WHERE TrustID=@TrustID AND ZRCode=@ZrCode AND FC=@FC AND ReportType=@ReportType AND Days=@Days AND IsDel=0) " +
				"UPDATE T_RP_TrustReportData SET ReportFile=@ReportFile,ReportID=@ReportID,UpdateTime=GETDATE(),IsDel=0,ServerToPdfResult=0,ServerPath=@ServerPath,SourceFileServerPath=@SourceFileServerPath WHERE TrustID=@TrustID AND ZRCode=@ZrCode AND FC=@FC AND ReportType=@ReportType AND Days=@Days AND IsDel=0 " +
				"ELSE " +
				"INSERT INTO T_RP_TrustReportData(TrustID,ZrCode,FC,ReportType,Days,ReportId,ReportFile,IpAddress,SampleID,MachineInfo,UpdateTime,UploadStatus,FjUploadStatus,ServerPath,SourceFileServerPath)VALUES(@TrustID,@ZrCode,@FC,@ReportType,@Days,@ReportID,@ReportFile,@IpAddress,@SampleID,@MachineInfo,GETDATE(),2,2,@ServerPath,@SourceFileServerPath)";

			// The statement updates the non-deleted row with the same trust, institution, branch,
			// type and age if one exists, and otherwise inserts one. The update leaves SampleID,
			// IpAddress and MachineInfo as they were and sets ServerToPdfResult to 0. The insert
			// starts UploadStatus and FjUploadStatus at 2.
			var p = new SqlParameter[]{
						new SqlParameter("@ReportFile", SqlDbType.Image),
						new SqlParameter("@TrustID", trustID ?? string.Empty),
						new SqlParameter("@ZrCode", zrCode ?? string.Empty),
						new SqlParameter("@FC", fc ?? string.Empty),
						new SqlParameter("@ReportType", reportType ?? string.Empty),
						new SqlParameter("@Days", ageDay ?? string.Empty),
						new SqlParameter("@ReportID", reportId ?? string.Empty),
						new SqlParameter("@IpAddress", Convert.ToString((object)ApplicationData.LocalIP)),
						new SqlParameter("@SampleID", sampleID ?? string.Empty),
						new SqlParameter("@MachineInfo", Convert.ToString((object)ApplicationData.MachineInfo)),
						new SqlParameter("@ServerPath", fileModel.UploadPath2021 ?? string.Empty),
						new SqlParameter("@SourceFileServerPath", serverLastPath ?? string.Empty)
				   };
			p[0].Value = bytes;
			sqlList.Add(sql);
			cmdSqlPara.Add(p.ToList());

			// No operation-log statement is queued here; the batch holds only the FileExplain
			// insert and the upsert.
			int i = SQLObbeVik.ExecuteSqlTran(sqlList, cmdSqlPara);
			return i > 0 ? BaseResultInstance.Ok(pdfFile) : BaseResultInstance.Error("文件写入到样品委托表失败");
		}
	}
}
