/*
 * Implements IZrUserLogin by delegating login to BllUserInfo and returning the user's menus from
 * BllMenu with repeated MenuIDs removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;

namespace ZrSystemManage
{
    public class ZrUserLogin : IZrUserLogin
    {
        private BllUserInfo bllUserInfo = new BllUserInfo();
        private BllMenu bllMenu = new BllMenu();
        public Tuple<bool, string, string,bool> LoginUser(string UserCode, string PassWord)
        {
            return bllUserInfo.LoginUserAndWriteLastLoginTime(UserCode, PassWord);
        }
        public IList<T_SYS_Menu> GetUserMenu(
            string UserCode, string fc)
        {
            IList<T_SYS_Menu> lst = bllMenu.GetMenuByUser(
                UserCode, fc);
            if (lst == null)
            {
                return null;
            }
            List<int> listIDs = new List<int>();
            // Walks backward so RemoveAt never shifts an unvisited index, and the last occurrence
            // of each MenuID survives, e.g. IDs 3,5,3 become 5,3. The list from BllMenu is changed
            // in place.
            for (int i = lst.Count - 1; i >= 0; i--)
            {
                if (listIDs.Contains(lst[i].MenuID))
                {
                    lst.RemoveAt(i);
                }
                else
                {
                    listIDs.Add(lst[i].MenuID);
                }
            }
            return lst;
        }
    }
}
