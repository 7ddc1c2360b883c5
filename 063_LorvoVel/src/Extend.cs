/*
 * Decides which ZrCode entries a user may see and collects the checked ones. FilterZrCode reads
 * the user's filter flag and, when that flag is set, the comma-separated permission list for one
 * permission name and FC. It stores the outcome on a CheckClassTreeForUser. GetZrCodeList builds a
 * temporary tree, applies that filter, initialises the tree with the codes to display, and returns
 * its ListZrCode before disposing the tree. SqlText escapes each value embedded in the query
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrCache;
using ZR.Runtime;
using ZrDbHelper.DBVisitor.SqlCore;
using BRARITOR.SystemExtendFunction;
using ZR.Utils;
using ZrLog4Net;


namespace LorvoVel
{
    public static class Extend
    {
        /// <summary>
        /// The permission tuple holds two parts: Item1 tells whether filtering is on, and Item2
        /// holds the allowed codes, which may be null.
        /// </summary>
        public static void FilterZrCode(this CheckClassTreeForUser tree, string userCode, string permissionName, string fc)
        {
            //超级管理员拥有所有ZRCode权限
            if (ZrApplicationMap.ApplicationData.IsSuperAdmin)
            {
                // Super administrators get the same tuple as a user whose IsFilterZrCode is false.
                tree.TupleZRCodePermission = new Tuple<bool, List<string>>(false,null);
            }
            else
            {
                bool isFilterZrCode = SQLObbeVik.GetSingle($"SELECT IsFilterZrCode FROM T_SYS_UserInfo " +
                                                      $"WHERE UserCode='{SqlText(userCode)}' AND IsDel='0' AND FC='{SqlText(fc)}'").ObjectToBool();

                if (!isFilterZrCode)
                {
                    tree.TupleZRCodePermission = new Tuple<bool, List<string>>(false, null);
                }
                else
                {
                    object objZrCodes = SQLObbeVik.GetSingle($"SELECT PermissionList FROM T_CK_ZrCodePermissionConfig " +
                                                           $"WHERE UserCode='{SqlText(userCode)}' AND PermissionName='{SqlText(permissionName)}' AND FC='{SqlText(fc)}' AND IsDel=0");
                    // Without a config row, Item1 is true and the list is null. A row holding
                    // "A,B" gives Item1 true with the list ["A","B"].
                    if (objZrCodes == null)
                    {
                        tree.TupleZRCodePermission = new Tuple<bool, List<string>>(true, null);
                    }
                    else
                        tree.TupleZRCodePermission = new Tuple<bool, List<string>>(true, objZrCodes.ToString().Split(',').ToList());
                }
            }
            

		}

        /// <summary>
        /// 获取勾选的ZrCode
        /// </summary>
        /// <param name="showZrCodes">整个树显示的节点</param>
        /// <param name="userCode"></param>
        /// <param name="permissionName"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public static List<string> GetZrCodeList(List<string> showZrCodes, string userCode, string permissionName, string fc)
        {
			//已经过滤出过来的权限（是不是ZrCode节点过滤之后的结果），
			CheckClassTreeForUser hiddentFilterTree = new CheckClassTreeForUser();

			hiddentFilterTree.FilterZrCode(userCode, permissionName, fc);//初始化过滤ZRCode
			hiddentFilterTree.Init(showZrCodes);//使tree已经被加载且能得到ListZrCode的值; 继承form的窗体不用调用LoadLayout()就可以初始化,否则会报错Controls[0] out of range
			var zrCodes = hiddentFilterTree.ListZrCode;
            // The copy is taken before Dispose, so the caller only ever holds the copied list.
            List<string> retCodes = zrCodes.Clone() as List<string>;
            hiddentFilterTree.Dispose();

            return retCodes;
        }

        private static string SqlText(string value)
        {
            // Doubling quotes turns a'b into a''b, which stays inside the quoted literal. A null
            // value passes through as null.
            return value?.Replace("'", "''");
        }

	}
}
