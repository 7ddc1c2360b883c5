/*
 * Response shapes for a unit-information lookup. Each result type derives from baseResult and
 * wraps a data object that derives from baseData and holds lists of unit rows. Row properties
 * carry CustomKey attributes that give the column caption, type, visibility and, for unit names, a
 * width of 250 for list display. unitInfo also exposes unitTypeStr, a read-only caption looked up
 * from TalmeTorSharedDataDic.unitTypeDic using unitType.
 */
using System.Collections.Generic;

namespace BRARITOR.Model.TalmeTor
{
    /// <summary>
    /// 单位信息返回结果
    /// </summary>
    public class unitInfo
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Attributes.CustomKey(CustomKeyName = "主键ID", CustomKeyType = "string", Visible = true)]
        public string unitId { get; set; }

        /// <summary>
        /// 单位类型
        /// </summary>
        [Attributes.CustomKey(CustomKeyName = "unitType", CustomKeyType = "string", Visible = false)]
        public string unitType { get; set; }

        /// <summary>
        /// 单位类型
        /// </summary>
        [Attributes.CustomKey(CustomKeyName = "单位类型", CustomKeyType = "string", Visible = true)]
        public string unitTypeStr { 
            // Linear scan over TalmeTorSharedDataDic.unitTypeDic comparing each key's string form
            // with unitType; the first match wins, so duplicate string forms resolve to the
            // earlier entry.
            get 
            {
                foreach (var row in TalmeTorSharedDataDic.unitTypeDic)
                {
                    if (row.Key.ToString() == unitType)
                    {
                        // The caption is the matching value's string form, so a dictionary key
                        // whose string form is "2" serves unitType "2".
                        return row.Value.ToString();
                    }
                }

                // No match, including a null unitType, yields an empty string rather than null, so
                // the list column shows blank.
                return "";
            }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        [Attributes.CustomKey(CustomKeyName = "单位名称", CustomKeyType = "string", ColumnWidth = 250, Visible = true)]
        public string unitName { get; set; }

        /// <summary>
        /// 单位统一社会信用代码
        /// </summary>
        [Attributes.CustomKey(CustomKeyName = "单位统一社会信用代码", CustomKeyType = "string", Visible = true)]
        public string unitCode { get; set; }
    }

    /// <summary>
    /// 单位信息返回结果
    /// </summary>
    public class unitInfo2
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Attributes.CustomKey(CustomKeyName = "主键ID", CustomKeyType = "string", Visible = true)]
        public string id { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        [Attributes.CustomKey(CustomKeyName = "单位名称", CustomKeyType = "string", ColumnWidth = 250, Visible = true)]
        public string unitName { get; set; }

        /// <summary>
        /// 单位统一社会信用代码
        /// </summary>
        [Attributes.CustomKey(CustomKeyName = "单位统一社会信用代码", CustomKeyType = "string", Visible = true)]
        public string unitCode { get; set; }
    }

    

    /// <summary>
    /// This variant holds every unit in one rows list, and each row carries its own unitType.
    /// </summary>
    public class unitInfoData : baseData
    {
        public List<unitInfo> rows { get; set; }
    }

    /// <summary>
    /// This variant splits units by role into five lists: testing, construction, commissioning,
    /// supervision and developer units. Its unitInfo2 rows have no unit type field.
    /// </summary>
    public class unitInfoData2 : baseData
    {
        /// <summary>
        /// Any role list that is never assigned stays null, so readers must check it before
        /// iterating.
        /// </summary>
        public List<unitInfo2> 检测单位 { get; set; }

        public List<unitInfo2> 施工单位 { get; set; }

        public List<unitInfo2> 委托单位 { get; set; }

        public List<unitInfo2> 监理单位 { get; set; }
        public List<unitInfo2> 建设单位 { get; set; }
    }


    /// <summary>
    /// Pairs the single-list data shape; unitInfoResult2 pairs the role-split shape instead.
    /// </summary>
    public class unitInfoResult : baseResult
    {
        public unitInfoData data { get; set; }
    }

    public class unitInfoResult2 : baseResult
    {
        public unitInfoData2 data { get; set; }
    }
}
