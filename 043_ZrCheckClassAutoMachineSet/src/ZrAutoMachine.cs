using System.Collections.Generic;
using System.Data;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrCheckClassAutoMachineSet
{
	/// <summary>
	/// 自动机采集数据：读取自动机写入 T_TempData 的样品试验数据
	/// </summary>
	public class ZrAutoMachine : IZrAutoMachine
	{
		/// <summary>
		/// 获得 自动机 采集的数据：键为试件序号(SerialNo)，值为破坏荷载(DestoryValue)
		/// </summary>
		/// <param name="SampleID">样品编号</param>
		/// <param name="fc">产线名称</param>
		public Dictionary<string, string> GetAutoMachineData(string SampleID, string fc)
		{
			// The query API takes no parameters, so quotes are doubled as in BllTaskSend. A repeated
			// serial number keeps the last row's value, as the process screens do.
			string sql = string.Format("select SerialNo,DestoryValue from T_TempData where SampleID like '%{0}%' and FC='{1}' order by SampleID,SerialNo",
				SampleID?.Replace("'", "''"), fc?.Replace("'", "''"));
			DataTable dt = SQLObbeVik.QueryTable(sql);
			Dictionary<string, string> dic = new Dictionary<string, string>();
			if (dt == null)
				return dic;
			foreach (DataRow row in dt.Rows)
			{
				dic[row["SerialNo"].ObjectToString()] = row["DestoryValue"].ObjectToString();
			}
			return dic;
		}
	}
}
