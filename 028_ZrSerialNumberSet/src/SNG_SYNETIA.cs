/*
 * Gives check types that carry a CheckTypeForTrustIDAttribute their own trust-id numbering. The
 * constructor uses reflection over CheckTypeForTrustIDEnum to build a map from member name to
 * attribute. GetNextTrustID rewrites ids that contain the SYNETIA marker. The trust-id max-serial
 * WHERE clause is narrowed so these check types are counted apart from the rest.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrSerialNumberSet
{
    /// <summary>
    /// Serial-number generator whose ids contain the marker "SYNETIA"; check types that carry a
    /// CheckTypeForTrustIDAttribute get their own numbering inside the trust-id sequence.
    /// </summary>
    public class SNG_SYNETIA : SerialNumberGenerate
    {
        private static string[] splitString = new string[] { "SYNETIA" };

        /// <summary>
        /// Keyed by enum member name, which is compared directly with IDParams.CheckType.
        /// </summary>
        private Dictionary<string, CheckTypeForTrustIDAttribute> dictCheckTypeForTrustIDAttribute;

        public SNG_SYNETIA(IDParams iDParams) : base(iDParams)
        {
            setCheckTypeForTrustIDAttributes();
        }


        /// <summary>
        /// Adds no extra checks to listError.
        /// </summary>
        protected override void IsSettingOK_Other(List<string> listError)
        {
            
        }

        private void setCheckTypeForTrustIDAttributes()
        {
            dictCheckTypeForTrustIDAttribute = new Dictionary<string, CheckTypeForTrustIDAttribute>();

            Type type = typeof(CheckTypeForTrustIDEnum);
            var names = Enum.GetNames(typeof(CheckTypeForTrustIDEnum));
            foreach (var n in names)
            {
                FieldInfo field = type.GetField(n);
                object[] objs = field.GetCustomAttributes(typeof(CheckTypeForTrustIDAttribute), false);
                foreach (CheckTypeForTrustIDAttribute attr in objs)
                {
                    // Members without the attribute are left out, so ContainsKey separates
                    // attributed check types from the rest.
                    dictCheckTypeForTrustIDAttribute.Add(n, attr);
                }
            }
        }

        public override IdInfo GetNextTrustID()
        {
            IdInfo idInfo = base.GetNextTrustID();

            // Dictionary.ContainsKey throws ArgumentNullException when CheckType is null.
            if (dictCheckTypeForTrustIDAttribute.ContainsKey(_idParams.CheckType) == false) return idInfo;


            if (!idInfo.Id.Contains("SYNETIA")) return idInfo;
            
            if (_idParams.CheckType == CheckTypeForTrustIDEnum.老龄化评估.ToString())
            {
                // Uses IDParams.SerialDateTime directly, without the server-time fallback, and
                // pads the serial to 3 digits, so serial 7 ends in "-007".
                idInfo.Id = $"({_idParams.SerialDateTime.Year})YPYMGS-{idInfo.SerialNum.ToString().PadLeft(3, '0')}";
            }
            else
            {
                // Keeps only the text before and after the marker and inserts the attribute's Code
                // after the marker, so "XSYNETIA05" with Code "K" becomes "XSYNETIAK05"; this
                // needs text on both sides of the marker.
                var cs = idInfo.Id.Split(splitString, StringSplitOptions.RemoveEmptyEntries);
                idInfo.Id = cs[0] + "SYNETIA" + dictCheckTypeForTrustIDAttribute[_idParams.CheckType].Code + cs[1];
            }

            return idInfo;
        }

        /// <summary>
        /// For trust ids, 老龄化评估 always counts per year, 适老化改造 and 长期照护管理 keep the configured mode,
        /// and any other check type throws. The clause is then limited to the same CheckType when
        /// that type is attributed; otherwise every attributed type is excluded.
        /// </summary>
        protected override string GetQueryMaxSerialNumberWhere(IDClassifyEnum st,SerialModal serialModal)
        {
            if (st == IDClassifyEnum.TrustID)
            {
                string where = null;
                if (_idParams.CheckType == CheckTypeForTrustIDEnum.老龄化评估.ToString())
                {
                    where = base.GetQueryMaxSerialNumberWhere(st,SerialModal.逐年流水);
                }
                else if (_idParams.CheckType == CheckTypeForTrustIDEnum.适老化改造.ToString() || _idParams.CheckType==CheckTypeForTrustIDEnum.长期照护管理.ToString())
                {
                    where = base.GetQueryMaxSerialNumberWhere(st, serialModal);
                }
                else
                {
                    throw new Exception(string.Format("暂不支持的检测性质：{0}", _idParams.CheckType));
                }

                if (dictCheckTypeForTrustIDAttribute.ContainsKey(_idParams.CheckType))
                {
                    where += string.Format(" AND CheckType='{0}'", _idParams.CheckType);
                }
                else
                {
                    // ISNULL keeps rows whose CheckType is null, which a plain <> comparison would
                    // drop.
                    foreach (var kv in dictCheckTypeForTrustIDAttribute)
                    {
                        where += string.Format(" AND ISNULL(CheckType,'')<>'{0}'", kv.Key);
                    }
                }

                return where;
                
            }
            else
            {
                return base.GetQueryMaxSerialNumberWhere(st, serialModal);
            }


        }

    }
}
