/*
 * Rules for processing special property values: codes 1–4 merge or add values, and codes from 100
 * name charge fields.
 */
namespace BRARITOR.Model.Enums
{
    public enum SpecialPropertiesDataProcessLogicEnum
    {
        未知 = 0,
        合并去重 = 1,
        合并 = 2,
        整型相加 = 3,
        浮点型相加 = 4,

        样品组数 = 100,
        计费数量 = 101,
        原价 = 102,
        折后价 = 103,
        附加费 = 104,
        检测费 = 105,
    }
}
