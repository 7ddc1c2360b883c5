namespace FenmeFen
{
    using BRARITOR.Model;

    internal struct OtherQueryWhere
    {
        public bool Is成型日期;
        public System.DateTime Start成型日期;
        public System.DateTime End成型日期;
    }
}
