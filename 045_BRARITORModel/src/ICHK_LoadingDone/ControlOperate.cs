/*
 * Actions applied to a form control: create, hide, remove or update.
 */
namespace BRARITOR.Model.ICHK_LoadingDone
{
    public enum ControlOperate
    {
        Create,
        Hide,
        Remove,
        Update,
    }
}
