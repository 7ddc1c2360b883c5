/*
 * Adds 27 business columns to T_CK_Submandate, one getSql_AddColumn statement per column, in list
 * order. The table must already exist, which means V20191213 has to run first. The date fields use
 * datetime, and the remaining fields are variable-length strings.
 */
using System;
using System.Collections.Generic;

using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;

namespace TalriDex._2019
{
    class V20191216 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // UnitPrice, Surcharge, TotalPrice, Discount and AmountReceived are stored as varchar,
            // so SQL compares them as text unless they are converted first. For example, '100'
            // sorts before '9' because '1' is less than '9'. Any sum or range check therefore
            // needs a CAST to a numeric type. GroupNumber and GroupNumber2 are both varchar(20).
            // The two Remark columns allow up to 500 characters, while most other text fields
            // allow 200 or 50.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                //工程委托表3
                getSql_AddColumn("T_CK_Submandate", "TrustDepartment", "varchar(200)"),
                getSql_AddColumn("T_CK_Submandate", "ProjectName", "varchar(200)"),
                getSql_AddColumn("T_CK_Submandate", "SampleName", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "CheckItem", "varchar(200)"),
                getSql_AddColumn("T_CK_Submandate", "Position", "varchar(200)"),
                getSql_AddColumn("T_CK_Submandate", "GroupNumber", "varchar(20)"),
                getSql_AddColumn("T_CK_Submandate", "TrustDate", "dateTime"),
                getSql_AddColumn("T_CK_Submandate", "SubmandateDate", "dateTime"),
                getSql_AddColumn("T_CK_Submandate", "ProcessDate", "dateTime"),
                getSql_AddColumn("T_CK_Submandate", "PaymentUnit", "varchar(200)"),
                getSql_AddColumn("T_CK_Submandate", "ModifyInfo", "varchar(200)"),
                getSql_AddColumn("T_CK_Submandate", "AcceptDate", "dateTime"),
                getSql_AddColumn("T_CK_Submandate", "ReportDate", "dateTime"),
                getSql_AddColumn("T_CK_Submandate", "ReportCode", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "ReportSend", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "TrustDetails", "varchar(200)"),
                getSql_AddColumn("T_CK_Submandate", "Remark1", "varchar(500)"),
                getSql_AddColumn("T_CK_Submandate", "Remark2", "varchar(500)"),
                getSql_AddColumn("T_CK_Submandate", "PaymentNo", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "UnitPrice", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "GroupNumber2", "varchar(20)"),
                getSql_AddColumn("T_CK_Submandate", "Surcharge", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "TotalPrice", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "Discount", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "PaymentDate", "dateTime"),
                getSql_AddColumn("T_CK_Submandate", "AmountReceived", "varchar(50)"),
                getSql_AddColumn("T_CK_Submandate", "BusinessManager", "varchar(50)"),
            });
        }
    }
}
