/*
 * Step action codes stored as integer values, so reordering members changes saved data.
 */
namespace ZrCommon
{
    public enum StepGoTypeEnum {
        UNDEFINED=0,
        ENTERED,
        LEAVED,
        CREATED,
        DELETED,
        MODIFIED,
        CHECKED,
        SIGNED,
        DOUBLED,
        RETURN,
        下一阶段,
        停留阶段,
        上一阶段
    }
}
