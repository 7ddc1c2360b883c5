/*
 * Wraps a started SocketClientManager: received buffers reach OnReceiveMessage, which strips NUL
 * padding, parses ZrSocketMessage JSON and dispatches on DataClassify. Classify 0 shows the data
 * in a message box, while 2 to 5 record a task under a fixed stage tag and, once per Tag and
 * SampleID pair, flash and update the form named FormMain through reflection.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZrApplicationMap;
using ZrLog4Net;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;

namespace ZrSocket
{
	public class SocketHelper
	{

		/// <summary>
		/// Created lazily and only ever added to, so each Tag and SampleID pair is announced at
		/// most once per SocketHelper.
		/// </summary>
		private List<TaskTag> listTaskTag;

		private SocketClientManager socketClientManager;

		[DllImport("user32", EntryPoint = "FlashWindow")]
		public static extern bool FlashWindow(nint hWnd, bool bInvert);

		public void OnReceiveMessageEvent(ZrSocketMessage model)
		{
			// Values 1, 6, 7 and unlisted ones have no visible effect; 6 and 7 pass nulls, which
			// refresh_MainToosStrip rejects at once.
			switch (model.DataClassify)
			{
				case ((byte)0):
					{
						BRARITOR.Base.CommonFunctions.MsgShow.MsgInfo(model.Data, "ZrSocket");
						break;
					}
				case ((byte)1):
					{
						break;
					}
				case ((byte)2):
					{
						refresh_MainToosStrip("试验", model.Data, model.ToUserCode);
						break;
					}
				case ((byte)3):
					{
						refresh_MainToosStrip("校核", model.Data, model.ToUserCode);
						break;
					}
				case ((byte)4):
					{
						refresh_MainToosStrip("审核", model.Data, model.ToUserCode);
						break;
					}
				case ((byte)5):
					{
						refresh_MainToosStrip("批准", model.Data, model.ToUserCode);
						break;
					}
				case ((byte)6):
					{
						refresh_MainToosStrip(null, null, null);
						break;
					}
				case ((byte)7):
					{
						refresh_MainToosStrip(null, null, null);
						break;
					}
				default:
					break;
			}
		}

		private void refresh_MainToosStrip(string tag, string sampleID, string toUserCode)
		{
			if (string.IsNullOrEmpty(tag) || string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(toUserCode))
			{
				return;
			}
			if (listTaskTag == null)
			{
				listTaskTag = new List<TaskTag>();
			}
			File.WriteLine(string.Format("Tag:{0},SampleID:{1},ToUserCode:{2}", tag, sampleID, toUserCode));
			// ToUserCode is ignored: a repeat of tag X for sample S1 addressed to another user is
			// dropped.
			TaskTag taskTag = (from i in listTaskTag
							   where i.Tag == tag && i.SampleID == sampleID
							   select i).FirstOrDefault();
			if (taskTag != null)
			{
				return;
			}
			taskTag = new TaskTag
			{
				Tag = tag,
				SampleID = sampleID,
				ToUserCode = toUserCode
			};
			listTaskTag.Add(taskTag);
			// Only the first open form named FormMain is handled; each Invoke runs its delegate on
			// that form's UI thread and waits.
			foreach (Form form in System.Windows.Forms.Application.OpenForms)
			{
				if (form.Name == "FormMain")
				{
					form.Invoke((Action)delegate
					{
						FlashWindow(form.Handle, true);
					});
					// GetMethod matches public methods by name; without DrawNumberInToolButton
					// nothing further happens.
					System.Reflection.MethodInfo method = form.GetType().GetMethod("DrawNumberInToolButton");
					if (method == null)
					{
						break;
					}
					form.Invoke((Action)delegate
					{
						method.Invoke(form, null);
					});
					// tag and sampleID were already checked non-empty, so this stops unless the
					// task is addressed to the current user.
					if (string.IsNullOrEmpty(tag) || string.IsNullOrEmpty(sampleID) || toUserCode != ApplicationData.CurrentUserCode)
					{
						break;
					}
					System.Reflection.MethodInfo showTaskTipsMethod = form.GetType().GetMethod("ShowTaskTips");
					if (showTaskTipsMethod == null)
					{
						File.WriteLine("FormMain.ShowTaskTips is null ");
						break;
					}
					File.WriteLine("FormMain.ShowTaskTips Invoke");
					form.Invoke((Action)delegate
					{
						showTaskTipsMethod.Invoke(form, new object[3] { tag, sampleID, "" });
					});
					break;
				}
			}
		}


		private void show_Tips(string text)
		{
			ApplicationData.FormMain.Invoke((Action)delegate
			{
				BRARITOR.Base.CommonFunctions.MsgShow.MsgInfo(text, "任务消息");
			});
		}

		public bool IsConnected => socketClientManager.IsConnected;

		/// <summary>
		/// Handlers are attached before Start so callbacks raised once the client runs reach this
		/// instance.
		/// </summary>
		public SocketHelper(IPAddress ip, int port)
		{
			socketClientManager = new SocketClientManager(ip, port);
			socketClientManager.OnReceiveMessage += OnReceiveMessage;
			socketClientManager.OnConnected += OnConnected;
			socketClientManager.OnFaildConnect += OnFaildConnect;
			socketClientManager.Start();
		}

		public void SendMessage(string text)
		{
			socketClientManager.SendMessage(text);
		}

		public void OnReceiveMessage()
		{
			// The whole buffer is decoded, so unused trailing bytes become NUL characters in text.
			byte[] buffer = socketClientManager.SocketInfo.Buffer;
			string text = Encoding.UTF8.GetString(buffer);
			if (string.Empty.Equals(text))
			{
				return;
			}
			// Text with NUL at both ends, such as an all-zero buffer, is treated as holding no
			// message.
			if (text.StartsWith("\0", StringComparison.Ordinal) && text.EndsWith("\0", StringComparison.Ordinal))
			{
				return;
			}
			try
			{
				// All NULs are stripped before parsing; a parse or handler exception is logged
				// with the raw text and swallowed.
				string json = text.Replace("\0", "");
				ZrSocketMessage model = JsonConvert.DeserializeObject<ZrSocketMessage>(json);
				OnReceiveMessageEvent(model);

			}
			catch (Exception ex)
			{
				File.WriteLine(ex.Message + ex.StackTrace + text);
			}
		}

		public void OnConnected()
		{
			socketClientManager.IsConnected = true;
		}

		public void OnFaildConnect()
		{
			// Runs on the connect callback's pool thread; writing to a source not yet registered
			// needs rights to register it.
			try
			{
				EventLog.WriteEntry("ObbeVik", "Socket Is UnConnected.", EventLogEntryType.Error);
			}
			catch (System.Security.SecurityException)
			{
			}
		}

		/// <summary>
		/// Does nothing unless connected; otherwise sends "Disconnect" before shutting down both
		/// directions.
		/// </summary>
		public void Close()
		{
			if (socketClientManager.MessageSocket.Connected)
			{
				socketClientManager.SendMessage("Disconnect");
				socketClientManager.MessageSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
				socketClientManager.MessageSocket.Close();
			}
		}
	}
}
