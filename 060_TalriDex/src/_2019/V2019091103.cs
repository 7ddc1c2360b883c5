/*
 * Adds a ChargeSystem column defaulting to '默认' to four tables and two more columns to
 * T_CK_CheckCommonInfo, then seeds T_CHR_CheckItemChargeSet. Each column with a default is
 * followed by an UPDATE that replaces NULLs with that default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalriDex._2019
{
    /// <summary> 收费数据字典修改
    /// 
    /// </summary>
    internal class V2019091103 : UpBase, IUp
    {
        /// <summary>
        /// The final statement needs T_CHR_CheckItemChargeSet from V2019091102. RowID is an
        /// identity starting at 1, so RowID&gt;0 matches any row, and the copy runs only while the
        /// table is empty. It copies each T_CK_CheckItem row with IsDel=0, with ChargeSystem set to
        /// '默认'.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The ChargeSystem default is passed as "'默认'" with its own quotes because it is a SQL
            // string literal, while the bit default is a bare 0. Setting IsPackageAdditional='0'
            // relies on SQL Server converting the string to bit 0.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
            getSql_AddColumn("T_CHR_AdditonSet", "ChargeSystem", "nvarchar(20)", false,"'默认'"),
             "UPDATE T_CHR_AdditonSet SET ChargeSystem='默认' WHERE ChargeSystem IS NULL" ,

         getSql_AddColumn("T_SYS_Project", "ChargeSystem", "nvarchar(20)", false,"'默认'"),
             "UPDATE T_SYS_Project SET ChargeSystem='默认' WHERE ChargeSystem IS NULL" ,


         getSql_AddColumn("T_CHR_CheckItemSet", "ChargeSystem", "nvarchar(20)", false,"'默认'"),
             "UPDATE T_CHR_CheckItemSet SET ChargeSystem='默认' WHERE ChargeSystem IS NULL" ,

         getSql_AddColumn("T_CK_CheckCommonInfo", "ChargeSystem", "nvarchar(20)", false,"'默认'"),
             "UPDATE T_CK_CheckCommonInfo SET ChargeSystem='默认' WHERE ChargeSystem IS NULL" ,
         getSql_AddColumn("T_CK_CheckCommonInfo", "IsPackageAdditional", "bit", false,"0"),
             "UPDATE T_CK_CheckCommonInfo SET IsPackageAdditional='0' WHERE IsPackageAdditional IS NULL" ,
             base.getSql_AddColumn("T_CK_CheckCommonInfo", "AmountRemark", "nvarchar(500)", true),

         "IF NOT EXISTS( SELECT 1 FROM T_CHR_CheckItemChargeSet WHERE RowID>0)\r\n                        INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem)\r\n                        SELECT ZRCode,FC,CheckItemGuid,CheckItemMoney,'默认' FROM T_CK_CheckItem WHERE IsDel=0"
        });
        }


    }
}
