/*
 * Contract for controls that take external info and a table name.
 */
namespace ZrControl
{
    public interface IZrControl
    {
        void SetZrControlExternalInfo(
            ZrControlExternalInfo zrControlExternalInfo);

        void SetTableName(string tableName);

        string ZrTableName { get; set; }

    }
}
