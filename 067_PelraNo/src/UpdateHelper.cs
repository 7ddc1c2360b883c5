/*
 * Runs the update step as soon as an UpdateHelper is built: each constructor calls a check
 * overload that may swap a staged ObbeVikUnZipUp.exe in the startup folder into place as
 * ObbeVikUnZip.exe, log that swap, and show a modal update form. Because ShowDialog blocks, the
 * constructor returns only after that form closes. The first overload swaps whenever the staged
 * file exists and then always shows FormUpdate. The second swaps only when both files exist and
 * shows ObbeVikUpNoMDM.FormUpdate only when no swap happened.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZrWebApi;
using ZrLog;
using ZrApplicationMap;
using ObbeVikUp;

namespace PelraNo
{
    public class UpdateHelper
    {
        public UpdateHelper(bool isAuto,List<ZrVersion> v)
        {
            check(isAuto,v);
        }

        private void check(bool isAuto, List<ZrVersion> v)
        {
            //启动静默安装 需要初始化升级程序
            string uzsjPath = string.Format("{0}\\{1}", ApplicationData.StartupPath, "ObbeVikUnZip.exe");
            string uzsjUpPath = string.Format("{0}\\{1}", ApplicationData.StartupPath, "ObbeVikUnZipUp.exe");
            // A staged ObbeVikUnZipUp.exe replaces ObbeVikUnZip.exe. The old file is deleted first
            // because FileInfo.MoveTo fails when the target already exists.
            if (File.Exists(uzsjUpPath))
            {
                //先删除有问题的文件
                if (File.Exists(uzsjPath))
                {
                    File.Delete(uzsjPath);
                    // Waits half a second between deleting the old file and moving the staged one.
                    Thread.Sleep(500);
                }
                FileInfo fi = new FileInfo(uzsjUpPath);
                // After the move the staged name no longer exists, so a later run skips this
                // block.
                fi.MoveTo(uzsjPath);
                ZrLogFactory.SaveOperationLog(LogTypeEnum.软件升级, "升级ZrTBMUnZip", ApplicationData.FC1);
            }
            // Reached whether or not a swap took place.
            FormUpdate formUpdate = new FormUpdate(isAuto, v);
            formUpdate.ShowDialog();
        }

        /// <summary>
        /// The token is handed unchanged to the update form.
        /// </summary>
        public UpdateHelper(bool isAuto, List<ObbeVikUpNoMDM.ZrVersion> v,ZrToken token)
        {
            check(isAuto, v,token);
        }

        private void check(bool isAuto, List<ObbeVikUpNoMDM.ZrVersion> v,ZrToken token)
        {
            //启动静默安装 需要初始化升级程序
            string uzsjPath = string.Format("{0}\\{1}", ApplicationData.StartupPath, "ObbeVikUnZip.exe");
            string uzsjUpPath = string.Format("{0}\\{1}", ApplicationData.StartupPath, "ObbeVikUnZipUp.exe");
            // If only the staged file exists, nothing is moved and the else branch shows the
            // update form instead.
            if (File.Exists(uzsjPath) && File.Exists(uzsjUpPath))
            {
                //先删除有问题的文件
                File.Delete(uzsjPath);
                Thread.Sleep(500);
                FileInfo fi = new FileInfo(uzsjUpPath);
                fi.MoveTo(uzsjPath);
                ZrLogFactory.SaveOperationLog(LogTypeEnum.软件升级, "升级ZrTBMUnZip", ApplicationData.FC1);
            }
            else
            {
                //系统升级文件
                ObbeVikUpNoMDM.FormUpdate formUpdate = new ObbeVikUpNoMDM.FormUpdate(isAuto, v, token);
                // Blocks until the user closes the form.
                formUpdate.ShowDialog();
            }
        }
    }
}
