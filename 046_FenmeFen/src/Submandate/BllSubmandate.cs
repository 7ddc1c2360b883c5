/*
 * Writes, reads and soft-deletes rows of T_CK_Submandate, one row per RowID. SavaInfo turns an
 * ItemSubmandate into a single parameterised UPDATE or INSERT, depending on op. It hands that
 * statement to SQLObbeVik.ExecuteSqlTran and treats a result of 1 as success. getModelByRowID maps
 * the first matching row back onto a new ItemSubmandate. DeleteInfo sets IsDel to 1 for each RowID
 * in a batch, which hides those rows from the FC-filtered page query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZrDbHelper;
using System.Data;
using System.Data.SqlClient;
using ZrDbComponent;
using ZR.Runtime;
using ZrSystemSet;
using System.Windows.Forms;

namespace FenmeFen.Submandate
{
   public class BllSubmandate
    {
        /// <summary>
        /// op "3" means update an existing row keyed by RowID, and any other value, including null,
        /// means insert. Either way exactly one statement and its matching parameter list are
        /// queued, so listsql and info always stay the same length and index-aligned.
        /// </summary>
        public bool SavaInfo(ItemSubmandate item, string op)
        {
            List<string> listsql = new List<string>();
            List<List<SqlParameter>> info = new List<List<SqlParameter>>();
            StringBuilder st = new StringBuilder();
            int tt;

            if (op == "3")
            {
                // Every column except RowID is overwritten, including FC, so the item must carry
                // all current values or existing data is replaced with whatever the item holds.
                st.Append(string.Format("Update T_CK_Submandate  SET  TrustDepartment=@TrustDepartment,ProjectName=@ProjectName,SampleName=@SampleName,CheckItem=@CheckItem,Position=@Position,GroupNumber=@GroupNumber,TrustDate=@TrustDate,SubmandateDate=@SubmandateDate,ProcessDate=@ProcessDate,PaymentUnit=@PaymentUnit,ModifyInfo=@ModifyInfo,AcceptDate=@AcceptDate,ReportDate=@ReportDate,ReportCode=@ReportCode,ReportSend=@ReportSend,TrustDetails=@TrustDetails,Remark1=@Remark1,PaymentNo=@PaymentNo,UnitPrice=@UnitPrice,Surcharge=@Surcharge,TotalPrice=@TotalPrice,Discount=@Discount,PaymentDate=@PaymentDate,AmountReceived=@AmountReceived,BusinessManager=@BusinessManager,FC=@FC "));
                st.Append(" where  RowID=@RowID  ");

                List<SqlParameter> prarm1 = new List<SqlParameter>();
                // Parameters are typed explicitly: the dates as DateTime, and the prices and
                // counts as NVarChar strings, to match the string properties they are filled from.
                prarm1.Add(new SqlParameter("@RowID", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@TrustDepartment", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@ProjectName", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@SampleName", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@CheckItem", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@Position", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@GroupNumber", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@TrustDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@SubmandateDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@ProcessDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@PaymentUnit", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@ModifyInfo", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@AcceptDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@ReportDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@ReportCode", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@ReportSend", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@TrustDetails", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@Remark1", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@PaymentNo", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@UnitPrice", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@Surcharge", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@TotalPrice", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@Discount", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@PaymentDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@AmountReceived", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@BusinessManager", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@FC", SqlDbType.NVarChar));


                // Values are assigned by list index, so each index here must match the order of
                // the Add calls above. Moving an Add without moving its assignment would put a
                // value under the wrong parameter name.
                prarm1[0].Value = item.RowID;
                prarm1[1].Value = item.TrustDepartment;
                prarm1[2].Value = item.ProjectName;
                prarm1[3].Value = item.SampleName;
                prarm1[4].Value = item.CheckItem;
                prarm1[5].Value = item.Position;
                prarm1[6].Value = item.GroupNumber;
                prarm1[7].Value = item.TrustDate;
                prarm1[8].Value = item.SubmandateDate;
                prarm1[9].Value = item.ProcessDate;
                prarm1[10].Value = item.PaymentUnit;
                prarm1[11].Value = item.ModifyInfo;
                prarm1[12].Value = item.AcceptDate;
                prarm1[13].Value =item.ReportDate;
                prarm1[14].Value = item.ReportCode;
                prarm1[15].Value = item.ReportSend;
                prarm1[16].Value = item.TrustDetails;
                prarm1[17].Value = item.Remark1;
                prarm1[18].Value = item.PaymentNo;
                prarm1[19].Value = item.UnitPrice;
                prarm1[20].Value = item.Surcharge;
                prarm1[21].Value = item.TotalPrice;
                prarm1[22].Value = item.Discount;
                prarm1[23].Value = item.PaymentDate;
                prarm1[24].Value = item.AmountReceived;
                prarm1[25].Value = item.BusinessManager;
                prarm1[26].Value = item.FC;

                // The statement text and its parameter list go in at the same position, so
                // ExecuteSqlTran can pair statement i with parameter list i.
                listsql.Add(st.ToString());
                info.Add(prarm1);
            }
            else
            {
                // The column list and the values list must name the same 27 fields in the same
                // order. A column added to one and not the other breaks the insert.
                st.Append("insert into  T_CK_Submandate (RowID,TrustDepartment,ProjectName,SampleName,CheckItem,Position,GroupNumber,TrustDate,SubmandateDate,ProcessDate,PaymentUnit,ModifyInfo,AcceptDate,ReportDate,ReportCode,ReportSend,TrustDetails,Remark1,PaymentNo,UnitPrice,Surcharge,TotalPrice,Discount,PaymentDate,AmountReceived,BusinessManager,FC )");
                st.Append(string.Format("values (@RowID,@TrustDepartment,@ProjectName,@SampleName,@CheckItem,@Position,@GroupNumber,@TrustDate,@SubmandateDate,@ProcessDate,@PaymentUnit,@ModifyInfo,@AcceptDate,@ReportDate,@ReportCode,@ReportSend,@TrustDetails,@Remark1,@PaymentNo,@UnitPrice,@Surcharge,@TotalPrice,@Discount,@PaymentDate,@AmountReceived,@BusinessManager,@FC)"));
            
                List<SqlParameter> prarm1 = new List<SqlParameter>();
                // This list starts with @BusinessManager and puts @RowID near the end, unlike the
                // update branch. That is harmless because SqlClient binds parameters by name, not
                // by position.
                prarm1.Add(new SqlParameter("@BusinessManager", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@TrustDepartment", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@ProjectName", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@SampleName", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@CheckItem", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@Position", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@GroupNumber", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@TrustDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@SubmandateDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@ProcessDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@PaymentUnit", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@ModifyInfo", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@AcceptDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@ReportDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@ReportCode", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@ReportSend", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@TrustDetails", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@Remark1", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@PaymentNo", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@UnitPrice", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@Surcharge", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@TotalPrice", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@Discount", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@PaymentDate", SqlDbType.DateTime));
                prarm1.Add(new SqlParameter("@AmountReceived", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@RowID", SqlDbType.NVarChar));
                prarm1.Add(new SqlParameter("@FC", SqlDbType.NVarChar));


                // Index 0 is BusinessManager and index 25 is RowID here, the reverse of the update
                // branch, so assignments must follow this branch's own Add order.
                prarm1[0].Value = item.BusinessManager;
                prarm1[1].Value = item.TrustDepartment;
                prarm1[2].Value = item.ProjectName;
                prarm1[3].Value = item.SampleName;
                prarm1[4].Value = item.CheckItem;
                prarm1[5].Value = item.Position;
                prarm1[6].Value = item.GroupNumber;
                prarm1[7].Value = item.TrustDate;
                prarm1[8].Value = item.SubmandateDate;
                prarm1[9].Value = item.ProcessDate;
                prarm1[10].Value = item.PaymentUnit;
                prarm1[11].Value = item.ModifyInfo;
                prarm1[12].Value = item.AcceptDate;
                prarm1[13].Value =item.ReportDate;
                prarm1[14].Value = item.ReportCode;
                prarm1[15].Value = item.ReportSend;
                prarm1[16].Value = item.TrustDetails;
                prarm1[17].Value = item.Remark1;
                prarm1[18].Value = item.PaymentNo;
                prarm1[19].Value = item.UnitPrice;
                prarm1[20].Value = item.Surcharge;
                prarm1[21].Value = item.TotalPrice;
                prarm1[22].Value = item.Discount;
                prarm1[23].Value = item.PaymentDate;
                prarm1[24].Value = item.AmountReceived;
                prarm1[25].Value = item.RowID;
                prarm1[26].Value = item.FC;

                listsql.Add(st.ToString());
                info.Add(prarm1);
            }
            
            // ExecuteSqlTran receives the one-statement batch. Only a return value of exactly 1
            // counts as success; 0, a negative number or any larger value gives false.
            tt = SQLObbeVik.ExecuteSqlTran(listsql, info);

            if (tt == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns null when no row has the given RowID, and otherwise an item filled from the
        /// first row. RowID is escaped before being spliced into the literal.
        /// </summary>
        public ItemSubmandate getModelByRowID(string RowID)
        {
            ItemSubmandate item = new ItemSubmandate();
            string sql = string.Format("select * from T_CK_Submandate  where RowID ='{0}'" ,EscapeSql(RowID));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // Only the first row is read, even if the query returns several rows.
            if (dt != null && dt.Rows.Count > 0)
            {

                // Text columns use ToString, so a database NULL arrives as an empty string rather
                // than null.
                item.TrustDepartment = dt.Rows[0]["TrustDepartment"].ToString();
                item.ProjectName = dt.Rows[0]["ProjectName"].ToString();
                item.SampleName = dt.Rows[0]["SampleName"].ToString();
                item.CheckItem = dt.Rows[0]["CheckItem"].ToString();
                item.Position = dt.Rows[0]["Position"].ToString();
                item.GroupNumber = dt.Rows[0]["GroupNumber"].ToString();
                // A NULL date column turns into an empty string, which Convert.ToDateTime rejects
                // with a FormatException. Every date field here therefore needs a value in the
                // row.
                item.TrustDate = Convert.ToDateTime(dt.Rows[0]["TrustDate"].ToString());
                item.SubmandateDate = Convert.ToDateTime(dt.Rows[0]["SubmandateDate"].ToString());
                item.ProcessDate = Convert.ToDateTime(dt.Rows[0]["ProcessDate"].ToString());
                item.PaymentUnit = dt.Rows[0]["PaymentUnit"].ToString();
                item.ModifyInfo = dt.Rows[0]["ModifyInfo"].ToString();
                item.AcceptDate = Convert.ToDateTime(dt.Rows[0]["AcceptDate"].ToString());
                item.ReportDate =Convert.ToDateTime(dt.Rows[0]["ReportDate"].ToString());
                item.ReportCode = dt.Rows[0]["ReportCode"].ToString();
                item.ReportSend = dt.Rows[0]["ReportSend"].ToString();
                item.TrustDetails = dt.Rows[0]["TrustDetails"].ToString();
                item.Remark1 = dt.Rows[0]["Remark1"].ToString();
                item.PaymentNo = dt.Rows[0]["PaymentNo"].ToString();
                item.UnitPrice = dt.Rows[0]["UnitPrice"].ToString();
                item.Surcharge = dt.Rows[0]["Surcharge"].ToString();
                item.TotalPrice = dt.Rows[0]["TotalPrice"].ToString();
                item.Discount = dt.Rows[0]["Discount"].ToString();
                item.PaymentDate = Convert.ToDateTime(dt.Rows[0]["PaymentDate"].ToString());
                item.AmountReceived = dt.Rows[0]["AmountReceived"].ToString();
                item.BusinessManager =dt.Rows[0]["BusinessManager"].ToString();
               
                return item;
            }
            else
                return null;
        }
        /// <summary>
        /// Soft-deletes rather than removing rows: each RowID gets its own UPDATE, and all of them
        /// are passed to ExecuteSqlTran together as one batch. Duplicate RowIDs just repeat the
        /// same update.
        /// </summary>
        public bool DeleteInfo(List<string> list)
        {
            List<string> listsql = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                // Each id is escaped separately. For example, the list ["a", "b"] yields two
                // statements, one for each RowID.
                listsql.Add(string.Format("UPDATE T_CK_Submandate SET IsDel=1  WHERE RowID='{0}'",EscapeSql(list[i])));
            }
            // Success here means ExecuteSqlTran returned any value above zero, a looser test than
            // the exact 1 that SavaInfo requires.
            return SQLObbeVik.ExecuteSqlTran(listsql) > 0;
        }

        /// <summary>
        /// Doubles every single quote, for example turning a'b into a''b. A null value becomes an
        /// empty string, which then matches only a blank RowID.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
