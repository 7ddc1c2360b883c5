/*
 * Reads and saves the settings rows in T_IFC_SamplePropertyConfig for a ZrCode and FC, and turns
 * query results into tables with extra fixed text columns. The query methods build SQL text,
 * escape values through SqlValue or listToInStr, and run it through the db helper or SQLObbeVik.
 * GetSampleInfo and GetCheckItemInfo then pass the raw rows to SetDt and SetCheckItemDt for
 * reshaping. Nodes in T_IFC_UploadTree link to their parent through PId, and several queries walk
 * that link to find parents, children or check-item nodes. SaveSamplePropertyConfig soft-deletes
 * the existing rows and then upserts the new ones in one batch of statements, numbering them from
 * the highest current ConfigId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRARITOR.Base;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Model;
using ZR.Runtime;
using System.Linq;
using System.Windows.Forms;

namespace SamplePropertyConfig
{
    /// <summary>
    /// The methods keep no state between calls apart from the db helper, so each call builds and
    /// runs its own SQL from its arguments.
    /// </summary>
    public class BllSamplePropertyConfig
    {
        /// <summary>
        /// This helper is bound to T_CK_CurrencyPrivateColumnExplan, and only GetModel relies on
        /// that binding through GetList. Every other query passes complete SQL that names its own
        /// tables.
        /// </summary>
        private DBEasyOperation db;
        private DTOAutoMapper<CurrencyPrivateColumnExplan> modelHelper = new DTOAutoMapper<CurrencyPrivateColumnExplan>();

        internal BllSamplePropertyConfig()
        {
            db = new DBEasyOperation("T_CK_CurrencyPrivateColumnExplan");
            new DBModelHelper<CurrencyPrivateColumnExplan>();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. A null value returns null, and string.Format writes that as an empty
        /// string, so the literal becomes ''.
        /// </summary>
        private static string SqlValue(object value)
        {
            if (value == null)
                return null;
            return value.ToString().Replace("'", "''");
        }

        public DataTable GetModel(string fc, List<string> currentUserCodes)
        {
            // The codes are joined first and split into quoted items afterwards: ["A","B"] gives
            // "A,B", then A','B, then the filter in ('A','B'). An empty list gives in (''). A null
            // list makes string.Join throw before any query runs.
            DataTable dt = db.GetList(string.Format(" WHERE IsDel=0 AND FC='{0}' and status='1' and ZRCode in ('{1}') ", SqlValue(fc), SqlValue(string.Join(",", currentUserCodes)).Replace(",", "','")));

            return dt;
        }

        /// <summary>
        /// Copies the sample rows into a new table with a bool chkSample column and two fixed text
        /// columns. This always makes sure a ComponentPosition entry is present.
        /// </summary>
        private DataTable SetDt(DataTable dt)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("RowID");
            dataTable.Columns.Add("Description");
            dataTable.Columns.Add("chkSample", typeof(bool));
            dataTable.Columns.Add("configRowID");
            dataTable.Columns.Add("UseFieldName");
            dataTable.Columns.Add("SampleAdd");
            dataTable.Columns.Add("SampleDel");
            DataRow dataRow = null;
            foreach(DataRow row in dt.Rows)
            {
                dataRow = dataTable.NewRow();
                dataRow[0] = row["RowID"].ToString();                
                // Shows the stored field name ComponentPosition with the literal that
                // SaveSamplePropertyConfig maps back to ComponentPosition.
                dataRow[1] = row["Description"].ToString()== "ComponentPosition"?"结构部位":row["Description"].ToString();
                // Only the text "0" gives false. Any other value, including an empty or DBNull
                // value, gives true.
                dataRow[2] = (row["chkSample"].ToString() == "0" ? 0 : 1)==1;
                dataRow[3] = row["configRowID"].ToString();
                dataRow[4] = row["UseFieldName"].ToString();
                dataRow[5] = "新增";
                dataRow[6] = "删除";
                dataTable.Rows.Add(dataRow);
            }

            // Select filters on the Description column, so the source table must have that column
            // even when it has no rows. If no ComponentPosition row exists, one unchecked row with
            // RowID "11" and empty config columns is added at the end. With two plain fields read,
            // the result has three rows.
            DataRow[] datas= dt.Select("Description='ComponentPosition'");
            if (datas==null|| datas.Length==0)
            {
                dataRow = dataTable.NewRow();
                dataRow[0] = "11";
                dataRow[1] = "结构部位";
                dataRow[2] =false;
                dataRow[3] = "";
                dataRow[4] ="";
                dataRow[5] = "新增";
                dataRow[6] = "删除";
                dataTable.Rows.Add(dataRow);
            }
                return dataTable;
        }
        public DataTable GetSampleInfo(string fc, string currentUserCode,string ZrCode)
        {
            // Aliases the columns to the names SetDt reads: UseFieldName becomes Description,
            // UseFieldText becomes UseFieldName, and RowID is returned again as configRowID.
            // chkSample is the constant '1', so every stored field shows as checked and only an
            // added ComponentPosition row shows as unchecked.
            string strSql = $"  select RowID, UseFieldName Description, '1'  chkSample, RowID configRowID,UseFieldText UseFieldName \r\n                                         from T_IFC_SamplePropertyConfig where isdel=0 and ZRCode = '{SqlValue(ZrCode)}' and SecondCode = '{SqlValue(currentUserCode)}' and FC = '{SqlValue(fc)}' and UseFieldType='样品信息'";
            // Read as bytes: an empty list keeps its columns, which SetDt filters on (JSON's empty table has none).
            DataTable dataTable = SQLObbeVik.QueryTableWithArrayByte(strSql);
            return SetDt(dataTable);
        }

        /// <summary>
        /// 检验类型为非报告，返回true
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="ZrCode"></param>
        /// <returns></returns>
        public bool isUploadFile(string fc,string ZrCode)
        {
            // Returns true when at least one T_CK_CheckClass row for this ZrCode and FC has a
            // CheckClassify other than '0'. It also returns false when the helper returns null.
            string strSql = $"  select * from T_CK_CheckClass where CheckClassify !='0' and ZRCode =  '{SqlValue(ZrCode)}' and FC = '{SqlValue(fc)}' ";
            DataTable dataTable = db.GetDataTable(strSql);
            if (dataTable != null && dataTable.Rows.Count>0)
                return true ;
            else
                return false;
        }

        /// <summary>
        /// 获取父类或父类的父类编码
        /// </summary>
        /// <param name="currentUserCode"></param>
        /// <returns></returns>
        public DataTable GetParentCode(List<string> currentUserCode)
        {
      
            string strSql = "";
            // With one code, the query returns that node's own Code and Name as bCode and bName,
            // limited to one non-check-item row. With more codes, it returns each node's parent
            // and grandparent. The two result shapes differ: only the second has the cCode and
            // cName columns.
            if (currentUserCode.Count == 1)
            {
                strSql = $"  select top 1 Code bCode,Name bName  from T_IFC_UploadTree a  \r\n                                             where a.Code in('{listToInStr(currentUserCode)}') and a.ischeckitem=0 ";
            }
            else
            {
                // The left joins keep a row when the parent or grandparent is missing or is a
                // check item, so bCode or cCode can be null. Distinct merges nodes that share the
                // same ancestors. An empty list also takes this path and matches only a code of
                // ''.
                strSql = $"  select distinct b.Code bCode,c.Code cCode,b.Name bName,c.Name cName  from T_IFC_UploadTree a  \r\n                                             left join T_IFC_UploadTree b on a.PId=b.Id and b.ischeckitem=0 \r\n                                             left join T_IFC_UploadTree c on b.PId=c.Id and c.ischeckitem=0 \r\n                                           where a.Code in('{listToInStr(currentUserCode)}') and a.ischeckitem=0 ";
            }
            return db.GetDataTable(strSql);
        }

        /// <summary>
        /// 样品信息设置查询
        /// </summary>
        /// <returns></returns>
        public bool isCheck(string secondCode, string zrCode,string fc)
        {
            // Reports whether any row that is not deleted exists for this SecondCode, ZrCode and
            // FC. Rows already flagged IsDel=1 are ignored.
            string strSql = $" select top 1 1 from T_IFC_SamplePropertyConfig where ZRCode = '{SqlValue(zrCode)}' and fc='{SqlValue(fc)}' and SecondCode = '{SqlValue(secondCode)}' and IsDel=0";

            DataTable dt= db.GetDataTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 清除指定的配置
        /// </summary>
        public void ClearConfig(string secondCode, string zrCode,string fc)
        {
            // Physically removes only the rows that are not deleted. Rows soft-deleted earlier by
            // SaveSamplePropertyConfig stay in the table.
            string strSql = $"  delete from T_IFC_SamplePropertyConfig  where ZRCode = '{SqlValue(zrCode)}' and fc='{SqlValue(fc)}' and SecondCode = '{SqlValue(secondCode)}' and IsDel=0";

            SQLObbeVik.ExecuteSql(strSql);
        }

        /// <summary>
        /// Escapes each item before joining, unlike GetModel. The caller supplies the outer quotes:
        /// ["A","B'C"] becomes A','B''C.
        /// </summary>
        private string listToInStr(List<string> lists)
        {
            string listIds = "";
            foreach (string item in lists)
            {
                listIds += SqlValue(item) + ",";
            }
            // TrimEnd removes every trailing comma, so trailing null or empty items disappear:
            // ["A",null] builds "A,,", which trims to A. An item that contains a comma is split
            // into two values.
            listIds = listIds.TrimEnd(',').Replace(",", "','");
            return listIds;
        }

        public DataTable GetCheckItemInfo(string fc, string ZrCode, string currentUserCode)
        {
            string strSql = "";
            // An empty currentUserCode drops the SecondCode filter, so config rows of every
            // SecondCode are joined and listed.
            if (string.IsNullOrEmpty(currentUserCode))
            {
                // The first part lists every active check item of the ZrCode and FC, joined to its
                // config row through UseWhere = CheckItemAlias. chkItem is 1 only when such a row
                // exists. The second part adds test-info config rows that have no UseWhere, always
                // checked, with an empty alias. Union removes identical rows. Sorting the alias in
                // descending order puts those empty-alias rows after the named ones.
                strSql = $" select * from ( select distinct b.RowID, SelectCode,SecondCode,b.UseDays, a.CheckItemAlias,a.CheckItemFlow,c.Name CheckName,b.ThirdCode,b.UseFieldName,b.UseFieldResultName,case isnull(b.ControlType,'0') when 0 then '报告模板' else '手工填写' end ControlType,case isnull(b.RowID,'0') when 0 then 0 else 1 end  chkItem from T_CK_CheckItem a left join T_IFC_SamplePropertyConfig b on a.ZrCode=b.ZrCode and a.CheckItemAlias=b.UseWhere and b.IsDel=0 \r\n                                            left join T_IFC_UploadTree c on b.ThirdCode=c.Code and c.IsCheckItem=1\r\n                                        where a.ZrCode='{SqlValue(ZrCode)}' and a.IsDel=0 and a.FC='{SqlValue(fc)}' and a.Status=1  \r\n                                        union\r\n                                        select distinct a.RowID,  SelectCode,SecondCode,a.UseDays, '' CheckItemAlias,'' CheckItemFlow,c.Name CheckName,a.ThirdCode,a.UseFieldName,a.UseFieldResultName,\r\n                                            case isnull(a.ControlType,'0') when 0 then '报告模板' else '手工填写' end ControlType,'1'  chkItem \r\n                                        from T_IFC_SamplePropertyConfig a left join T_IFC_UploadTree c on a.ThirdCode=c.Code and c.IsCheckItem=1\r\n                                         where a.ZrCode='{SqlValue(ZrCode)}' and a.IsDel=0 and a.FC='{SqlValue(fc)}'  and  UseFieldType='试验信息' and (UseWhere is null or len(UseWhere)=0)) tt order by CheckItemAlias desc\r\n                                    ";
            }
            else
            {
                strSql = $" select * from ( select distinct b.RowID, SelectCode, SecondCode,b.UseDays, a.CheckItemAlias,a.CheckItemFlow,c.Name CheckName,b.ThirdCode,b.UseFieldName,b.UseFieldResultName,case isnull(b.ControlType,'0') when 0 then '报告模板' else '手工填写' end ControlType,case isnull(b.RowID,'0') when 0 then 0 else 1 end  chkItem from T_CK_CheckItem a left join T_IFC_SamplePropertyConfig b on a.ZrCode=b.ZrCode and a.CheckItemAlias=b.UseWhere and b.IsDel=0 and   b.SecondCode ='{SqlValue(currentUserCode)}'\r\n                                            left join T_IFC_UploadTree c on b.ThirdCode=c.Code and c.IsCheckItem=1\r\n                                        where a.ZrCode='{SqlValue(ZrCode)}' and a.IsDel=0 and a.FC='{SqlValue(fc)}' and a.Status=1  \r\n                                        union\r\n                                        select distinct a.RowID, SelectCode,SecondCode,a.UseDays, '' CheckItemAlias,'' CheckItemFlow,c.Name CheckName,a.ThirdCode,a.UseFieldName,a.UseFieldResultName,\r\n                                            case isnull(a.ControlType,'0') when 0 then '报告模板' else '手工填写' end ControlType,'1'  chkItem \r\n                                        from T_IFC_SamplePropertyConfig a left join T_IFC_UploadTree c on a.ThirdCode=c.Code and c.IsCheckItem=1\r\n                                         where a.ZrCode='{SqlValue(ZrCode)}' and a.IsDel=0 and a.FC='{SqlValue(fc)}' and SecondCode = '{SqlValue(currentUserCode)}' and  UseFieldType='试验信息' and (UseWhere is null or len(UseWhere)=0)) tt order by CheckItemAlias desc\r\n                                    ";
            }
            DataTable dataTable = db.GetDataTable(strSql);
            // SetCheckItemDt reads the columns by name, so both SQL branches must keep these
            // aliases.
            return SetCheckItemDt(dataTable);

        }

        /// <summary>
        /// Copies the check-item rows into the column order the grid expects and fills the fixed
        /// text columns at indexes 6, 7, 11, 12 and 13.
        /// </summary>
        private DataTable SetCheckItemDt(DataTable dt)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("chkItem", typeof(bool));
            dataTable.Columns.Add("CheckItemAlias");
            dataTable.Columns.Add("CheckName");
            dataTable.Columns.Add("ThirdCode");
            dataTable.Columns.Add("UseFieldName");
            dataTable.Columns.Add("UseFieldResultName");
            dataTable.Columns.Add("SetSelect");
            dataTable.Columns.Add("SetValue");
            dataTable.Columns.Add("CheckItemFlow");
            dataTable.Columns.Add("UseDays");
            dataTable.Columns.Add("ControlType");
            dataTable.Columns.Add("ColCopy");
            dataTable.Columns.Add("ColAdd");
            dataTable.Columns.Add("ColDel");
            dataTable.Columns.Add("SecondCode");
            dataTable.Columns.Add("SelectCode");
            dataTable.Columns.Add("RowID");
            DataRow dataRow = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dataRow = dataTable.NewRow();
                // As in SetDt, only "0" is unchecked. The SQL returns 0 or 1 for joined items and
                // '1' for unbound rows.
                dataRow[0] = (dt.Rows[i]["chkItem"].ToString() == "0" ? 0 : 1)==1;
                dataRow[1] = dt.Rows[i]["CheckItemAlias"].ToString();
                dataRow[2] = dt.Rows[i]["CheckName"].ToString();
                dataRow[3] = dt.Rows[i]["ThirdCode"].ToString();
                dataRow[4] = dt.Rows[i]["UseFieldName"].ToString();
                dataRow[5] = dt.Rows[i]["UseFieldResultName"].ToString();
                dataRow[6] = "选择";
                dataRow[7] = "设置结果值";
                dataRow[8] = dt.Rows[i]["CheckItemFlow"].ToString(); 
                dataRow[9] = dt.Rows[i]["UseDays"].ToString();
                dataRow[10] = dt.Rows[i]["ControlType"].ToString();
                dataRow[11] = "复制";
                dataRow[12] = "新增";
                dataRow[13] = "删除";
                dataRow[14] = dt.Rows[i]["SecondCode"].ToString();
                dataRow[15] = dt.Rows[i]["SelectCode"].ToString();
                dataRow[16] = dt.Rows[i]["RowID"].ToString();
                dataTable.Rows.Add(dataRow);
            }
            // An empty result still gets one unchecked row that holds only the fixed texts. The
            // other columns stay DBNull, so the table is never empty.
            if (dt == null || dt.Rows.Count == 0)
            {
                dataRow = dataTable.NewRow();
                dataRow[0] = false;
                dataRow[6] = "选择";
                dataRow[7] = "设置结果值";
                dataRow[11] = "复制";
                dataRow[12] = "新增";
                dataRow[13] = "删除";
                dataTable.Rows.Add(dataRow);
            }
                return dataTable;
        }

        /// <summary>
        /// 获取检测项目
        /// </summary>
        /// <param name="currentUserCode"></param>
        /// <returns></returns>
        public DataTable GeUploadTree( List<string> currentUserCode)
        {
            // The recursive part starts from every check-item node and adds the children of
            // check-item nodes at any depth. The final select keeps only check items whose direct
            // parent has one of the given codes, with the parent's name as cName. Distinct removes
            // nodes reached both at the start and through the recursion.
            string strSql = $" with f as \r\n                (\r\n                select * from T_IFC_UploadTree where  ischeckitem=1 \r\n                union all\r\n                select a.* from T_IFC_UploadTree as a inner join f as b on a.PId=b.Id and  b.ischeckitem=1\r\n                )\r\n    select distinct f.Code,f.Name,c.Name cName from f inner join T_IFC_UploadTree c on f.PId=c.Id and c.Code in ('{listToInStr(currentUserCode)}') where  f.ischeckitem=1  ";
            return db.GetDataTable(strSql);
        }

        public DataTable getUploadTree(List<string> currentUserCode)
        {
            // Returns the Code and Name of each listed node. Codes that are not found are simply
            // missing from the result.
            string strSql2 = $"select Code,Name  from T_IFC_UploadTree a    where  a.Code in ('{listToInStr(currentUserCode)}')";

            DataTable dt2 = db.GetDataTable(strSql2);
            return dt2;           
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="listSampleInfo"></param>
        /// <param name="ZrCode"></param>
        /// <param name="currentUserCode"></param>
        /// <param name="fc"></param>
        /// <param name="currentUserName"></param>
        /// <param name="selectCode"></param>
        public void SaveSamplePropertyConfig(List<SampleInfo> listSampleInfo,List<CheckItemInfo> listCheckItemInfo, string ZrCode, string currentUserCode,string fc,string currentUserName,string selectCode)
        {
            ZrLog4Net.File.WriteLine("SaveSamplePropertyConfig:开始保存");
            // Looks up the node and its parent. If the code is not found, the method returns
            // before any statement is built, so nothing is deleted or saved.
            string strSql = $"select a.Code,b.Code FirstCode from T_IFC_UploadTree a left join T_IFC_UploadTree b on a.PId=b.Id   where  a.Code='{SqlValue(currentUserCode)}'";
            DataTable dataTable = db.GetDataTable(strSql);
            if(dataTable == null || dataTable.Rows.Count == 0)
                return;
            ZrLog4Net.File.WriteLine("SaveSamplePropertyConfig:根据currentUserCode查询结束");
            // A node without a parent uses its own code as FirstCode. Otherwise FirstCode is the
            // parent's code and SecondCode is the node's code.
            string FirstCode =dataTable.Rows[0]["FirstCode"].ToString()==""?dataTable.Rows[0]["Code"].ToString():dataTable.Rows[0]["FirstCode"].ToString();
            string SecondCode = dataTable.Rows[0]["Code"].ToString();
            ZrLog4Net.File.WriteLine("SaveSamplePropertyConfig:获取FirstCode：" + FirstCode);
            ZrLog4Net.File.WriteLine("SaveSamplePropertyConfig:获取SecondCode：" + SecondCode);
            int ConfigId = 0;
            try
            {
                // Only rows that are not deleted count toward the maximum. When there are none,
                // MAX gives NULL, which reads as an empty string and starts the numbering at 0. If
                // the query fails, the error is logged and numbering also starts at 0.
                string strSql2 = "select MAX(ConfigId)+1 ConfigId from T_IFC_SamplePropertyConfig where IsDel=0 ";
                DataTable dt2 = db.GetDataTable(strSql2);
                if (dt2 == null || dt2.Rows.Count == 0)
                {
                    ConfigId = 0;
                }
                else
                {
                    string configIdStr = dt2.Rows[0]["ConfigId"].ToString();
                    if (string.IsNullOrEmpty( configIdStr.Trim()))
                        configIdStr = "0";
                    // Example: if the highest current ConfigId is 41, the query returns 42. Two
                    // sample fields then get 42 and 43, and the first check item gets 44.
                    ConfigId =Convert.ToInt32(configIdStr);
                }
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine("SaveSamplePropertyConfig:错误：" + ex.Message);
            }
           
            List<string> sqls = new List<string>();
            string singleSql = "";
            #region  sql语句
           
            // Every config row of this ZrCode, SecondCode and FC is soft-deleted first, so any field
            // or item left out of the two lists stays deleted after the save. The statements below
            // reset isdel to 0 for the ones kept, which is why this must run before them.
            string delsql =string.Format( "update T_IFC_SamplePropertyConfig set isdel=1 where ZrCode='{0}' and SecondCode='{1}' and FC='{2}'", SqlValue(ZrCode), SqlValue(SecondCode), SqlValue(fc));
            sqls.Add(delsql);

            // Each sample field takes the next ConfigId in list order. A field that already exists
            // is matched on ZrCode, UseFieldName, UseFieldType, SecondCode and FC, and only its text
            // and IsDel are updated. Its ConfigId, table name and SelectCode keep their old
            // values.
            foreach (SampleInfo model in listSampleInfo)
            {
                string UseTableName = "T_CK_CheckCurrencyCommoninfo";
                string UseFieldName = model.Description;
                // The display literal for the structure field is stored as ComponentPosition in
                // T_CK_CheckCommonInfo. This reverses the mapping that SetDt applies.
                if(model.Description == "结构部位")
                {
                    UseTableName = "T_CK_CheckCommonInfo";
                    UseFieldName = "ComponentPosition";
                }

                // A new row records currentUserName as CheckClassName, sets ShowOrder, CurveOrder
                // and ControlType to '0', and sets IsDel to '0'.
                singleSql = string.Format(
                                @"if not exists (select 1 from T_IFC_SamplePropertyConfig where ZrCode='{0}'and UseFieldName=N'{1}' and UseFieldType='{2}'and SecondCode='{3}' and FC='{4}' )
                                insert into T_IFC_SamplePropertyConfig(ZrCode,CheckClassName,UseFieldName,UseFieldText,UseFieldType,UseTableName,FirstCode,SecondCode,ShowOrder,CurveOrder,ControlType,FC,IsDel,ConfigId,SelectCode) 
                                values('{0}','{8}',N'{1}',N'{7}','{2}','{6}','{5}','{3}','0','0','0','{4}','0','{9}','{10}')
                              else
                                update T_IFC_SamplePropertyConfig set UseFieldText =N'{7}',isdel='0'  where ZrCode='{0}'and UseFieldName=N'{1}'and UseFieldType='{2}'and SecondCode='{3}' and FC='{4}'",
                                                        SqlValue(ZrCode), SqlValue(UseFieldName), "样品信息",
                                                        SqlValue(SecondCode), SqlValue(fc), SqlValue(FirstCode), UseTableName, SqlValue(model.UseFieldText),SqlValue(currentUserName),ConfigId++, SqlValue(selectCode));
                                sqls.Add(singleSql);
            }

            foreach (CheckItemInfo model in listCheckItemInfo)
            {
                string UseTableName = "T_CK_CheckCurrencyCommoninfo";
                // Check items are matched on RowID alone, with no ZrCode or SecondCode filter.
                // When no row has that RowID, a row is inserted with UseFieldText equal to
                // UseFieldName and ControlType fixed to 1. UseWhere takes CheckItemAlias, which is
                // the key GetCheckItemInfo joins on. The update branch rewrites these fields and
                // sets isdel back to 0.
                singleSql = string.Format(
                                @"if not exists (select 1 from T_IFC_SamplePropertyConfig where RowID = '{15}' )
                            insert into T_IFC_SamplePropertyConfig(ZrCode,CheckClassName,UseFieldName,UseFieldText,UseFieldType,UseTableName,FirstCode,SecondCode,ShowOrder,CurveOrder,ControlType,FC,IsDel,ConfigId,UseDays,UseWhere,ThirdCode,UseFieldResultName,SelectCode) 
                            values('{0}','{8}',N'{1}',N'{1}','{2}','{6}','{5}','{3}','0','0','{7}','{4}','0','{9}','{12}','{10}','{11}',N'{13}','{14}')
                            else
                            update T_IFC_SamplePropertyConfig set UseFieldText =N'{1}',UseFieldName =N'{1}',UseFieldResultName=N'{13}',UseDays='{12}',isdel='0',ControlType='{7}',UseWhere='{10}',ThirdCode='{11}',SelectCode='{14}'   where  RowID = '{15}'",
                                                        SqlValue(ZrCode), SqlValue(model.UseFieldName), "试验信息",
                                                        SqlValue(SecondCode), SqlValue(fc), SqlValue(FirstCode), UseTableName, 1, SqlValue(currentUserName), ConfigId++, SqlValue(model.CheckItemAlias), SqlValue(model.ThirdCode), SqlValue(model.UseDays),SqlValue(model.UseFieldResultName),SqlValue(selectCode), SqlValue(model.RowID));
                sqls.Add(singleSql);
            }
            #endregion 

            // The soft-delete statement is first in the list and the upserts follow in list order.
            // They are passed together as one list to ExecuteSqlTran.
            SQLObbeVik.ExecuteSqlTran(sqls);
            ZrLog4Net.File.WriteLine("SaveSamplePropertyConfig:保存结束");

        }
    }
}
