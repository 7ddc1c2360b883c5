using System.Collections.Generic;

namespace ZrCheckClassAutoMachineSet
{
	/// <summary>
	/// 自动交接班接口 
	/// </summary>
	public interface IZrAutoMachine
	{
		/// <summary>
		/// 获得 自动交接班 采集的数据
		/// </summary>
		/// <param name="fc">产线名称</param>
		Dictionary<string, string> GetAutoMachineData(string SampleID,string fc);
	}
}
