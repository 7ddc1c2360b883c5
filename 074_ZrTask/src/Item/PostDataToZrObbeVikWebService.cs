/*
 * Runs once for every user and reports to the operations platform at URL_ZrOPM. It first sends the
 * registration code and due date, then the software version and machine info, each as a signed
 * JSON post with the runtime token. An exception in the first post skips the second, and Helper's
 * thread wrapper logs it. Each reply is checked twice. tar.Code 200 means the post got through,
 * and tar.Data then holds a serialized ZrResponseInfo. Its own Code 200 means the data was
 * accepted; any other inner code logs its Message.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using BRARITOR.DB.WebApi;
using BRARITOR.Model;
using ZrApplicationMap;
using ZrLog4Net;
using ZrRegistration;

namespace ZrTask.Item
{
    class PostDataToZrObbeVikWebService : ITask
    {
        bool ITask.IsAdmin { get => false; }
        bool ITask.IsSuperAdmin { get => false; }

        string ITask.Name { get => "提交数据到运维平台"; }

        bool ITask.Once => true;

        int ITask.Interval => 2;

        void ITask.DoTask()
        {
            postRegistInfo();
            postVer();
        }

        /// <summary>
        /// 注册码
        /// </summary>
        private void postRegistInfo()
        {
            // Item1 is the registration code and Item2 the due date for the current FC.
            Tuple<string, string> tu = CodeVerification.GetCodeInfo(ApplicationData.FC1);

            RegistrationCodeInfo rci = new RegistrationCodeInfo()
            {
                OrgCode = ApplicationData.EnterpriseCode,
                OrgName = ApplicationData.EnterpriseName,
                RegistrationCode = tu.Item1,
                DueDate = tu.Item2,
                SoftType = "ObbeVik",
            };

            File.WriteLine($"提交数据到运维平台,地址：{ApplicationData.URL_ZrOPM}");
            // The registration code itself is left out of this logged data.
            File.WriteLine($"提交数据到运维平台,数据：{JsonConvert.SerializeObject(new { rci.OrgCode, rci.OrgName, rci.DueDate, rci.SoftType })}");

            ZrRequestInfoForNormal zr = new ZrRequestInfoForNormal()
            {
                Token = BRARITOR.Runtime.Token,
                Url = $"{ApplicationData.URL_ZrOPM}/Api/ApiAddData/PostRegistrationCodeInfo",
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                PostSerializeData = JsonConvert.SerializeObject(rci)
            };

            ZrResponseInfo tar = BRARITOR.DB.WebApi.Helper.Post(zr);

            // A failing reply is only logged; nothing is retried.
            if (tar.Code == 200)
            {
                ZrResponseInfo info = JsonConvert.DeserializeObject<ZrResponseInfo>(tar.Data);

                if (info.Code == 200) return;
                File.WriteLine(info.Message);

            }
            else
            {
                File.WriteLine("注册码信息提交到运维平台失败");
            }
        }

        /// <summary>
        /// 软件版本号
        /// </summary>
        private void postVer()
        {
            ClientSoftVersionInfo csi = new ClientSoftVersionInfo()
            {
                OrgCode = ApplicationData.EnterpriseCode,
                OrgName = ApplicationData.EnterpriseName,
                Version = Application.ProductVersion,
                SoftType = "ObbeVik",
                MachineInfo= ApplicationData.MachineInfo
            };

            ZrRequestInfoForNormal zr = new ZrRequestInfoForNormal()
            {
                Token = BRARITOR.Runtime.Token,
                Url = $"{ApplicationData.URL_ZrOPM}/Api/ApiAddData/PostClientSoftVersionInfo",
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                PostSerializeData = JsonConvert.SerializeObject(csi)
            };

            // This reply is handled the same way as the registration reply, with its own failure
            // message.
            ZrResponseInfo tar = BRARITOR.DB.WebApi.Helper.Post(zr);

            if (tar.Code == 200)
            {
                ZrResponseInfo info = JsonConvert.DeserializeObject<ZrResponseInfo>(tar.Data);

                if (info.Code == 200) return;
                File.WriteLine(info.Message);
            }
            else
            {
                File.WriteLine("软件版本信息提交到运维平台失败");
            }
        }
    }
}
