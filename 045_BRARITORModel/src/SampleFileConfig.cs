/*
 * Settings for locating a sample file: which ID kind keys it, whether age splits paths, and
 * whether a private template is used.
 */
using BRARITOR.Base.SystemInfo.bratalinEnum;

namespace BRARITOR.Model
{
    public class SampleFileConfig
    {
        /// <summary>
        /// 通过哪种ID区分文件
        /// </summary>
        public IDClassifyEnum ByIDClassify { get; set; }

        /// <summary>
        /// 是否添加龄期(计算文件路径会使用到龄期,不同龄期代表不同的文件路径)
        /// </summary>
        public bool IsAgeDay { get; set; }

        /// <summary>
        /// 是否需要私有化模板(true:php.ini 将路径指向远程路径+模板路径,flase:php.ini 将路径指向远程路径(以样品相关的文件请选择此项))
        /// </summary>
        public bool IsPrivateTemplate { get; set; }

        /// <summary>
        /// 输出类的标识
        /// </summary>
        public override string ToString()
        {
            // Gives e.g. 'ByIDClassify:<enum name>;IsAgeDay:True;IsPrivateTemplate:False;', with
            // booleans printed as True or False.
            return $"ByIDClassify:{ByIDClassify.ToString()};IsAgeDay:{IsAgeDay};IsPrivateTemplate:{IsPrivateTemplate};";
        }
    }
}
