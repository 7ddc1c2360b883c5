/*
 * Reuses FormRemoteAudit for the stage given in step, with Init doing nothing but
 * initSelectedSiteInfo.
 */
namespace ZrAudit
{
    /// <summary>
    /// 校核、审核、批准：菜单行的参数（MenuParamter）给出阶段，列出该阶段的样品，查看、通过、退回与远程批准相同
    /// </summary>
    public class FormAudit : FormRemoteAudit
    {
        public FormAudit(string step) : base(step)
        {
        }

        public override void Init()
        {
            initSelectedSiteInfo();
        }
    }
}
