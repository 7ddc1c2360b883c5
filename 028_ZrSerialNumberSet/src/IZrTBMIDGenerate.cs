using BRARITOR.Base.SystemInfo;
using BRARITOR.Model;

namespace ZrSerialNumberSet
{
    /// <summary>
    /// 为无统一编号的情况生成编号，比如还未创建样品，就需要上传图片文件，
    /// 那么可以在程序运行时，生成一个Record_TRRID的编号，后期再更正编号即可。
    /// 因此实现此接口并不会更改数据库中的编号序列号。
    /// </summary>
    public interface IZrTBMIDGenerate
    {
        /// <summary>
        /// 获取下一个编号
        /// </summary>
        IdSqlsInfo GetNextZrTBMID();

        /// <summary>
        /// Returns a blank string when usable, otherwise the message explaining why not.
        /// </summary>
        string IsSettingOk();
    }
}
