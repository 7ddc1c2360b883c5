/*
 * Builds SQL text for the trust screens and runs it through SQLObbeVik to list, confirm and
 * renumber sample records. GetPageInfo puts together a paged list query. When exactly one ZrCode
 * is given, it adds a custom column set to that query. The manual-code methods work as a group:
 * IsManualCode and the CheckManualCode overloads test a sample and its proposed codes,
 * GetTrustGuidIfSameTrust picks the TrustGuid to store, and UpdateManualCode collects one UPDATE
 * per related table and runs them all in a single ExecuteSqlTran call. String values reach SQL
 * through EscapeSql. The other helpers save confirmation rows and convert between images and byte
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using FenmeFenUserConfig;
using BRARITOR.Sample;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;

namespace FenmeFen.Trust
{
    /// <summary>
    /// Query layer for the trust screens; the classify text goes to BllQueryBase, and the
    /// parameterless constructor passes "其他".
    /// </summary>
    class BllQueryTrust : BllQueryBase
    {
        internal BllQueryTrust()
            : base("其他")
        {
        }
        internal BllQueryTrust(string classify)
            : base(classify)
        {
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null stays null, which an interpolated or formatted string renders as
        /// empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表主表数据
        /// </summary>
        /// <param name="listZrCode"></param>
        /// <param name="printType"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public ZrDbComponent.PageInfo GetPageInfo(List<string> listZrCode, string printType, StringBuilder where, string fc)
        {
            // OrderByFields sorts without a table alias, while JoinSelectOrderByFields uses the a
            // alias for the joined form of the query.
            ZrDbComponent.PageInfo pageInfo = new ZrDbComponent.PageInfo();
            pageInfo.OrderByFields = " ORDER BY SampleID desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.SampleID desc";
            // isConfirm reads 已确认 only for '1', so a missing confirm row from the LEFT JOIN shows
            // 待确认. Name falls back to b.Name when CustomName is null or blank. 打印状态 checks
            // T_CK_ReportPrint for a row with the same sample, ZRCode, FC and the given printType.
            pageInfo.SelectFields = "a.ZrCode,a.TrustID, a.SampleID, a.ReportID, a.ProjectName, a.ProjectCode, a.TrustDate,c.RegistPerson,c.CheckDateStart,case d.isConfirm when '1' then '已确认' else '待确认' end isConfirm,c.CurrentFlow ,c.CurrentStep ,c.AllFlow,CASE WHEN ISNULL(b.CustomName,'')='' THEN b.Name ELSE b.CustomName END Name," + BRARITOR.Sample.Helper.GetReportDateFiledForSelectHeaderNoFormat("c", "CurrentFlow", "ReportDate") + ",CASE WHEN EXISTS(SELECT 1 FROM T_CK_ReportPrint e WHERE a.SampleID=e.SampleID AND a.ZRCode=e.ZRCode AND a.FC=e.FC AND e.PrintType='" + EscapeSql(printType) + "') THEN '已打印' ELSE '未打印' END 打印状态 ";
            // Pairs each selected column with its header text; columns given without a header,
            // such as 打印状态 and ZrCode, keep their own name.
            pageInfo.SelectFieldsForHeadText = "Name 样品名称,TrustID 委托编号,SampleID 样品编号,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,TrustDate 委托日期,ReportDate 报告日期,CurrentFlow 当前天数,CurrentStep 当前阶段,AllFlow 经历天数,isConfirm 委托确认,打印状态,RegistPerson 收样人员,CheckDateStart 检验日期,ZrCode ";
            // LEFT JOINs keep samples that have no tree, flow or confirm row; the text from
            // ZRCodesToInnerTable is appended right after the last join.
            pageInfo.TableName = "T_CK_CheckCommonInfo a  LEFT JOIN T_BASE_JCTreeForUser b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel LEFT JOIN T_CK_CheckFlowInfo c ON a.SampleID=c.SampleID AND a.FC=c.FC AND a.ZRCode=c.ZRCode AND a.IsDel=c.IsDel LEFT JOIN T_CK_TrustConfirm d on c.SampleID=d.SampleID AND c.ZrCode=d.ZrCode and c.FC=d.FC AND a.IsDel=d.IsDel" + listZrCode.ZRCodesToInnerTable("a");
            pageInfo.Where = where.ToString();

            // The custom column set is looked up per ZrCode, so it is applied only when the list
            // holds a single category.
            if (listZrCode.Count == 1)
            {
                ColumnHeaders temp = FenmeFenUserConfig.Helper.GetCustomQueryWhere(listZrCode[0], CustomQueryWhereClassify.基础化学.ToString(), fc);
                if (temp != null)
                {
                    // The extra table is comma-joined once; its link to a is added to the where
                    // clause by SampleID and FC, and only its rows with IsDel=0 are kept.
                    if (!pageInfo.TableName.Contains(temp.TN))
                        pageInfo.TableName += "," + temp.TN;
                    pageInfo.Where += string.Format(" AND a.SampleID={0}.SampleID AND a.FC={0}.FC AND {0}.IsDel=0", temp.TN);
                    // Each custom column goes into the select list and the header list in the same
                    // order, so columns and headers stay aligned.
                    foreach (var item in temp.CHs)
                    {
                        pageInfo.SelectFields += "," + item.CN;
                        pageInfo.SelectFieldsForHeadText += "," + item.CN + " " + item.HT;
                    }
                }
            }
            return pageInfo;
        }

        /// <summary>
        /// 获取样品存在的类别编号
        /// </summary>
        /// <returns></returns>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            // Distinct category codes of live samples that also have a live flow row in the same
            // FC.
            string strSql = string.Format("select DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.SampleID=t2.SampleID and t1.IsDel=0 and t2.isdel=0 AND t1.FC=t2.FC AND t1.FC='{0}'", EscapeSql(fc));
            DataTable dtTemp = BRARITOR.Runtime.SQLObbeVik.QueryTable(strSql);
            // Returns null rather than an empty list when there is no such sample, so callers must
            // test for null.
            if (dtTemp == null || dtTemp.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                List<string> listTemp = new List<string>();
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    listTemp.Add(dtTemp.Rows[i]["ZrCode"].ToString());
                }
                return listTemp;
            }
        }

        /// <summary>
        /// 保存委托确认
        /// </summary>
        /// <param name="listItemConfirm"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SaveConfirm(List<ItemConfirm> listItemConfirm, string fc)
        {
            int countTemp = 0;
            StringBuilder sbTemp = null;
            // Each item gets its own INSERT text and parameter list and is sent by a separate
            // ExecuteSql call.
            foreach (ItemConfirm itemConfirm in listItemConfirm)
            {
                string isConfirmTemp = "0";
                sbTemp = new StringBuilder();
                sbTemp.Append("INSERT INTO T_CK_TrustConfirm (ZrCode,SampleID,TrustID,ConfirmType,ConfirmPerson,CreateTime,isConfirm,FC ");
                // ConfirmType "1" adds the ConfirmImage column, its placeholder and its parameter;
                // these three additions and the value assignment below must stay in step.
                if (itemConfirm.ConfirmType == "1")
                {
                    sbTemp.Append(",ConfirmImage");
                    isConfirmTemp = "1";
                }
                sbTemp.Append(" ) VALUES ( ");
                sbTemp.Append("@ZrCode,@SampleID,@TrustID,@ConfirmType,@ConfirmPerson,@CreateTime,@isConfirm,@FC");
                if (itemConfirm.ConfirmType == "1")
                {
                    sbTemp.Append(",@ConfirmImage");
                }
                sbTemp.Append(")");
                List<SqlParameter> listParam = new List<SqlParameter>();
                listParam.Add(new SqlParameter("@ZrCode", SqlDbType.VarChar, 100));
                listParam.Add(new SqlParameter("@SampleID", SqlDbType.VarChar, 100));
                listParam.Add(new SqlParameter("@TrustID", SqlDbType.VarChar, 100));
                listParam.Add(new SqlParameter("@ConfirmType", SqlDbType.VarChar, 50));
                listParam.Add(new SqlParameter("@ConfirmPerson", SqlDbType.VarChar, 50));
                listParam.Add(new SqlParameter("@CreateTime", SqlDbType.DateTime));
                listParam.Add(new SqlParameter("@isConfirm", SqlDbType.Bit));
                listParam.Add(new SqlParameter("@FC", SqlDbType.VarChar, 100));
                if (itemConfirm.ConfirmType == "1")
                {
                    listParam.Add(new SqlParameter("@ConfirmImage", SqlDbType.Image));
                }
                // Values are set by position, so the indexes here must match the order of the Add
                // calls above; index 8 exists only when the image parameter was added.
                listParam[0].Value = itemConfirm.ZrCode;
                listParam[1].Value = itemConfirm.SampleID;
                listParam[2].Value = itemConfirm.TrustID;
                listParam[3].Value = isConfirmTemp;
                listParam[4].Value = ZrApplicationMap.ApplicationData.CurrentUserName;
                listParam[5].Value = DateTime.Now;
                listParam[6].Value = true;
                listParam[7].Value = fc;
                if (itemConfirm.ConfirmType == "1")
                {
                    listParam[8].Value = itemConfirm.ConfirmImage;
                }

                countTemp = BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sbTemp.ToString(), listParam.ToArray());
            }
            if (countTemp > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Serialises the image as BMP into memory; a null image gives null.
        /// </summary>
        public byte[] PhotoImageInsert(System.Drawing.Image imgPhoto)
        {
            if (imgPhoto == null) return null;
            System.IO.MemoryStream mstream = new System.IO.MemoryStream();
            imgPhoto.Save(mstream, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] byData = new byte[mstream.Length];
            // The stream is rewound to 0 before reading, because Save leaves the position at the
            // end; Length bytes are then copied out.
            mstream.Position = 0;
            mstream.Read(byData, 0, byData.Length);
            mstream.Close();
            return byData;

        }

        /// <summary>
        /// Null or empty input gives null, and any decoding error is caught and also gives null.
        /// </summary>
        public System.Drawing.Image byteToImage(byte[] b)
        {

            if (b == null || b.Length == 0) return null;

            try
            {
                System.IO.MemoryStream mstream = new System.IO.MemoryStream(b, true);
                mstream.Write(b, 0, b.Length);
                System.Drawing.Bitmap bmp;
                // The decoded bitmap is copied into a new Bitmap and the source is disposed,
                // because GDI+ needs a bitmap's source stream open for as long as that bitmap
                // lives.
                using (System.Drawing.Bitmap source = new System.Drawing.Bitmap(mstream))
                {
                    bmp = new System.Drawing.Bitmap(source);
                }
                mstream.Close();
                return bmp;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 判断是否手工编号样品
        /// </summary>
        public bool IsManualCode(ModifyManualCodeInfo modifyManualCodeInfo, string fc)
        {
            // Reads the flag for the live row matching all four keys; only the text "true" (any
            // case) or "1" counts as manual, so a missing row or a null value gives false.
            var result = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select IsManualCode from dbo.T_CK_CheckCommonInfo where SampleID='{EscapeSql(modifyManualCodeInfo.SampleID)}' and TrustID='{EscapeSql(modifyManualCodeInfo.TrustID)}' and ZrCode='{EscapeSql(modifyManualCodeInfo.ZrCode)}' and FC='{EscapeSql(fc)}' and IsDel=0");
            if (result != null && (result.ToString().ToLower() == "true" || result.ToString() == "1"))
                return true;
            return false;
        }

        /// <summary>
        /// Gathers the statements in three stages: the test tables named in T_CK_CheckClass, the
        /// fixed table list through getUpdateSQL, then a log entry and report-ID saves. All are run
        /// in one ExecuteSqlTran call. allAgeAay supplies the age values for the report-ID
        /// statements.
        /// </summary>
        public int UpdateManualCode(ModifyManualCodeInfo beforeManualCodeInfo, ModifyManualCodeInfo modifyManualCodeInfo, string fc, string[] allAgeAay)
        {
            List<string> listNeedDataTemp = new List<string>();
            List<string> listSqlTemp = new List<string>();
            #region 修改特性测试表
            // TableNames holds a comma-separated list of tables; in those tables only SampleID is
            // changed, matched by the old SampleID, FC and IsDel=0 but not by ZrCode.
            var result = BRARITOR.Runtime.SQLObbeVik.GetSingle($" select top 1 TableNames from dbo.T_CK_CheckClass where ZrCode='{EscapeSql(beforeManualCodeInfo.ZrCode)}' and isdel=0 and FC='{EscapeSql(fc)}'");
            if (result != null && result.ToString() != "")
            {
                string[] arrTables = result.ToString().Split(',');
                // "T_A,T_B" yields two UPDATEs, while a value without a comma yields one statement
                // for the single name.
                if (arrTables.Length > 1)
                {
                    foreach (var item in arrTables)
                    {
                        listSqlTemp.Add(
                            $"UPDATE {item} SET SampleID ='{EscapeSql(modifyManualCodeInfo.SampleID)}' " +
                            $"WHERE SampleID='{EscapeSql(beforeManualCodeInfo.SampleID)}' and IsDel=0 and FC='{EscapeSql(fc)}' ");
                    }
                }
                else
                {
                    listSqlTemp.Add(
                        $"UPDATE {arrTables[0]} SET SampleID ='{EscapeSql(modifyManualCodeInfo.SampleID)}' " +
                        $"WHERE SampleID='{EscapeSql(beforeManualCodeInfo.SampleID)}' and IsDel=0  and FC='{EscapeSql(fc)}' ");
                }
            }
            #endregion

            // getUpdateSQL returns null for a table that does not exist or has none of the ID
            // columns, so such entries add nothing.
            listNeedDataTemp.Add("T_CK_CheckCommonInfo");
            listNeedDataTemp.Add("T_RP_TrustReportData");
            listNeedDataTemp.Add("T_CK_CommonReportID");
            listNeedDataTemp.Add("T_CK_ReportReceived");
            listNeedDataTemp.Add("T_CHR_SettleOrders");
            listNeedDataTemp.Add("T_CK_ReportPrint");
            listNeedDataTemp.Add("T_Log_ReportBack_InReport");
            listNeedDataTemp.Add("T_Log_ReportFileUpload");
            listNeedDataTemp.Add("T_IFC_Interconnection");
            listNeedDataTemp.Add("T_CK_TrialAlertList");
            listNeedDataTemp.Add("T_CK_ReportAlertList");
            listNeedDataTemp.Add("T_CK_TrustConfirm");
            listNeedDataTemp.Add("T_CHR_PayCheckItemRecord");
            listNeedDataTemp.Add("T_CHR_AdditionDetail");
            listNeedDataTemp.Add("T_CHR_CheckItemDetail");
            listNeedDataTemp.Add("T_CK_CheckCurrencyCommonInfo");
            listNeedDataTemp.Add("T_CK_CheckFlowInfo");
            listNeedDataTemp.Add("T_CK_SampleStorage");
            listNeedDataTemp.Add("T_CK_TaskList");
            listNeedDataTemp.Add("T_CK_CheckWorkTimeoutData");
            listNeedDataTemp.Add("T_CK_EntryErrorInfo");
            listNeedDataTemp.Add("T_CK_ReportIDMarks");
            listNeedDataTemp.Add("T_CK_SampleDisposal");
            listNeedDataTemp.Add("T_CK_SampleInOrderDetail");
            listNeedDataTemp.Add("T_Log_CheckLog");
            listNeedDataTemp.Add("T_RP_SampleReportData");
            listNeedDataTemp.Add("T_RP_Pdf_ImageLocation");
            listNeedDataTemp.Add("T_RP_UploadFile");
            listNeedDataTemp.Add("T_RP_AppSignImage");
            listNeedDataTemp.Add("T_RP_SampleFormat");
            listNeedDataTemp.Add("T_Log_SampleBackDelete");
            listNeedDataTemp.Add("T_Log_SampleInfo");
            listNeedDataTemp.Add("T_CK_CheckMachineInfo");
            listNeedDataTemp.Add("T_TempSampleLog");

            foreach (var item in listNeedDataTemp)
            {
                var tempSql = getUpdateSQL(item, beforeManualCodeInfo, modifyManualCodeInfo, fc);
                if (!string.IsNullOrEmpty(tempSql))
                    listSqlTemp.Add(tempSql);
            }

            #region 记录操作日志
            // With no UPDATE collected, nothing is logged or executed and 0 is returned.
            if (listSqlTemp.Count > 0)
            {
                // The log text lists only the codes whose values changed.
                string logTemp = "修改手工编号:";
                if (beforeManualCodeInfo.TrustID != modifyManualCodeInfo.TrustID)
                    logTemp += $"修改前委托编号:{beforeManualCodeInfo.TrustID} 修改后委托编号:{modifyManualCodeInfo.TrustID}.";
                if (beforeManualCodeInfo.SampleID != modifyManualCodeInfo.SampleID)
                    logTemp += $"修改前样品编号:{beforeManualCodeInfo.SampleID} 修改后样品编编号:{modifyManualCodeInfo.SampleID}.";
                if (beforeManualCodeInfo.ReportID != modifyManualCodeInfo.ReportID)
                    logTemp += $"修改前报告编号:{beforeManualCodeInfo.ReportID} 修改后报告编号:{modifyManualCodeInfo.ReportID}.";

                listSqlTemp.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.样品操作, logTemp, fc));

                // Report-ID rows are saved only when TrustID or ReportID changed. One statement is
                // added per age value, and when NotHasItem is true a single "" age stands in so
                // one statement is still produced.
                if (beforeManualCodeInfo.TrustID != modifyManualCodeInfo.TrustID || beforeManualCodeInfo.ReportID != modifyManualCodeInfo.ReportID)
                {
                    if(allAgeAay.NotHasItem())
                        allAgeAay=new string[] {""};
                    foreach (var age in allAgeAay)
                    {
                        listSqlTemp.Add(BRARITOR.Sample.Extend.Extend.GetSaveReportIDSql(modifyManualCodeInfo.ReportID, modifyManualCodeInfo.TrustID,modifyManualCodeInfo.ZrCode,age, fc));
                    }
                    
                }

                // Returns whatever ExecuteSqlTran reports for the whole batch.
                return BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSqlTemp);
            }
            #endregion
            return 0;
        }

        /// <summary>
        /// Shapes the UPDATE to the columns the table actually has. sysobjects with xtype 'U'
        /// confirms it is a user table, and syscolumns is probed for each column. SampleID, TrustID
        /// and ReportID each add a SET to the new value and a WHERE on the old value. ZrCode and
        /// IsDel only narrow the WHERE, and FC always closes it. For example, a table with only
        /// SampleID and FC gives UPDATE T SET SampleID ='new' WHERE SampleID ='old' and FC ='fc'.
        /// </summary>
        private string getUpdateSQL(string tableName, ModifyManualCodeInfo beforeManualCodeInfo, ModifyManualCodeInfo modifyManualCodeInfo, string fc)
        {
            //首先判断该表是否存在
            var result = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select top 1 1 from sysobjects where xtype='U' and Name='{tableName}'");
            if (result == null || result.ToString() == "")
                return null;
            StringBuilder setSb = new StringBuilder();
            StringBuilder whereSb = new StringBuilder();

            result = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select top 1 1 from syscolumns where (name ='SampleID') and id in(select id from sysobjects where xtype='U' and Name='{tableName}')");
            if (result != null && result.ToString() != "")
            {
                setSb.Append($" SampleID ='{EscapeSql(modifyManualCodeInfo.SampleID)}' ,");
                // Every WHERE fragment ends in "and", so the unconditional FC fragment appended
                // last completes the expression.
                whereSb.Append($" SampleID ='{EscapeSql(beforeManualCodeInfo.SampleID)}' and");
            }
            result = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select top 1 1 from syscolumns where (name ='TrustID') and id in(select id from sysobjects where xtype='U' and Name='{tableName}')");
            if (result != null && result.ToString() != "")
            {
                setSb.Append($" TrustID ='{EscapeSql(modifyManualCodeInfo.TrustID)}' ,");
                whereSb.Append($" TrustID ='{EscapeSql(beforeManualCodeInfo.TrustID)}' and");
            }
            result = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select top 1 1 from syscolumns where (name ='ReportID') and id in(select id from sysobjects where xtype='U' and Name='{tableName}')");
            if (result != null && result.ToString() != "")
            {
                setSb.Append($" ReportID ='{EscapeSql(modifyManualCodeInfo.ReportID)}' ,");
                // ISNULL lets rows with a NULL ReportID match an empty old report ID.
                whereSb.Append($" ISNULL(ReportID,'') ='{EscapeSql(beforeManualCodeInfo.ReportID)}' and");

                //修改报告编号时设置原始报告编号,用于判定含变更内容的报告编号
                if (tableName == "T_CK_CheckCommonInfo" && modifyManualCodeInfo.ReportID != beforeManualCodeInfo.ReportID)
                {
                    // On T_CK_CheckCommonInfo a changed report ID is also written to
                    // OriginalReportID.
                    setSb.Append($" OriginalReportID='{EscapeSql(modifyManualCodeInfo.ReportID)}' ,");
                }
            }
            // A TrustGuid from GetTrustGuidIfSameTrust moves the sample into that trust; when it
            // is blank, TrustGuid is left as it is.
            if (tableName == "T_CK_CheckCommonInfo" && modifyManualCodeInfo.SameTrust_TrustGuid.IsNotBlank())
                setSb.Append($" TrustGuid='{EscapeSql(modifyManualCodeInfo.SameTrust_TrustGuid)}' ,");

            result = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select top 1 1 from syscolumns where (name ='ZrCode') and id in(select id from sysobjects where xtype='U' and Name='{tableName}')");
            if (result != null && result.ToString() != "")
            {
                whereSb.Append($" ZrCode ='{EscapeSql(beforeManualCodeInfo.ZrCode)}' and");
            }
            result = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select top 1 1 from syscolumns where (name ='IsDel') and id in(select id from sysobjects where xtype='U' and Name='{tableName}')");
            if (result != null && result.ToString() != "")
            {
                whereSb.Append($" IsDel =0 and");
            }
            whereSb.Append($" FC ='{EscapeSql(fc)}' ");

            // whereSb is never empty because of the FC fragment, so a statement is built only when
            // at least one SET was added; TrimEnd removes the final comma.
            if (setSb.Length > 0 && whereSb.Length > 0)
            {
                return $"UPDATE {tableName} SET" + setSb.ToString().TrimEnd(',') + " WHERE " + whereSb.ToString();
            }
            return null;
        }

        /// <summary>
        /// 判断样品编号是否已经存在
        /// </summary>
        /// <param name="modifyManualCodeInfo"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool CheckManualCode(ModifyManualCodeInfo modifyManualCodeInfo, string fc)
        {
            // True when any live row in the FC, in any category, already uses the new SampleID,
            // TrustID or ReportID.
            var result = BRARITOR.Runtime.SQLObbeVik.GetSingle($"select top 1 1 from dbo.T_CK_CheckCommonInfo where (SampleID='{EscapeSql(modifyManualCodeInfo.SampleID)}' or TrustID='{EscapeSql(modifyManualCodeInfo.TrustID)}' or ReportID='{EscapeSql(modifyManualCodeInfo.ReportID)}') and FC='{EscapeSql(fc)}' and IsDel=0");
            return result != null && result.ToString() != "" ? true: false;
        }

        /// <summary>
        /// 自检手工编号,存在返回文字提示
        /// </summary>
        /// <param name="modifyManualCodeInfo"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public string CheckManualCode(ModifyManualCodeInfo beforeManualCodeInfo, ModifyManualCodeInfo modifyManualCodeInfo,string sampleGuid, string fc)
        {
            // Checks only the SampleID within the same category and FC, ignoring the sample's own
            // row by its SampleGuid. It returns the message text when the ID is taken and null
            // when it is free.
            var sb = new StringBuilder();
            sb.AppendFormat(
                @" SELECT TOP 1 '样品编号已存在' Classify FROM T_CK_CheckCommonInfo WHERE SampleGuid<>'{0}' AND SampleID='{1}' AND FC='{2}' AND ZRCode='{3}' AND IsDel=0",
                EscapeSql(sampleGuid),
                EscapeSql(modifyManualCodeInfo.SampleID),
                EscapeSql(fc),
                EscapeSql(modifyManualCodeInfo.ZrCode));
            var dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
            if (dt.HasRows())
                return string.Join(".", dt.AsEnumerable().Select(i => i[0].ToString()).ToArray());
            return null;
        }

        /// <summary>
        /// 验证样品是否为同一委托内的样品,返回TrustGuid
        /// </summary>
        /// <param name="trustID"></param>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public string GetTrustGuidIfSameTrust(string trustID, string zrCode, string fc, string oldTrustGuid)
        {
            string sql = $@"SELECT DISTINCT TrustGuid FROM T_CK_CheckCommonInfo WHERE TrustID='{EscapeSql(trustID)}' AND ZRCode='{EscapeSql(zrCode)}' AND FC='{EscapeSql(fc)}' AND IsDel=0;";
            var dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            // If the new TrustID already exists in the category, its TrustGuid is returned so the
            // sample joins that trust; two or more distinct guids for one trust are treated as bad
            // data and throw.
            if (dt != null && dt.Rows.Count > 1)
                throw new Exception($@"数据异常 TrustID={trustID}，ZRCode={zrCode}，FC={fc}");
            else if (dt != null && dt.Rows.Count == 1)
                return dt.Rows[0][0].ToString();
            else
            {
                // With no trust to join, a new Guid is returned only when more than one live row
                // shares oldTrustGuid as its TrustGuid. Otherwise null is returned.
                sql = $"SELECT count(*) FROM T_CK_CheckCommonInfo WHERE TrustGuid='{EscapeSql(oldTrustGuid)}' AND ZRCode='{EscapeSql(zrCode)}' AND FC='{EscapeSql(fc)}' AND IsDel=0";
                dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
                if (dt.HasRows() && dt.Rows[0][0].ObjectToInt() > 1)
                    return Guid.NewGuid().ToString(); /*重新给该样品分配委托GUID*/
                else 
                    return null;
            }
        }

        /// <summary>
        /// 获取前20收样人员
        /// </summary>
        /// <returns></returns>
        public string[] GetTop20RegistPerson(string fc)
        {
            // Up to 20 distinct receivers, newest first by the largest RowID each has in a live
            // flow row; returns null when there are none.
            string sql = $"SELECT TOP 20 RegistPerson FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND FC='{EscapeSql(fc)}' GROUP BY RegistPerson ORDER BY MAX (RowID) DESC";
            var dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
                return null;
            else
                return dt.AsEnumerable().Select(x => x[0].ToString()).ToArray();
        }
    }
}
