/*
 * Maps fixed byte keys to tool control types. FormMain uses the key both to admit a tool and to
 * order its tab, so a type absent here never appears and key 0 serves as the not-found value.
 */
using System;
using System.Collections.Generic;

namespace ZrSuperAdminTool
{
    /// <summary>
    /// 排序定义
    /// </summary>
    public static class SortIndexDefined
    {
        /// <summary>
        /// Built on first read of SortInfo and kept for the life of the process.
        /// </summary>
        private static Dictionary<byte, Type> sortInfo;
        public static Dictionary<byte, Type> SortInfo
        {
            get
            {
                if (sortInfo == null)
                {
                    // Keys must be unique, since Add throws on a repeat; gaps such as 3 are
                    // allowed and only affect ordering. If a type appeared under two keys, the
                    // lookup would take whichever pair the dictionary enumerates first.
                    sortInfo = new Dictionary<byte, Type>();
                    sortInfo.Add(1, typeof(Uc.UcDeleteTrustData));
                    sortInfo.Add(2, typeof(Uc.UcDeleteLorvoVelItem));
                    sortInfo.Add(4, typeof(Uc.UcModifyLorvoVel));
                    sortInfo.Add(5, typeof(Uc.UcPushCheckClass));
                    sortInfo.Add(6, typeof(Uc.UcPushSysconfig));
                    sortInfo.Add(7, typeof(Uc.UcRepairUserTree));
                    sortInfo.Add(8, typeof(Uc.UcSystemInit));
                    sortInfo.Add(9, typeof(Uc.UcReCreateReportFile));
                    sortInfo.Add(10, typeof(Uc.UcGetAllSysconfigRemark));
                    sortInfo.Add(11, typeof(Uc.UcModifyFuJianIsNeedUpload));
                    sortInfo.Add(12, typeof(Uc.UcOther));
                    sortInfo.Add(13, typeof(Uc.UcSocket));
                    sortInfo.Add(14, typeof(Uc.UcInitFilialeData));
                    sortInfo.Add(15, typeof(Uc.UcWebApiTest));
                    sortInfo.Add(16, typeof(Uc.UcDeleteCheckClass));
                    sortInfo.Add(17, typeof(Uc.UCRemoveColumnToCommon));
                    sortInfo.Add(18, typeof(Uc.UcSampleProperty));
                    sortInfo.Add(19, typeof(Uc.UcWebUIInit));
                    sortInfo.Add(20, typeof(Uc.UcT_CK_TrustCommonInfo));
                    sortInfo.Add(21, typeof(Uc.UcT_TempSampleLog));
                }
                return sortInfo;
            }
        }
    }
}
