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
        RETURN
    }
}
