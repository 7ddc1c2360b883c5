/*
 * Key for announced tasks; refresh_MainToosStrip skips a repeated Tag and SampleID pair.
 */
namespace ZrSocket
{
	public class TaskTag
	{
		public string ToUserCode { get; set; }

		public string SampleID { get; set; }

		public string Tag { get; set; }
	}
}
