/*
 * Records an operation log entry with the menu's DLL, form and parameter details only when opening
 * took strictly longer than MenuTimeout.
 */
namespace PelraNo.BLL
{
  public class MenuLog
  {
    public static void Operate(long time, ZrSystemManage.Model.T_SYS_Menu model, string fc)
    {
      var menuTimeout = ZrApplicationMap.ApplicationData.MenuTimeout;

      if (time > menuTimeout)
      {
        ZrLog.ZrLogFactory.SaveOperationLog(ZrLog.LogTypeEnum.其他, $"打开耗时：{time}，菜单：{model.MenuName}，Dll：{model.DllName}，FrmNameSapce：{model.FrmNameSapce}，FrmName：{model.FrmName}，MenuParamter：{model.MenuParamter}.", fc);
      }
    }
  }
}
