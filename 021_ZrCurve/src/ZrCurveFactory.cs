/*
 * Static entry points that open the curve dialogs for a sample. ShowFormCurveList creates a
 * FormCurveList and returns false without showing it if InitialList fails; otherwise it shows the
 * list modally and returns true. The overload without a curve type derives the type from zrCode.
 * ShowFormCurve loads a single curve by serial number and returns the string from InitialOneCurve.
 */
using BRARITOR.Base.CommonFunctions;
namespace ZrCurve
{
    public class ZrCurveFactory
    {
        public static bool ShowFormCurveList(string sampleID,CurveTypeEnum curveType,string zrCode)
        {
            FormCurveList frmCurveList = new FormCurveList(sampleID,curveType, zrCode);
            bool success = frmCurveList.InitialList();
            if (!success)
                return false;
            frmCurveList.ShowDialog();
            return true;
        }
        public static bool ShowFormCurveList(string sampleID, string zrCode)
        {
            // Only "ZD06002" maps to the torque curve type; every other code, including null,
            // falls through to the load-in-kN type.
            CurveTypeEnum curveType = getCurveTypeEnum(zrCode);
            return ShowFormCurveList(sampleID, curveType,zrCode);
        }
        public static string ShowFormCurve(string sampleID,string serialNo, CurveTypeEnum curveType, string zrCode)
        {
            FormCurveList frmCurveList = new FormCurveList(sampleID, curveType, zrCode);
            return frmCurveList.InitialOneCurve(serialNo);
        }
        private static CurveTypeEnum getCurveTypeEnum(string zrCode)
        {
            switch (zrCode)
            {
                case "ZD06002":
                    return CurveTypeEnum.扭矩与时间Nm;
                default:
                    return CurveTypeEnum.荷载与时间KN;
            }
        }
    }
    public enum CurveTypeEnum
    {
        荷载与时间KN,
        荷载与时间KN可设屈服,
        荷载与时间N,
        变形与时间,
        位移与时间,
        扭矩与时间Nm,
        Other
    }
}
