/*
 * Opens FormWitnessManage in selection mode for one user type and returns the picked record, or a
 * new empty T_SYS_Witness if none is picked.
 */
namespace ZrWitnessManage
{
    public static class HelperStatic
    {
        public static T_SYS_Witness SelectWitnessModel(string userType)
        {
            var model = new T_SYS_Witness();
            var f = new FormWitnessManage(true, userType);
            f.SelectedEvent += (m) =>
            {
                model = m;
            };
            f.ShowDialog();
            return model;
        }
    }
}
