/*
 * Builds serial-number generators only after a stored procedure returns a positive operate ID for
 * this machine, user and FC value. The procedure call text is built once in the static
 * constructor. CreateInstace polls the procedure, picks the generator class from the configured
 * name, runs its settings check and returns either the instance or the error message as a tuple.
 * CreateInstaceZrTBMID picks a TBMID generator in the same way but does not poll the procedure.
 */
using System;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrSystemSet;

namespace ZrSerialNumberSet
{
    public class ZrSerialNumberFactory
    {
        private static string procedureName;

        static ZrSerialNumberFactory()
        {
            // Each value is embedded as a quoted literal with its single quotes doubled. The
            // values are read only once per process, so later changes to the machine or user data
            // do not reach this text.
            procedureName = string.Format("EXEC p_bratalin_getTSRLockStatus2019 '{0}','{1}','{2}'",
                    EscapeSql(ApplicationData.MachineInfo), EscapeSql(ApplicationData.CurrentUserName), EscapeSql(ApplicationData.FC1)
            );
        }

        private static string EscapeSql(object value)
        {
            string text = Convert.ToString(value);
            return text == null ? null : text.Replace("'", "''");
        }

        public static Tuple<string, IZrSerialNumber> CreateInstace(string ZrCode, string qualificationClassify = null, string fc = null)
        {
            IDParams idParams = new IDParams(ZrCode,fc);
            idParams.QualificationClassify = qualificationClassify;
            idParams.FC = fc;
            return CreateInstace(idParams);
        }

        public static Tuple<string, IZrSerialNumber> CreateInstace(IDParams idParams)
        {
            // Up to 20 attempts with 500 ms sleeps between them, about 10 seconds at worst, before
            // the permission-failure message is returned.
            for (int i = 0; i < 20; i++)
            {
                int operateId = isTableOK();
                // A positive result is the operate ID. Zero or a negative value means permission
                // was not granted this round, so the loop sleeps and tries again.
                if (operateId > 0)
                {
                    idParams.OperateID = operateId;

                    IZrSerialNumber zrSerialNumber = null;
                    // The name is compared after ToLower, so case does not matter; any name not
                    // matched here falls back to the plain SerialNumberGenerate.
                    if (UserConfig.SerialNumberGenerateName.ToLower() == "sng_accountnumber")   //账户编号
                    {
                        zrSerialNumber = new SNG_AccountNumber(idParams);
                    }
                    else if(UserConfig.SerialNumberGenerateName.ToLower()== "sng_contractcode")
                    {
                        zrSerialNumber=new SNG_ContractCode(idParams);
                    }
                    else if(UserConfig.SerialNumberGenerateName.ToLower()== "sng_synetia")
                    {
                        zrSerialNumber = new SNG_SYNETIA(idParams);
                    }
                    else if(UserConfig.SerialNumberGenerateName.ToLower() == "sng_detectiontypeandcontractcode")
                    {
                        zrSerialNumber = new SNG_DetectionTypeAndContractCode(idParams);
                    }
                    else
                    {
                        zrSerialNumber = new SerialNumberGenerate(idParams);
                    }

                    Tuple<bool, string> rs = zrSerialNumber.IsSettingOK();
                    if (rs.Item1)
                    {
                        return new Tuple<string, IZrSerialNumber>(null, zrSerialNumber);
                    }

                    // A failed settings check returns at once with its message instead of
                    // retrying.
                    return new Tuple<string, IZrSerialNumber>(rs.Item2, null);
                }

                System.Threading.Thread.Sleep(500);
            }

            return new Tuple<string, IZrSerialNumber>("无法取得编号生成权限, 请稍后重试或者联系管理员。", null);
        }

        private static int isTableOK()
        {
            string str = SQLObbeVik.GetSingle(procedureName).ObjectToString();
            // A null or empty result throws instead of retrying, since it means the lock-status
            // table could not be set up.
            if (string.IsNullOrEmpty(str))
            {
                throw new Exception("自动配置表 T_SYS_SerialLockStatus 配置失败，请先联系客服处理。");
            }

            return str.ObjectToInt();
        }

        public static Tuple<string, IZrTBMIDGenerate> CreateInstaceZrTBMID(IDParams idParams, bratalinEnum.IDClassifyEnum idClassifyEnum)
        {
            IZrTBMIDGenerate idg = null;

            if (UserConfig.ISerialNumberGenerateName.ToLower() == "isng_contractcode")
            {
                idg = new IZrTBMIDGenerate_ContractCode_Impl(idParams, idClassifyEnum);
            }
            else
            {
                idg = new IZrTBMIDGenerateImpl(idParams, idClassifyEnum);
            }

            // A blank message means the generator is usable; otherwise the message is returned
            // with a null generator.
            string message = idg.IsSettingOk();
            if (Extend.IsBlank(message))
            {
                return new Tuple<string, IZrTBMIDGenerate>(null, idg);
            }

            return new Tuple<string, IZrTBMIDGenerate>(message, null);

        }
    }
}
