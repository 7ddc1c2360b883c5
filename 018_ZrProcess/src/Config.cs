/*
 * Lazily reads the default query status for gather items from system settings once, falls back to
 * "已采集" when blank, and keeps it for later calls.
 */
namespace ZrProcess
{
    static class Config
    {
        static string gatherItemDefaultStatus;

        static internal string GatherItemDefaultStatus
        {
            get
            {
                if (gatherItemDefaultStatus == null)
                {
                    gatherItemDefaultStatus = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.试验列表采集项目默认查询状态);

                    if (BRARITOR.SystemExtendFunction.Extend.IsBlank(gatherItemDefaultStatus)) gatherItemDefaultStatus = "已采集";
                }
                return gatherItemDefaultStatus;
            }
        }

    }
}
