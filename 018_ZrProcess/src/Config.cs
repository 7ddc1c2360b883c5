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
                    gatherItemDefaultStatus = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.GatherItemDefaultStatus);

                    if (BRARITOR.SystemExtendFunction.Extend.IsBlank(gatherItemDefaultStatus)) gatherItemDefaultStatus = "已采集";
                }
                return gatherItemDefaultStatus;
            }
        }

    }
}
