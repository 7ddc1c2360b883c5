/*
 * Creates the check-form object for a test class by loading a plug-in assembly. The class
 * classification comes from the sample's trust ID when a sample ID is given, otherwise from the
 * class code alone. The classification selects the DLL: a class-specific one for Develop, or fixed
 * shared ones for Attachment/Excel and Template. The file under the CheckClass folder of the
 * startup path is preferred. Otherwise the assembly is loaded by name, and its
 * "CHK.CheckClassControl" type is instantiated.
 */
using System;
using ZrCHKFormBase;
using BRARITOR.Model;
using System.Reflection;
using System.IO;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;
using Extend = BRARITOR.Sample.Extend.Extend;

namespace ZrCHKCommonFrom
{
    public class CheckClassGetInstance
    {
        /// <summary>
        /// 获取检测类的实际对象
        /// </summary>
        /// <returns></returns>
        public static ICheckClassForm GetCheckClassUIInstance(string zrCode, string fc, string sampleID)
        {
            string trustID = null;
            CheckClassifyEnum cc;
            if (sampleID.IsBlank())
            {
                cc = Extend.CheckClassify(zrCode, fc, true);
            }
            else
            {
                trustID = Extend.SampleID2TrustID(sampleID, zrCode, fc, true);
                cc = Extend.TrustID2CheckClassify(trustID, zrCode, fc);
            }
            return getcheckClassForm(cc, zrCode, fc, trustID);
        }

        private static ICheckClassForm getcheckClassForm(CheckClassifyEnum cc, string zrCode, string fc, string trustID)
        {
            string dllName = null;
            if (cc == CheckClassifyEnum.Develop)
            {
                if (trustID.IsNotBlank()) dllName = Extend.TrustID2DllName(trustID, zrCode, fc);
                // When the trust ID gives no DLL name, the class-level name is looked up with
                // ApplicationData.FC1 rather than the fc argument.
                if (dllName.IsBlank()) dllName = Extend.DllName(zrCode, ApplicationData.FC1);
            }
            else if (cc == CheckClassifyEnum.Attachment || cc == CheckClassifyEnum.Excel)
                dllName = "CHK_Currency.dll";
            else if (cc == CheckClassifyEnum.Template)
                dllName = "ZrCHKCommonXls.dll";

            // Classifications with no DLL mapping return null.
            if (String.IsNullOrEmpty(dllName)) return null;
            object checkFormClass = null;
            string fileName = Path.Combine(ApplicationData.StartupPath, "CheckClass", dllName);
            if (File.Exists(fileName))
            {
                checkFormClass = Assembly.LoadFrom(fileName).CreateInstance("CHK.CheckClassControl");
            }
            else
            {
                // The fallback loads by assembly name, which is the file name with ".dll" removed.
                checkFormClass = Assembly.Load(dllName.ToString().Replace(".dll", "")).CreateInstance("CHK.CheckClassControl");
            }

            // Assembly.CreateInstance returns null when the type is not found, so the result can
            // be null. A type that does not implement ICheckClassForm makes this cast throw.
            ICheckClassForm checkForm = (ICheckClassForm)checkFormClass;

            return checkForm;
        }
    }
}
