namespace BRARITOR.Model
{
    public enum ExportCheckItemsDetailsRole_AtChargeQueryEnum
    {
        /// <summary>
        /// Chooses whether exported check items merge into one row or split across several rows.
        /// </summary>
        单行合并=0,
        拆分多行=1,
    }
}
