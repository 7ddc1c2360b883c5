/*
 * Supplies the UI controls for the general check type through the ICheckClassForm interface. The
 * process control depends on UserZrCode: an Excel-classified code gets the DSOFramer-based
 * control, with the framer component registered first when missing, and any other code gets the
 * plain process control. CheckCheckClass accepts every code.
 */
using System;
using BRARITOR.Sample.Extend;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;

namespace CHK
{
    /// <summary>
    /// 检测类型-通用
    /// </summary>
    public class CheckClassControl
      : ZrCHKFormBase.ICheckClassForm
    {
        public const string ZrCode = "通用";

        public string UserZrCode { get; set; }
        ZrCHKFormBase.CHKFormBase ZrCHKFormBase.ICheckClassForm.GetSampleInfoControl()
        {
            return new CHK_Currency.UcSampleInfo();
        }

        ZrCHKFormBase.CHKProessFormBase ZrCHKFormBase.ICheckClassForm.GetProcessInfoControl()
        {
            // A null or empty code skips classification entirely.
            if (string.IsNullOrEmpty(UserZrCode))
                return new CHK_Currency.UcProcessInfo();
            else
            {
                CheckClassifyEnum  checkClass =  Extend.CheckClassify(UserZrCode, ZrApplicationMap.ApplicationData.FC1, true);
                if (checkClass == CheckClassifyEnum.Excel)
                {
                    // The user is warned before registration because it copies into the system
                    // folder and runs regsvr32.
                    if(!CHK_Currency.DsoframerHelper.IsRegisteredDsoframer())
                    {
                        MsgShow.MsgInfo("需要注册组件，请确保当前程序以管理员身份打开,并且在杀毒软件提醒时允许注册", "系统消息");
                        CHK_Currency.DsoframerHelper.RegisteredDsoframer();
                    }
                    return new CHK_Currency.UserProcessInfoDSOFramer();
                }
                else
                    return new CHK_Currency.UcProcessInfo();
            }
        }
            
        ZrCHKFormBase.CHKFormBase ZrCHKFormBase.ICheckClassForm.GetProcessContentControl()
        {
            // This type has no content control; every call throws.
            throw new NotSupportedException();
        }

        public bool CheckCheckClass(string zrCode)
        {          
            return true;
        }
    }
}
