/*
 * Describes how a sample file is keyed: by which id, whether age day is included, and whether the
 * template is private. It also provides a factory for the default settings.
 */
using BRARITOR.Model.Enums;

namespace BRARITOR.Model
{
    public class SampleFileConfigEntity
    {
        public string ByID { get; set; }

        /// <summary>
        /// 带龄期
        /// </summary>
        public bool HaveAgeDay { get; set; }

        /// <summary>
        /// 私有模板
        /// </summary>
        public bool IsPrivateTemplate { get; set; }
    }

    public static class SampleFileConfigEntityInstance
    {
        public static SampleFileConfigEntity GetDefault()
        {
            // Each call builds a fresh object, so a caller can change it without affecting other
            // callers.
            return new SampleFileConfigEntity()
            {
                ByID = SampleFileByIDEnum.按委托编号.ToString(),
                HaveAgeDay = false,
                IsPrivateTemplate = true
            };
        }
    }
}
