/*
 * Byte-backed codes, 0 to 5, that choose how a charge amount is priced.
 */
namespace BRARITOR.Model.Enums
{
    public enum AmountCalcClassifyEnum : byte
    {
        自动计算 = 0,
        手工录入 = 1,

        优惠价 = 2,
        手工录入计算总价 = 3, //原始价等于手工录入价，折扣价等于计算总价
        分类计费 = 4,
        不收费 = 5,
    }
}
