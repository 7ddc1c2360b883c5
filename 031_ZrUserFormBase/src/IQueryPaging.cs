namespace ZrUserFormBase
{
    /// <summary>
    /// A paged list screen: gives the query of its current conditions, which the export
    /// (Helper.ExportForPageinfo) runs again for all rows.
    /// </summary>
    public interface IQueryPaging
    {
        ZrDbComponent.PageInfo GetPageInfo();
    }
}
