/*
 * Computes report cell values for a set of samples by filling sample IDs and the age into
 * configured query conditions, running each query and passing its first value to a formula
 * calculator. The constructor loads a per-sheet page size (samples per sheet copy) for one model
 * and FC. GetConfig loads the active gather configs, GroupBySheetName buckets them by sheet, and
 * GetAndCalc splits the sample IDs into pages per sheet, building one calculated entity per
 * matching config per page through getX. getX reads _sheetPageSizes and a one-element working
 * array shared by every call on the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZR.Runtime;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;
using ZrLog4Net;
namespace ZrProcess
{
    public class BllTrialGather
    {
        private readonly string _trustID;
        private readonly string[] _sampleIDs;
        private readonly string _ageDay;
        [Obsolete("停用", false)]
        private readonly int _sheetPageSize;
        /// <summary>
        /// Maps sheet name to samples per page; stays null when no sheet rows exist, which makes
        /// the dictionary GetAndCalc skip every sheet.
        /// </summary>
        private Dictionary<string, int> _sheetPageSizes;
        private readonly string _fc;
        private readonly string _modelGuid;
        public BllTrialGather(string trustID, string[] sampleIDs, string ageDay, string fc, string modelGuid)
        {
            _trustID = trustID;
            _sampleIDs = sampleIDs;
            _ageDay = ageDay;
            _modelGuid = modelGuid;
            _sheetPageSize = 2;
            _fc = fc;

            setsheetPageSize();
        }
        private void setsheetPageSize()
        {
            // Single quotes are doubled before the values go inside SQL literals; ToDictionary
            // below throws if two sheet rows share a name.
            var sql = string.Format("SELECT SheetName,SampleCount FROM T_RP_ReportModelXlsSheet WHERE ModelGuid='{0}' AND FC='{1}' AND IsDel=0 ORDER BY OrderNumber", _modelGuid?.Replace("'", "''"), _fc?.Replace("'", "''"));
            var tb = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (tb.NotHasRows()) return;
            // Column 0 is the sheet name, column 1 the sample count per page.
            _sheetPageSizes = tb.AsEnumerable().ToDictionary(i => i[0].ToString(), i => i[1].ObjectToInt());
        }

        private DTOAutoMapper<T_CM_AutoGatherConfig> mapper = new DTOAutoMapper<T_CM_AutoGatherConfig>();
        public List<T_CM_AutoGatherConfig> GetConfig(string modelGuid, string fc)
        {
            var sql = string.Format("SELECT * FROM T_CM_AutoGatherConfig WHERE ModelGuid='{0}' AND FC='{1}' AND IsDel=0 AND Status=1", modelGuid?.Replace("'", "''"), fc?.Replace("'", "''"));
            var tb = SQLObbeVik.QueryTableWithArrayByte(sql);
            // No active rows gives null, not an empty list, so callers must check before grouping.
            if (tb.NotHasRows()) return null;
            return mapper.FillModel(tb);
        }

        /// <summary>
        /// Groups keep the order in which each sheet name first appears; a null SheetName makes
        /// Dictionary.Add throw.
        /// </summary>
        public Dictionary<string, List<T_CM_AutoGatherConfig>> GroupBySheetName(List<T_CM_AutoGatherConfig> list)
        {
            Dictionary<string, List<T_CM_AutoGatherConfig>> dic = new Dictionary<string, List<T_CM_AutoGatherConfig>>();
            var gps = list.GroupBy(i => i.SheetName);
            List<T_CM_AutoGatherConfig> values;
            foreach (var gp in gps)
            {
                values = new List<T_CM_AutoGatherConfig>();
                dic.Add(gp.Key, values);
                foreach (var item in gp)
                {
                    values.Add(item);
                }
            }
            return dic;
        }

        [Obsolete("停用", false)]
        public List<List<TrialResultCalcFormulaEntity>> GetAndCalc(List<T_CM_AutoGatherConfig> items)
        {
            if (items.NotHasItem()) return null;
            var result = new List<List<TrialResultCalcFormulaEntity>>();

            // Fixed page size of 2, rounded up: 5 samples give 5/2 = 2 pages plus one for the
            // remainder, so 3.
            var pages = _sampleIDs.Length / _sheetPageSize;
            if (_sampleIDs.Length % _sheetPageSize != 0) pages++;
            for (int p = 0; p < pages; p++)
            {
                var values = new List<TrialResultCalcFormulaEntity>();
                foreach (var item in items)
                {
                    // Only configs whose AgeDay text equals the constructor's age are evaluated.
                    if (_ageDay.ObjectToString() != item.AgeDay.ObjectToString()) continue;
                    var model = new TrialResultCalcFormulaEntity();
                    // The entity is added before getX runs, so entries that end with an Error stay
                    // in this page's list.
                    values.Add(model);
                    model.Key = item.Cell;
                    model.SheetName = item.SheetName;
                    model.Round1 = item.Round1;
                    model.Formula = item.Formula;
                    model.Round2 = item.Round2;
                    getX(model, item, p);
                    if (model.Error.IsNotBlank()) continue;
                    CalcFormula.CalcDemo(model);
                }
                result.Add(values);
            }
            return result;
        }

        public Dictionary<string, List<List<TrialResultCalcFormulaEntity>>> GetAndCalc(Dictionary<string, List<T_CM_AutoGatherConfig>> items)
        {
            if (items.NotHasItem()) return null;
            var result = new Dictionary<string, List<List<TrialResultCalcFormulaEntity>>>();
            foreach (var item in items)
            {
                // A sheet needs a positive page size, which also keeps the division below from
                // dividing by zero.
                if (_sheetPageSizes == null || _sheetPageSizes.ContainsKey(item.Key) == false || _sheetPageSizes[item.Key] <= 0) continue;
                // Example: 7 samples with page size 3 give 2 full pages plus 1 for the remainder,
                // so 3 pages; page p starts at sample p*3.
                var pages = _sampleIDs.Length / _sheetPageSizes[item.Key];
                if (_sampleIDs.Length % _sheetPageSizes[item.Key] != 0) pages++;
                var sexcel = new List<List<TrialResultCalcFormulaEntity>>();
                // The sheet gets an entry even if every config is filtered out.
                result.Add(item.Key, sexcel);
                for (int p = 0; p < pages; p++)
                {
                    var values = new List<TrialResultCalcFormulaEntity>();
                    sexcel.Add(values);
                    foreach (var entity in item.Value)
                    {
                        if (_ageDay.ObjectToString() != entity.AgeDay.ObjectToString()) continue;
                        var model = new TrialResultCalcFormulaEntity();
                        model.Key = entity.Cell;
                        model.SheetName = entity.SheetName;
                        model.Round1 = entity.Round1;
                        model.Formula = entity.Formula;
                        model.Round2 = entity.Round2;
                        getX(model, entity, p);
                        // Entries with an Error, including the out-of-range sample case, are left
                        // out, so a last partial page can hold fewer cells.
                        if (model.Error.IsNotBlank()) continue;
                        values.Add(model);
                        CalcFormula.CalcDemo(model);
                    }
                }
            }
            return result;
        }

        string[] sqlGatherSql = new string[1];//多线程似乎有问题 故设为数组使用
        /// <summary>
        /// A blank GatherWhere leaves X unset and Error empty, so the caller still adds and
        /// calculates that entity.
        /// </summary>
        private void getX(TrialResultCalcFormulaEntity model, T_CM_AutoGatherConfig config, int sheetIndex)
        {
            if (config.GatherWhere.IsBlank()) return;
            var matches = config.GatherWhere.RegexBrackets();
            if (matches == null || matches.Count == 0)
            {
                model.Error = "没有取值条件";
                return;
            }
            // The working text restarts from the config's condition on every call, then tokens are
            // replaced one by one.
            sqlGatherSql[0] = config.GatherWhere;
            //取代码
            for (int i = 0; i < matches.Count; i++)
            {
                // [SampleID] means offset 0 in the page and [SampleID@@n] offset n. Example: page
                // size 3, page 1, [SampleID@@2] gives 2 + 1*3 = 5; with only 5 samples, 5 > 4 sets
                // Error "return" and stops.
                if (matches[i].ToString().StartsWith("[SampleID"))
                {
                    var index = 0;
                    if (matches[i].ToString().StartsWith("[SampleID@@"))
                    {
                        index = matches[i].ToString().Replace("[SampleID@@", "").Replace("]", "").ToInt();
                    }
                    // Requires the config's sheet to be a key in _sheetPageSizes, otherwise the
                    // lookup throws.
                    index = index + (sheetIndex * _sheetPageSizes[config.SheetName]);
                    if (index > _sampleIDs.Length - 1)
                    {
                        model.Error = "return";
                        break;
                    }
                    sqlGatherSql[0] = sqlGatherSql[0].Replace(matches[i].ToString(), _sampleIDs[index]?.Replace("'", "''"));
                }
                else if (matches[i].ToString() == "[AgeDay]")
                {
                    // Every "d" is removed from the age, so "28d" becomes "28".
                    sqlGatherSql[0] = sqlGatherSql[0].Replace(matches[i].ToString(), this._ageDay.Replace("d", ""));
                }
                else
                {
                    // Any other bracket token stops substitution and marks the entity with an
                    // error.
                    model.Error = "未能识别的取值条件";
                    break;
                }
            }
            if (model.Error.IsNotBlank()) return;
            //取数据
            //执行SQL
            sqlGatherSql[0] += $" AND FC='{_fc?.Replace("'", "''")}'";
            var tb = SQLObbeVik.QueryTableWithArrayByte(sqlGatherSql[0]);
            // An empty result marks the entity and logs the config as JSON together with the query
            // text.
            if (tb.NotHasRows()) {
                model.Error = "没有取到数据";
                File.WriteLine("配置：" + Newtonsoft.Json.JsonConvert.SerializeObject(config) + " 没有取到数据："+ sqlGatherSql[0]);
                return;
            }
            // Only the first column of the first row is used as X.
            model.X = tb.Rows[0][0].ObjectToDecimal();
        }

        private DataTable getAllSampleTrialData()
        {
            // Builds one SELECT per sample ID, matching rows whose SampleID begins with that ID,
            // and runs them as one UNION ALL query.
            List<string> sqlList = new List<string>(_sampleIDs.Length);
            foreach (var item in _sampleIDs)
            {
                sqlList.Add(string.Format("SELECT * FROM T_TempData WHERE FC='{0}' AND SampleID LIKE '{1}%' ORDER BY SampleID", _fc, item));
            }
            return SQLObbeVik.QueryTableWithArrayByte(string.Join(" UNION ALL ", sqlList));
        }
    }
}
