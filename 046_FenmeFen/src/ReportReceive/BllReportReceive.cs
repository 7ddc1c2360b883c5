/*
 * Records report pickups in T_CK_ReportReceived and handles requests to issue reports, building
 * SQL text that is passed to SQLObbeVik. Signature images move as byte arrays: PhotoImageInsert
 * turns an Image into BMP bytes for UpdateImage, byteToImage and byteArrayToImage turn stored
 * bytes back into images, and ZoomPicture fits an image onto a fixed canvas. For each item,
 * SavaInfo calls existReportReceiveInfo to choose between an update and an insert. It queues each
 * statement beside its parameter list and a log statement, sends everything in one ExecuteSqlTran
 * call, then raises RefreshDataEvent. IsProjectCanIssuance caches project rows in projectIssuance,
 * the apply methods insert, authorise or reject rows in T_RP_ReportIssuance_Apply, and
 * ProcessReportIssuanceStatus sets 允许领取 to 1 on rows whose request has Status 2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
using System.Drawing;
using System.Drawing.Imaging;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;
using Exception = System.Exception;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Threading;
using ZrDbComponent;
using System.Linq;
using System.Timers;

namespace FenmeFen.ReportReceive
{
    class BllReportReceive
    {
        /// <summary>
        /// Per-instance cache keyed by ProjectGuid, holding whether IsReportIssuance equals 1 and
        /// the ProjectName. IsProjectCanIssuance creates it on first use and only ever adds to it,
        /// so each project's flag is read from the database once per instance.
        /// </summary>
        private Dictionary<string, Tuple<bool, string>> projectIssuance;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal in the SQL text built
        /// below, e.g. O'Neil becomes O''Neil. A null value stays null, and concatenation or
        /// string.Format then writes nothing, so a null fc produces FC=''.
        /// </summary>
        static string SqlEscape(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Reads the whole file at imagePath into an array sized from the stream length, using a
        /// single Read call; FileMode.Open throws if the file does not exist.
        /// </summary>
        static byte[] getImageByte(string imagePath)
        {
            FileStream fs = new FileStream(imagePath, FileMode.Open);
            byte[] Bytes = new byte[fs.Length];
            fs.Read(Bytes, 0, Bytes.Length);
            fs.Close();
            return Bytes;
        }

        /// <summary>
        /// The true argument turns on validation of the image data. The MemoryStream is left open
        /// because a GDI+ Image may read from its source stream for as long as the Image lives.
        /// </summary>
        public Image byteArrayToImage(byte[] Bytes)
        {
            MemoryStream ms = new MemoryStream(Bytes);
            return Image.FromStream(ms, true);
        }

        /// <summary>
        /// Serialises an image as BMP bytes for the Image-typed signature column; a null image
        /// gives null, so UpdateImage then writes a null signature.
        /// </summary>
        public byte[] PhotoImageInsert(System.Drawing.Image imgPhoto)
        {
            if (imgPhoto == null)
            {
                return null;
            }
            else
            {
                MemoryStream mostream = new MemoryStream();
                imgPhoto.Save(mostream, System.Drawing.Imaging.ImageFormat.Bmp);
                byte[] byData = new byte[mostream.Length];
                // Save leaves the position at the end of the stream, so without this rewind Read
                // would copy nothing.
                mostream.Position = 0;
                mostream.Read(byData, 0, byData.Length);
                mostream.Close();
                return byData;
            }
        }

        /// <summary>
        /// Stores img as the signature on every TrustID in list under fc, stamping receiver and the
        /// current time; the bool returned by UpdateImage is dropped here.
        /// </summary>
        public void SavaImage(List<string> list, Image img, string receiver, string fc)
        {
            UpdateImage(list, PhotoImageInsert(img), receiver, fc);
        }

        public DataTable QueryImage(List<string> list, string fc)
        {
            // Each id is escaped, then all are joined with ',' inside one pair of quotes: ids A1
            // and B'2 give IN ('A1','B''2'). An empty list gives IN (''), which matches only blank
            // TrustIDs.
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte("SELECT TrustID,领取人签字,days FROM T_CK_ReportReceived where IsDel=0 AND FC='" + SqlEscape(fc) + "' AND trustid " + string.Format(" IN ('{0}')", string.Join("','", list.Select(SqlEscape))));
            return dt;
        }

        /// <summary>
        /// Overwrites the signature, pickup time, receiver and handling user on every live row
        /// under fc whose TrustID is in list. Returns true when at least one row changed.
        /// </summary>
        public bool UpdateImage(List<string> list, byte[] by, string receiver, string fc)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_CK_ReportReceived set ");
            strSql.Append("领取人签字=@领取人签字,");
            strSql.Append("领取时间=@领取时间,");
            strSql.Append("领取人=@领取人,");
            strSql.Append("经办人=@经办人");
            // The filter is concatenated text built the same way as in QueryImage, while the four
            // SET values go through parameters.
            strSql.Append(" where IsDel=0 AND FC='" + SqlEscape(fc) + "' AND TrustID " + string.Format(" IN ('{0}')", string.Join("','", list.Select(SqlEscape))));
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@领取人签字", SqlDbType.Image));
            parameters.Add(new SqlParameter("@领取时间", SqlDbType.DateTime));
            parameters.Add(new SqlParameter("@领取人", SqlDbType.VarChar, 60));
            parameters.Add(new SqlParameter("@经办人", SqlDbType.VarChar, 50));
            parameters[0].Value = by;
            // The time comes from the client clock, whereas SavaInfo stamps 领取时间 with the server's
            // GETDATE().
            parameters[1].Value = DateTime.Now;
            parameters[2].Value = receiver;
            // 经办人 is always the signed-in user rather than a value from the caller.
            parameters[3].Value = ApplicationData.CurrentUserName;

            int rows = SQLObbeVik.ExecuteSql(strSql.ToString(), parameters.ToArray());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null for null, empty or undecodable bytes instead of throwing.
        /// </summary>
        public Image byteToImage(byte[] b)
        {
            if (b != null && b.Length > 0)
            {
                try
                {
                    var stream = new MemoryStream(b, true);
                    // The buffer being written is b itself, so this copies b onto its own backing
                    // array and the stream's content stays the same.
                    stream.Write(b, 0, b.Length);
                    Bitmap bitmap;
                    using (Bitmap source = new Bitmap(stream))
                    {
                        // Copying into a new Bitmap detaches the result from the stream, which is
                        // why the stream can be closed before the bitmap is returned.
                        bitmap = new Bitmap(source);
                    }
                    stream.Close();
                    return bitmap;
                }
                catch
                {
                    return null;
                }
            }
            else
                return null;
        }
        /// <summary>
        /// Raised with no arguments once a save finishes so the caller can reload. SavaInfoOneByOne
        /// raises it from the timer's thread-pool thread, not the caller's thread.
        /// </summary>
        public event RefreshDataHandle RefreshDataEvent;
        public delegate void RefreshDataHandle();

        public void SavaInfo2()
        {
            ZrLog4Net.File.WriteLine("报告领取 SavaInfo2 ok:");
        }

        public void SavaInfo3(List<ItemReportReceive> list)
        {
            ZrLog4Net.File.WriteLine("报告领取 SavaInfo3 ok:");
        }

        public void SavaInfo4(IntPtr hwd, string fc)
        {
            ZrLog4Net.File.WriteLine("报告领取 SavaInfo4 ok:");
        }

        public void SavaInfo5(List<ItemReportReceive> list, IntPtr hwd, string fc)
        {
            ZrLog4Net.File.WriteLine("报告领取 SavaInfo5 ok:");
        }

        /// <summary>
        /// Saves every item in one batch. For each item, existReportReceiveInfo picks either an
        /// UPDATE of the live row matching ZrCode, ReportID, TrustID, days and FC, or an INSERT of
        /// a new row, and an operation-log statement follows. listSql and listParameters stay
        /// index-aligned, one parameter list per statement. Nothing is written until the single
        /// ExecuteSqlTran call near the end.
        /// </summary>
        public void SavaInfo(List<ItemReportReceive> list, IntPtr hwd, string fc)
        {
            ZrLog4Net.File.WriteLine("报告领取 SavaInfo Count:" + list.Count);
            List<string> listSql = new List<string>();
            List<List<SqlParameter>> listParameters = new List<List<SqlParameter>>();
            Stopwatch watach = new Stopwatch(); watach.Start();

            // The Loading object is created before any work starts and hidden only after
            // RefreshDataEvent has run.
            Loading load = new Loading(hwd);
            ZrLog4Net.File.WriteLine("报告领取 SavaInfo start:");
            StringBuilder strSql = new StringBuilder();
            foreach (ItemReportReceive item in list)
            {
                strSql.Clear();
                // The existence check runs as a separate query before any queued statement
                // executes. Two items with the same key in one list therefore both see no row, and
                // both become INSERTs.
                if (existReportReceiveInfo(item, fc))
                {
                    // IsReceived and IsTempSave are written into the text as literal 1 or 0 rather
                    // than as parameters. Every update also resets BackState to 0 and sets 领取时间 to
                    // the server time.
                    strSql.Append(string.Format("Update T_CK_ReportReceived SET BackState=0,IsReceived={0},领取人=@领取人,领取时间=GETDATE(),经办人=@经办人,收件单位=@收件单位,备注=@备注,报告交接方式=@报告交接方式,委托单位=@委托单位,TempSavePersonID=@TempSavePersonID,TempSavePerson=@TempSavePerson,IsTempSave={1},TempSaveDate=@TempSaveDate ", item.IsReceived ? "1" : "0", item.IsTempSave ? "1" : "0"));
                    // Only "现场领取" writes the signature column. Any other value of 报告交接方式 writes
                    // the four mailing columns instead and leaves the stored signature unchanged.
                    if (item.报告交接方式 == "现场领取")
                    {
                        strSql.Append(",领取人签字=@领取人签字 ");
                    }
                    else
                    {
                        strSql.Append(",邮编=@邮编,收件人=@收件人,收件电话=@收件电话,邮寄地址=@邮寄地址 ");
                    }
                    strSql.Append(" where ZrCode=@ZrCode and ReportID=@ReportID and TrustID=@TrustID and days=@days and FC=@FC and IsDel=0 ");

                    // Indices 0 to 13 are shared by both branches. Index 14 is the signature for
                    // "现场领取"; otherwise 14 to 17 are 收件人, 收件电话, 邮编 and 邮寄地址. The Add order and the
                    // index assignments below must change together.
                    List<SqlParameter> parameters = new List<SqlParameter>();
                    parameters.Add(new SqlParameter("@ZrCode", SqlDbType.VarChar, 100));
                    parameters.Add(new SqlParameter("@ReportID", SqlDbType.VarChar, 100));
                    parameters.Add(new SqlParameter("@TrustID", SqlDbType.VarChar, 100));
                    parameters.Add(new SqlParameter("@领取人", SqlDbType.VarChar, 60));
                    parameters.Add(new SqlParameter("@经办人", SqlDbType.VarChar, 50));
                    parameters.Add(new SqlParameter("@备注", SqlDbType.VarChar, 300));
                    parameters.Add(new SqlParameter("@收件单位", SqlDbType.VarChar, 300));
                    parameters.Add(new SqlParameter("@报告交接方式", SqlDbType.VarChar, 50));
                    parameters.Add(new SqlParameter("@委托单位", SqlDbType.VarChar, 200));
                    parameters.Add(new SqlParameter("@FC", SqlDbType.VarChar, 100));
                    parameters.Add(new SqlParameter("@days", SqlDbType.VarChar, 10));
                    // These three parameters have no size, so ADO.NET takes the size from the
                    // value bound to them.
                    parameters.Add(new SqlParameter("@TempSavePersonID", SqlDbType.VarChar));
                    parameters.Add(new SqlParameter("@TempSavePerson", SqlDbType.VarChar));
                    parameters.Add(new SqlParameter("@TempSaveDate", SqlDbType.VarChar));
                    if (item.报告交接方式 == "现场领取")
                    {
                        parameters.Add(new SqlParameter("@领取人签字", SqlDbType.Image));
                    }
                    else
                    {
                        parameters.Add(new SqlParameter("@收件人", SqlDbType.VarChar, 60));
                        parameters.Add(new SqlParameter("@收件电话", SqlDbType.VarChar, 60));
                        parameters.Add(new SqlParameter("@邮编", SqlDbType.VarChar, 60));
                        parameters.Add(new SqlParameter("@邮寄地址", SqlDbType.VarChar, 300));
                    }
                    parameters[0].Value = item.ZrCode;
                    parameters[1].Value = item.ReportID;
                    parameters[2].Value = item.TrustID;
                    parameters[3].Value = item.领取人;
                    parameters[4].Value = item.经办人;
                    parameters[5].Value = item.备注;
                    parameters[6].Value = item.收件单位;
                    parameters[7].Value = item.报告交接方式;
                    parameters[8].Value = item.委托单位;
                    parameters[9].Value = fc;
                    // The days column and the @days parameter are filled from AgeDay.
                    parameters[10].Value = item.AgeDay;
                    parameters[11].Value = item.TempSavePersonID;
                    parameters[12].Value = item.TempSavePerson;
                    parameters[13].Value = item.TempSaveDate;
                    if (item.报告交接方式 == "现场领取")
                    {
                        parameters[14].Value = item.领取人签字;
                    }
                    else
                    {
                        parameters[14].Value = item.收件人;
                        parameters[15].Value = item.收件电话;
                        parameters[16].Value = item.邮编;
                        parameters[17].Value = item.邮寄地址;
                    }
                    listSql.Add(strSql.ToString());
                    listParameters.Add(parameters);
                }
                else
                {
                    // The column list is left open here; the branch below closes it together with
                    // the last columns.
                    strSql.Append("insert into  T_CK_ReportReceived (ZrCode,CreateTime,IsReceived,IsDel,领取人,领取时间,经办人,ReportID,TrustID,收件单位,备注,报告交接方式,委托单位,FC,days,TempSavePersonID,TempSavePerson,IsTempSave,TempSaveDate ");
                    if (item.报告交接方式 == "现场领取")
                    {
                        strSql.Append(",领取人签字)");
                    }
                    else
                    {
                        strSql.Append(",邮编,收件人,收件电话,邮寄地址)");
                    }
                    // CreateTime and 领取时间 both take GETDATE() and IsDel starts at 0. The VALUES
                    // list is left open for the branch below to close, and its column count must
                    // match the column list above.
                    strSql.Append(string.Format("values (@ZrCode,GETDATE(),{0},0,@领取人,GETDATE(),@经办人,@ReportID,@TrustID,@收件单位,@备注,@报告交接方式,@委托单位,@FC,@days,@TempSavePersonID,@TempSavePerson,{1},@TempSaveDate", item.IsReceived ? "1" : "0", item.IsTempSave ? "1" : "0"));
                    if (item.报告交接方式 == "现场领取")
                    {
                        strSql.Append(",@领取人签字)");
                    }
                    else
                    {
                        strSql.Append(",@邮编,@收件人,@收件电话,@邮寄地址)");
                    }
                    List<SqlParameter> parameters = new List<SqlParameter>();
                    parameters.Add(new SqlParameter("@ZrCode", SqlDbType.VarChar, 100));
                    parameters.Add(new SqlParameter("@ReportID", SqlDbType.VarChar, 100));
                    parameters.Add(new SqlParameter("@TrustID", SqlDbType.VarChar, 100));
                    parameters.Add(new SqlParameter("@领取人", SqlDbType.VarChar, 60));
                    parameters.Add(new SqlParameter("@经办人", SqlDbType.VarChar, 50));
                    parameters.Add(new SqlParameter("@备注", SqlDbType.VarChar, 300));
                    parameters.Add(new SqlParameter("@收件单位", SqlDbType.VarChar, 300));
                    parameters.Add(new SqlParameter("@报告交接方式", SqlDbType.VarChar, 50));
                    parameters.Add(new SqlParameter("@委托单位", SqlDbType.VarChar, 200));
                    parameters.Add(new SqlParameter("@FC", SqlDbType.VarChar, 100));
                    parameters.Add(new SqlParameter("@days", SqlDbType.VarChar, 10));
                    parameters.Add(new SqlParameter("@TempSavePersonID", SqlDbType.VarChar));
                    parameters.Add(new SqlParameter("@TempSavePerson", SqlDbType.VarChar));
                    parameters.Add(new SqlParameter("@TempSaveDate", SqlDbType.VarChar));
                    if (item.报告交接方式 == "现场领取")
                    {
                        parameters.Add(new SqlParameter("@领取人签字", SqlDbType.Image));
                    }
                    else
                    {
                        parameters.Add(new SqlParameter("@收件人", SqlDbType.VarChar, 60));
                        parameters.Add(new SqlParameter("@收件电话", SqlDbType.VarChar, 60));
                        parameters.Add(new SqlParameter("@邮编", SqlDbType.VarChar, 60));
                        parameters.Add(new SqlParameter("@邮寄地址", SqlDbType.VarChar, 300));
                    }
                    parameters[0].Value = item.ZrCode;
                    parameters[1].Value = item.ReportID;
                    parameters[2].Value = item.TrustID;
                    parameters[3].Value = item.领取人;
                    parameters[4].Value = item.经办人;
                    parameters[5].Value = item.备注;
                    parameters[6].Value = item.收件单位;
                    parameters[7].Value = item.报告交接方式;
                    parameters[8].Value = item.委托单位;
                    parameters[9].Value = fc;
                    parameters[10].Value = item.AgeDay;
                    parameters[11].Value = item.TempSavePersonID;
                    parameters[12].Value = item.TempSavePerson;
                    parameters[13].Value = item.TempSaveDate;
                    if (item.报告交接方式 == "现场领取")
                    {
                        parameters[14].Value = item.领取人签字;
                    }
                    else
                    {
                        parameters[14].Value = item.收件人;
                        parameters[15].Value = item.收件电话;
                        parameters[16].Value = item.邮编;
                        parameters[17].Value = item.邮寄地址;
                    }
                    listSql.Add(strSql.ToString());
                    listParameters.Add(parameters);
                }
                // GetSaveOperationLog returns SQL text that joins the same ExecuteSqlTran batch
                // right after the statement for the item it describes.
                listSql.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.报告领取, string.Format("领取报告:{0}，龄期:{1}，委托编号：{2}，领取人:{3}", item.ReportID, item.AgeDay, item.TrustID, item.领取人), fc));
                // The empty parameter list keeps listParameters aligned with listSql.
                listParameters.Add(new List<SqlParameter>());
            }
            ZrLog4Net.File.WriteLine("报告领取 ExecuteSqlTran");
            int r = SQLObbeVik.ExecuteSqlTran(listSql, listParameters);

            // The timing covers statement building and the batch call. Integer division truncates
            // both figures: 2500 ms for 4 items logs 2 seconds and 625 ms on average.
            string msg = string.Format("报告领取{0}条总耗时：{1}秒，平均耗时：{2}毫秒", list.Count, watach.ElapsedMilliseconds / 1000, watach.ElapsedMilliseconds / list.Count);
            watach.Stop();
            ZrLog4Net.File.WriteLine(msg);

            if (RefreshDataEvent != null) RefreshDataEvent();
            load.HideLoading();
        }

        /// <summary>
        /// Uses the same key as the UPDATE's where clause, but built as text with SqlEscape instead
        /// of parameters.
        /// </summary>
        bool existReportReceiveInfo(ItemReportReceive ItemReportReceive, string fc)
        {
            return SQLObbeVik.DataExists("T_CK_ReportReceived", new string[] { string.Format("ZrCode='{0}' and ReportID='{1}' and TrustID='{2}' and days='{3}' and IsDel=0 and FC='{4}' ", SqlEscape(ItemReportReceive.ZrCode), SqlEscape(ItemReportReceive.ReportID), SqlEscape(ItemReportReceive.TrustID), SqlEscape(ItemReportReceive.AgeDay), SqlEscape(fc)) });
        }

        /// <summary>
        /// Inserts every item as its own statement without checking for an existing row, so it
        /// always adds rows and never updates. The work starts from a 30 ms timer and runs under
        /// Parallel.ForEach there, so the method returns before anything is saved. Completion is
        /// signalled only through RefreshDataEvent.
        /// </summary>
        public void SavaInfoOneByOne(List<ItemReportReceive> list, IntPtr hwd, string fc)
        {
            List<string> listLog = new List<string>();
            System.Diagnostics.Stopwatch watachLog = new System.Diagnostics.Stopwatch();
            watachLog.Start();

            // Builds and runs one INSERT per item. IsReceived is always '1' and IsDel '0',
            // SampleID is stored, unlike in SavaInfo, and both timestamps come from the client
            // clock.
            Action<ItemReportReceive> save = (item) =>
            {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();
                StringBuilder strSql = new StringBuilder();
                strSql.Clear();
                strSql.Append("insert into  T_CK_ReportReceived (ZrCode,SampleID,CreateTime,IsReceived,IsDel,领取人,领取时间,经办人,ReportID,TrustID,收件单位,备注,报告交接方式,委托单位,FC,days ");
                if (item.报告交接方式 == "现场领取")
                {
                    strSql.Append(",领取人签字)");
                }
                else
                {
                    strSql.Append(",邮编,收件人,收件电话,邮寄地址)");
                }
                strSql.Append("values (@ZrCode,@SampleID,@CreateTime,'1','0',@领取人,@领取时间,@经办人,@ReportID,@TrustID,@收件单位,@备注,@报告交接方式,@委托单位,@FC,@days");
                if (item.报告交接方式 == "现场领取")
                {
                    strSql.Append(",@领取人签字)");
                }
                else
                {
                    strSql.Append(",@邮编,@收件人,@收件电话,@邮寄地址)");
                }

                // The order differs from SavaInfo: SampleID at index 1 shifts the later entries,
                // and 领取时间 and CreateTime sit at 8 and 9. From index 14 on, the same branch rule
                // on 报告交接方式 applies.
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@ZrCode", SqlDbType.VarChar, 100));
                parameters.Add(new SqlParameter("@SampleID", SqlDbType.VarChar, 100));
                parameters.Add(new SqlParameter("@ReportID", SqlDbType.VarChar, 100));
                parameters.Add(new SqlParameter("@TrustID", SqlDbType.VarChar, 100));
                parameters.Add(new SqlParameter("@领取人", SqlDbType.VarChar, 60));
                parameters.Add(new SqlParameter("@经办人", SqlDbType.VarChar, 50));
                parameters.Add(new SqlParameter("@备注", SqlDbType.VarChar, 300));
                parameters.Add(new SqlParameter("@收件单位", SqlDbType.VarChar, 300));
                parameters.Add(new SqlParameter("@领取时间", SqlDbType.DateTime));
                parameters.Add(new SqlParameter("@CreateTime", SqlDbType.DateTime));
                parameters.Add(new SqlParameter("@报告交接方式", SqlDbType.VarChar, 50));
                parameters.Add(new SqlParameter("@委托单位", SqlDbType.VarChar, 200));
                parameters.Add(new SqlParameter("@FC", SqlDbType.VarChar, 100));
                parameters.Add(new SqlParameter("@days", SqlDbType.VarChar, 10));
                if (item.报告交接方式 == "现场领取")
                {
                    parameters.Add(new SqlParameter("@领取人签字", SqlDbType.Image));
                }
                else
                {
                    parameters.Add(new SqlParameter("@收件人", SqlDbType.VarChar, 60));
                    parameters.Add(new SqlParameter("@收件电话", SqlDbType.VarChar, 60));
                    parameters.Add(new SqlParameter("@邮编", SqlDbType.VarChar, 60));
                    parameters.Add(new SqlParameter("@邮寄地址", SqlDbType.VarChar, 300));
                }
                parameters[0].Value = item.ZrCode;
                parameters[1].Value = item.SampleID;
                parameters[2].Value = item.ReportID;
                parameters[3].Value = item.TrustID;
                parameters[4].Value = item.领取人;
                parameters[5].Value = item.经办人;
                parameters[6].Value = item.备注;
                parameters[7].Value = item.收件单位;
                parameters[8].Value = DateTime.Now;
                parameters[9].Value = DateTime.Now;
                parameters[10].Value = item.报告交接方式;
                parameters[11].Value = item.委托单位;
                parameters[12].Value = fc;
                parameters[13].Value = item.AgeDay;
                if (item.报告交接方式 == "现场领取")
                {
                    parameters[14].Value = item.领取人签字;
                }
                else
                {
                    parameters[14].Value = item.收件人;
                    parameters[15].Value = item.收件电话;
                    parameters[16].Value = item.邮编;
                    parameters[17].Value = item.邮寄地址;
                }
                var result = SQLObbeVik.ExecuteSql(strSql.ToString(), parameters.ToArray());
                // Parallel.ForEach calls this lambda from several threads at once, so additions to
                // the shared listLog are locked.
                lock (listLog)
                {
                    listLog.Add(string.Format("领取：{0},耗时：{1}ms,", item.ReportID, stopWatch.ElapsedMilliseconds));
                }
                stopWatch.Restart();
            };
            // The timer moves the work to a thread-pool thread. Enabled is cleared at the top of
            // the handler so the timer stops firing.
            System.Timers.Timer timer = new System.Timers.Timer(30);
            timer.Enabled = true;
            timer.Elapsed += (object s, ElapsedEventArgs e) =>
            {
                timer.Enabled = false;
                Loading load = new Loading(hwd);
                Parallel.ForEach(list, (item) => save(item));
                watachLog.Stop();
                // The summary is put first in the log. watachLog started when the method was
                // called, so the total includes the timer delay.
                listLog.Insert(0, string.Format("报告领取{0}条总耗时：{1}秒，平均耗时：{2}毫秒", list.Count, watachLog.ElapsedMilliseconds / 1000, watachLog.ElapsedMilliseconds / list.Count));
                ZrLog4Net.File.WriteLine(string.Join(",", listLog));

                if (RefreshDataEvent != null) RefreshDataEvent();
                load.HideLoading();
            };
        }

        /// <summary>
        /// Draws SourceImage centred on a white TargetWidth by TargetHeight canvas. The image is
        /// shrunk to fit while keeping its aspect ratio and is never enlarged. SourceImage is
        /// disposed on success, so the caller must not use it afterwards. Any exception is logged
        /// and gives null.
        /// </summary>
        public Image ZoomPicture(Image SourceImage, int TargetWidth, int TargetHeight)
        {
            try
            {
                ImageFormat format = SourceImage.RawFormat;
                Bitmap outBmp = new Bitmap(TargetWidth, TargetHeight);
                Graphics g = Graphics.FromImage(outBmp);
                //设置画布的背景颜色
                g.Clear(System.Drawing.Color.White);
                int towidth;
                int toheight;
                // Only the width is too large. For 800x300 into 400x400, the width becomes 400 and
                // the height 400*300/800 = 150.
                if (SourceImage.Width > TargetWidth && SourceImage.Height <= TargetHeight)
                {
                    towidth = TargetWidth;
                    toheight = towidth * SourceImage.Height / SourceImage.Width;
                }
                else if (SourceImage.Width <= TargetWidth && SourceImage.Height > TargetHeight)
                {
                    toheight = TargetHeight;
                    towidth = toheight * SourceImage.Width / SourceImage.Height;
                }
                else if (SourceImage.Width <= TargetWidth && SourceImage.Height <= TargetHeight)
                {
                    toheight = SourceImage.Height;
                    towidth = SourceImage.Width;
                }
                else
                {
                    towidth = TargetWidth;
                    toheight = towidth * SourceImage.Height / SourceImage.Width;
                    if (toheight > TargetHeight)
                    {
                        toheight = TargetHeight;
                        towidth = toheight * SourceImage.Width / SourceImage.Height;
                    }
                }
                // Halving the leftover space with integer division centres the image: 400x150 on
                // 400x400 is drawn at (0,125).
                g.DrawImage(SourceImage, (TargetWidth - towidth) / 2, (TargetHeight - toheight) / 2, towidth, toheight);
                SourceImage.Dispose();
                return outBmp;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns whether IsReportIssuance equals 1 for the project. T_SYS_Project is queried only
        /// on the first call for a given projectGuid; later calls are answered from
        /// projectIssuance.
        /// </summary>
        public bool IsProjectCanIssuance(string projectGuid, string fc)
        {
            if (projectIssuance == null) projectIssuance = new Dictionary<string, Tuple<bool, string>>();
            if (!projectIssuance.ContainsKey(projectGuid))
            {
                string strSql = $"SELECT ProjectName,IsReportIssuance FROM T_SYS_Project WHERE ProjectGuid='{SqlEscape(projectGuid)}' AND FC='{SqlEscape(fc)}' AND IsDel=0";
                var dtProject = SQLObbeVik.QueryTableWithArrayByte(strSql);
                // Zero or several live rows for the guid and fc throw. Nothing is cached in that
                // case, so the next call queries again.
                if (dtProject.NotHasRows() || dtProject.Rows.Count > 1) throw new Exception($"工程数据异常 ProjectGuid={projectGuid} 不存在或者重复。");
                projectIssuance.Add(projectGuid, new Tuple<bool, string>(dtProject.Rows[0]["IsReportIssuance"].ObjectToInt() == 1, dtProject.Rows[0]["ProjectName"].ToString()));
            }
            return projectIssuance[projectGuid].Item1;
        }

        public ReportIssuanceApplyStatusEnum GetReportIssuanceApplyStatus(string zrCode, string reportID, string ageDay, string fc)
        {
            // Because of IsNULL(ageDay,''), callers must pass '' to match a request whose AgeDay
            // is null. The status read back is cast straight to ReportIssuanceApplyStatusEnum.
            string strSql = $"SELECT Status FROM T_RP_ReportIssuance_Apply WHERE ReportID='{SqlEscape(reportID)}' AND IsNULL(ageDay,'')='{SqlEscape(ageDay)}' AND ZRCode='{SqlEscape(zrCode)}' AND FC='{SqlEscape(fc)}'";
            int status = SQLObbeVik.GetSingle(strSql).ObjectToInt();
            return (ReportIssuanceApplyStatusEnum)status;
        }

        /// <summary>
        /// Wraps a single request in a one-element list and reuses the batch overload.
        /// </summary>
        public string AddReportIssuanceApply(string trustID, string zrCode, string reportID, string ageDay, string fc)
        {
            var tp = new Tuple<string, string, string, string>(trustID, zrCode, reportID, ageDay);
            List<Tuple<string, string, string, string>> list = new List<Tuple<string, string, string, string>>();
            list.Add(tp);
            return AddReportIssuanceApply(list, fc);
        }

        /// <summary>
        /// Inserts one request per tuple (TrustID, ZRCode, ReportID, AgeDay) with Status 1 and the
        /// signed-in user as applicant, all in one ExecuteSqlTran call. Returns null on success; on
        /// failure it logs the exception and every statement, then returns the exception message.
        /// </summary>
        public string AddReportIssuanceApply(List<Tuple<string, string, string, string>> list, string fc)
        {
            List<string> listSql = new List<string>();
            // Inside this interpolated string the doubled braces come out single, so '{{0}}'
            // becomes '{0}', a placeholder for the string.Format below.
            string strSql = $"INSERT INTO T_RP_ReportIssuance_Apply(TrustID,ZRCode,ReportID,AgeDay,FC,ApplyUserCode,ApplyUserName,Status)VALUES('{{0}}','{{1}}','{{2}}','{{3}}','{{4}}','{{5}}','{{6}}',1)";
            foreach (var tp in list)
            {
                listSql.Add(string.Format(strSql, SqlEscape(tp.Item1), SqlEscape(tp.Item2), SqlEscape(tp.Item3), SqlEscape(tp.Item4), SqlEscape(fc), SqlEscape(ApplicationData.CurrentUserCode), SqlEscape(ApplicationData.CurrentUserName)));
            }
            try
            {
                SQLObbeVik.ExecuteSqlTran(listSql);
                return null;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                ZrLog4Net.File.WriteLines(listSql);
                return ex.Message;
            }
        }

        /// <summary>
        /// Only fills in a PageInfo describing the query for 50-row pages; nothing runs here. The
        /// caller's where text is appended directly after the FC condition, so it must begin with
        /// AND, e.g. " AND a.Status=1".
        /// </summary>
        public PageInfo GetPageInfoForApply(string where, string fc)
        {
            PageInfo pageInfo = new PageInfo();
            pageInfo.OnePageCount = 50;
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.CreateDateTime DESC";
            pageInfo.OrderByFields = " ORDER BY CreateDateTime DESC";
            pageInfo.SelectFields = "a.RowID,a.ZRCode,a.TrustID,a.ReportID,a.AgeDay,a.ApplyUserName,a.CreateDateTime,a.AuthUserName,a.AuthDateTime,a.Status,b.Name,b.CustomName,c.TrustDepartmentName,c.ProjectName";
            // Column aliases that give the result set its display headers. The sample name falls
            // back to Name when CustomName is empty.
            pageInfo.SelectFieldsForHeadText = "CASE WHEN ISNULL(CustomName,'')='' THEN Name ELSE CustomName END 样品名称,RowID,ZRCode,TrustID 委托编号,ReportID 报告编号,AgeDay 龄期,ApplyUserName 申请人,CreateDateTime 申请日期,AuthUserName 授权驳回人,AuthDateTime 授权驳回日期,Status 状态,TrustDepartmentName 委托单位,ProjectName 工程名称";
            // Subquery c collapses T_CK_CheckCommonInfo to one row per department, project,
            // ZRCode, TrustID, FC and IsDel, keeping the latest CreateDateTime, before it is
            // joined on ZRCode, TrustID, FC and IsDel.
            pageInfo.TableName = "T_RP_ReportIssuance_Apply a LEFT JOIN T_BASE_JCTreeForUser b ON a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel LEFT JOIN (SELECT MAX(CreateDateTime)AS CreateDateTime,TrustDepartmentName,ProjectName,ZRCode,TrustID,FC,IsDel FROM T_CK_CheckCommonInfo GROUP BY TrustDepartmentName,ProjectName,ZRCode,TrustID,FC,IsDel)  c ON a.ZRCode=c.ZRCode AND a.TrustID=c.TrustID AND a.FC=c.FC AND a.IsDel=c.IsDel";
            pageInfo.Where = $" WHERE a.IsDel=0 AND a.FC='{SqlEscape(fc)}'{where}";
            return pageInfo;
        }

        /// <summary>
        /// Marks the given RowIDs as rejected and records the current user and the server time,
        /// whatever their current Status is. The ints are joined as quoted values, so 3 and 7 give
        /// IN ('3','7'). Returns true when any row changed.
        /// </summary>
        public bool Disagree(IList<int> ids)
        {
            string strSql = $"UPDATE T_RP_ReportIssuance_Apply SET AuthUserCode='{SqlEscape(ApplicationData.CurrentUserCode)}',AuthUserName='{SqlEscape(ApplicationData.CurrentUserName)}',AuthDateTime=getdate(),Status={(int)ReportIssuanceApplyStatusEnum.已驳回} WHERE RowID IN ('{string.Join("','",ids)}')";
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// Same shape as Disagree, but sets the authorised status instead.
        /// </summary>
        public bool Auth(IList<int> ids)
        {
            string strSql = $"UPDATE T_RP_ReportIssuance_Apply SET AuthUserCode='{SqlEscape(ApplicationData.CurrentUserCode)}',AuthUserName='{SqlEscape(ApplicationData.CurrentUserName)}',AuthDateTime=getdate(),Status={(int)ReportIssuanceApplyStatusEnum.已授权} WHERE RowID IN ('{string.Join("','", ids)}')";
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// True when the query finds no live row among ids whose Status differs from 申请中, meaning
        /// every matching row is still pending. ids that match no live row do not affect the
        /// result.
        /// </summary>
        public bool ApplyListIsOnApplying(IList<int> ids)
        {
            StringBuilder apply = new StringBuilder();
            apply.Append("SELECT 1 FROM T_RP_ReportIssuance_Apply a")
                 .AppendFormat(" WHERE a.IsDel=0 AND a.RowID IN ('{0}')", string.Join("','", ids))
                 .AppendFormat(" AND Status<>{0}", (int)ReportIssuanceApplyStatusEnum.申请中);
            return SQLObbeVik.GetSingle(apply.ToString()).ObjectToString().IsBlank();
        }

        /// <summary>
        /// For rows of dt where 允许领取 is not 1, checks whether a live request with Status 2 exists
        /// for the same 报告编号, 龄期 and ZRCode under fc, and sets 允许领取 to 1 on the rows that match.
        /// Only the in-memory table changes.
        /// </summary>
        public void ProcessReportIssuanceStatus(DataTable dt,string fc)
        {
            if (dt.NotHasRows()) return;
            DataRow[] drs = dt.Select("允许领取<>1");
            if (drs.NotHasRows()) return;
            List<string> listSql = new List<string>();
            // One TOP 1 query is built per row and all are joined with UNION ALL, so the database
            // is queried once. Duplicate rows in dt just produce duplicate results.
            string strSql = "SELECT TOP 1 Status,ReportID,AgeDay,ZRCode FROM T_RP_ReportIssuance_Apply WHERE ReportID='{0}' AND ISNULL(AgeDay,'')='{1}' AND ZRCode='{2}' AND FC='{3}' AND Status=2 AND IsDel=0";
            foreach (var dr in drs)
            {
                listSql.Add(string.Format(strSql, SqlEscape(dr["报告编号"].ToString()), SqlEscape(dr["龄期"].ToString()), SqlEscape(dr["ZRCode"].ToString()), SqlEscape(fc)));
            }
            var dtLastApplyIssuanceAgreeStatus = SQLObbeVik.QueryTableWithArrayByte(string.Join(" UNION ALL ", listSql));
            if (dtLastApplyIssuanceAgreeStatus.NotHasRows()) return;
            for (int i = 0; i < dtLastApplyIssuanceAgreeStatus.Rows.Count; i++)
            {
                // This filter uses DataTable.Select expression syntax, which also writes a quote
                // inside a literal as '', so SqlEscape fits here too. It may also match rows
                // already at 1, which simply get 1 again.
                var drSuccessReceived = dt.Select($"报告编号='{SqlEscape(dtLastApplyIssuanceAgreeStatus.Rows[i]["ReportID"].ToString())}' AND ZRCode='{SqlEscape(dtLastApplyIssuanceAgreeStatus.Rows[i]["ZRCode"].ToString())}' AND 龄期='{SqlEscape(dtLastApplyIssuanceAgreeStatus.Rows[i]["AgeDay"].ToString())}'");
                foreach (var drr in drSuccessReceived)
                {
                    drr["允许领取"] = 1;
                }
            }
        }

        /// <summary>
        /// Sets 允许领取 to 1 on every row of dt with no database check; a table without rows returns
        /// early.
        /// </summary>
        public void ProcessReportIssuanceStatusAllow(DataTable dt)
        {
            if (dt.NotHasRows()) return;
            DataRow[] drs = dt.Select("允许领取<>1");
            if (drs.NotHasRows()) return;
            foreach (var dr in drs)
            {
                dr["允许领取"] = 1;
            }
        }
    }
}
