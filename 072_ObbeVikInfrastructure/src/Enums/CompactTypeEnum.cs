namespace ObbeVik.Infrastructure.Enums
{
    //factory-entertype
    public enum CompactTypeEnum
    {
        /// <summary>
        /// 空白 also stands for null or unset data.
        /// </summary>
        空白 = 0,//空 or null or default
        房建与市政工程检测 = 1,
        预拌混凝土原材料检测 = 2,
        其他 = 3
    }
}
