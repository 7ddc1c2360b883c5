namespace SamplePropertyConfig
{
    /// <summary>
    /// 上传平台的样品信息字段配置(本软件字段 Description 对应平台样品名称 UseFieldText)
    /// </summary>
    public class SampleInfo
    {
        public string Description { get; set; }

        public string UseFieldText { get; set; }
    }

    /// <summary>
    /// 上传平台的试验参数配置(T_IFC_SamplePropertyConfig 中 UseFieldType='试验信息' 的一行)
    /// </summary>
    public class CheckItemInfo
    {
        public string RowID { get; set; }

        public string UseFieldName { get; set; }

        public string UseFieldResultName { get; set; }

        public string ThirdCode { get; set; }

        public string UseDays { get; set; }

        public string Controltype { get; set; }

        public string CheckItemAlias { get; set; }
    }
}
