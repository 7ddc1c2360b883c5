/*
 * Picks the report-ID rebuild strategy from ReportIDSpecialModeSetting. The text that
 * PinYinConverter.Get returns for the setting is used as a class name under
 * BRARITOR.ReportID.Rebuild.Item.
 */
using Newtonsoft.Json;
using System.Reflection;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.ReportID.Rebuild.Item;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrSystemSet;
using ZrLog;
using ZrLog4Net;

namespace BRARITOR.ReportID.Rebuild
{
    public class Helper
    {
        public NewReportIDOutput GetNewID(NewReportIDInput model, bratalinEnum.ReportIDRebuildActionEnum action)
        {
            if (string.IsNullOrEmpty(ApplicationData.ReportIDSpecialModeSetting)) return null;

            string pinYin = PinYinConverter.Get(ApplicationData.ReportIDSpecialModeSetting);
            if (string.IsNullOrEmpty(pinYin)) return null;

            // Created by reflection. If the class is missing or does not derive from Normal, the
            // result is null, meaning no rebuild.
            Normal normal = Assembly.GetExecutingAssembly().CreateInstance(string.Format("BRARITOR.ReportID.Rebuild.Item.{0}", pinYin)) as Normal;
            if (normal == null) return null;

            return normal.GetNewID(model, action);

        }


    }
}
