/*
 * Runs post-login setup when constructed. It stores the database server and name in
 * ApplicationData and starts a task helper. The helper is kept in a static field so InitSwitchUser
 * can dispose it. Then it sets the toolbar font size and finally flags Runtime.IsAfterLogin.
 */
namespace PelraNo.Initialize
{
  internal class AfterLogin
  {
    #region 任务 ZrTaskHelper
    public static ZrTask.Helper ZrTaskHelper;
    #endregion

    internal AfterLogin()
    {
      this.init();
    }

    private void init()
    {
      this.getServerDataBaseInfo();

      ZrLog4Net.File.WriteLine($"DataBase Server:{ZrApplicationMap.ApplicationData.Server};DataBaseName:{ZrApplicationMap.ApplicationData.DataBase}");

      ZrTaskHelper = new ZrTask.Helper();
      ZrTaskHelper.DoTask(20);

      var toolbarFontSize = BRARITOR.SystemExtendFunction.Extend.ToInt(BRARITOR.Base.CommonFunctions.IniSet.ReadKey("系统设置", "工具条字体大小"));
      // Sizes outside 9 to 20 fall back to 9.
      if (toolbarFontSize >= 9 && toolbarFontSize <= 20)
      {
        ZrApplicationMap.ApplicationData.ToolStripFontSize = toolbarFontSize;
      }
      else
      {
        ZrApplicationMap.ApplicationData.ToolStripFontSize = 9;
      }


      Runtime.IsAfterLogin = true;
    }

    private void getServerDataBaseInfo()
    {
      //选择连接 标识 0：直连 1：服务端
      if (BRARITOR.Runtime.DBConnInfo.DBConnClassify == BRARITOR.DB.DBConnClassify.LocalSql)
      {
        // For example, "Server=s;Database=d" splits into Server, s, Database, d, so index 1 is the
        // server and index 3 the database; this relies on that key order.
        string[] str = BRARITOR.Runtime.DBConnInfo.DBAddress.Split(new char[] { ';', '=' });
        ZrApplicationMap.ApplicationData.Server = str[1];
        ZrApplicationMap.ApplicationData.DataBase = str[3];
      }
      else
      {
        ZrApplicationMap.ApplicationData.Server = BRARITOR.Runtime.DBConnInfo.DBAddress;
      }
    }
  }
}
