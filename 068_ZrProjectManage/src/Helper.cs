/*
 * Loads one project record from T_SYS_Project and opens modal project or contract lists so the
 * user can pick a record. GetProjectModel builds a query from a project GUID and an fc value,
 * copies the first matching row column by column into a new T_SYS_Project, and returns null when
 * nothing matches. Each selection method subscribes to the list form's selection event before
 * showing it modally. It returns the model the event last delivered, or a blank new object when
 * none arrived.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.SystemInfo;
using ZrApplicationMap;
using System.Data;
using ZrCommon;
using BRARITOR.Model;
using System.Data.SqlClient;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrProjectManage
{
    public class Helper
    {

      
        public static T_SYS_Project GetProjectModel(string projectGuid,string fc)
        {

            // Single quotes in both values are doubled so each value stays inside its quoted SQL
            // literal; a null argument becomes an empty string. "top 1" means only the first match
            // is read.
            string sqlstr = "select top 1 * from T_SYS_Project  where projectGuid='" + (projectGuid ?? "").Replace("'", "''") + "' and fc='" + (fc ?? "").Replace("'", "''") + "'";
            DataTable dtTemp = SQLObbeVik.QueryTableWithArrayByte(sqlstr);
            if (dtTemp.NotHasRows())
            {
                return null;
            }
            else
            {
                T_SYS_Project project = new T_SYS_Project();
                // The DataRow indexer throws ArgumentException for a column the result lacks; a
                // NULL column comes back as DBNull, whose ToString gives an empty string.
                project.EntrustOrg = dtTemp.Rows[0]["EntrustOrg"].ToString();//委托单位名称
                project.ConstructOrg = dtTemp.Rows[0]["ConstructOrg"].ToString();//施工单位
                project.ProjectName = dtTemp.Rows[0]["ProjectName"].ToString();//工程名称
                project.ProjectCode = dtTemp.Rows[0]["ProjectCode"].ToString();//工程代码
                project.委托人 = dtTemp.Rows[0]["委托人"].ToString();//委托人
                project.设计单位 = dtTemp.Rows[0]["设计单位"].ToString();//设计单位
                project.ProjectKey = dtTemp.Rows[0]["ProjectKey"].ToString();//项目主键
                project.ProjectGuid = dtTemp.Rows[0]["ProjectGuid"].ToString();
                project.DetectionType = dtTemp.Rows[0]["DetectionType"].ToString();//检测类别
                project.监理单位 = dtTemp.Rows[0]["监理单位"].ToString();//监理单位

                project.ProjectAddress = dtTemp.Rows[0]["ProjectAddress"].ToString();//工程地址
                project.EntrustAddress = dtTemp.Rows[0]["EntrustAddress"].ToString();//委托单位地址
                project.Contactman = dtTemp.Rows[0]["Contactman"].ToString();//联系人
                project.EntrustTel = dtTemp.Rows[0]["EntrustTel"].ToString();//联系电话
                project.JZNo = dtTemp.Rows[0]["JZNo"].ToString();
                project.JZOrg = dtTemp.Rows[0]["JZOrg"].ToString();
                project.JZName = dtTemp.Rows[0]["JZName"].ToString();
                project.ConstructionOrg = dtTemp.Rows[0]["ConstructionOrg"].ToString();
                // FC comes from ApplicationData.FC1, not from the row's fc column.
                project.FC = ApplicationData.FC1;
                // Compares text after upper-casing, so a bit column read as "True" gives true; any
                // other value, including NULL, gives false.
                project.IsPackage = dtTemp.Rows[0]["IsPackage"].ToString().ToUpper() == "TRUE" ? true : false;
                project.IsDiscount = dtTemp.Rows[0]["IsDiscount"].ToString().ToUpper() == "TRUE" ? true : false;
                project.Discount = dtTemp.Rows[0]["Discount"].ToString();
                // These three columns go through the library's ObjectTo helpers instead of
                // ToString.
                project.ReportCopies = BRARITOR.SystemExtendFunction.Extend.ObjectToInt(dtTemp.Rows[0]["ReportCopies"]);
                project.DistrictCode = BRARITOR.SystemExtendFunction.Extend.ObjectToString(dtTemp.Rows[0]["DistrictCode"]);
                project.ChargeSystem = BRARITOR.SystemExtendFunction.Extend.ObjectToString(dtTemp.Rows[0]["ChargeSystem"]);
                return project;
            }

        }
        public T_SYS_Project SelectProjectModel()
        {
            T_SYS_Project project = new T_SYS_Project();
            FormProjectList fl = new FormProjectList("0"); ;//查出所有数据

            // ShowDialog blocks until the list closes, so any selection is stored before the
            // return. If the user closes without choosing, the caller gets the blank project
            // created above, never null. If the event fires more than once, the last model wins.
            fl.SelectedProjectEvent += (T_SYS_Project model) =>
            {
                project =model;
            };
            fl.ShowDialog();
            return project;
        }
        public T_SYS_Contract SelectContractModel()
        {
            // Both overloads share selectContract; this one passes a null detection type.
            return selectContract(null);
        }
        public T_SYS_Contract SelectContractModel(string detectionType)
        {
            return selectContract(detectionType);
        }
        private T_SYS_Contract selectContract(string detectionType)
        {
            T_SYS_Contract contract = new T_SYS_Contract();
            FormContractList fl = new FormContractList("0", detectionType);//查出所有数据
            // Same pattern as SelectProjectModel; the event named SelectedProjectEvent here
            // delivers a T_SYS_Contract.
            fl.SelectedProjectEvent += (T_SYS_Contract model) =>
            {
                contract = model;
            };
            fl.ShowDialog();
            return contract;
        }
    }
}
