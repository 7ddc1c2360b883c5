/*
 * Serializes a ZrSocketMessage, with the current user as sender, to JSON and sends it through the
 * shared SocketHelper held in Instance.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZrApplicationMap;
using ZrLog4Net;
using Newtonsoft.Json;

namespace ZrSocket
{
	public static class Helper
	{
		public static string Send(bool isBoradcast, byte dataClassify, string zrcode, string sampleID, string toUserCode, string data)
		{
			if (Instance.SocketHelper == null)
			{
				return null;
			}
			// Data falls back to sampleID when data is null or empty.
			ZrSocketMessage zrSocketMessage = new ZrSocketMessage
			{
				IsBoradcast = isBoradcast,
				FromUserCode = ApplicationData.CurrentUserCode,
				ToUserCode = toUserCode,
				Data = (string.IsNullOrEmpty(data) ? sampleID : data),
				DataClassify = dataClassify
			};
			// Null means sent or no SocketHelper set; a caught exception returns its message.
			try
			{
				Instance.SocketHelper.SendMessage(JsonConvert.SerializeObject(zrSocketMessage));
				return null;
			}
			catch (Exception ex)
			{
				File.WriteLine(ex.ToString());
				return ex.Message;
			}
		}
	}
}
