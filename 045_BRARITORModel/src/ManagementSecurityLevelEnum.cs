/*
 * Security levels, numbered from company-internal (0) up to highest secret (2).
 */
namespace BRARITOR.Model
{
    public enum ManagementSecurityLevelEnum
    {
        Normal = 0,//公司内部
        Secret = 1,//公司秘密
        HighestSecret = 2,//公司机密
    }
}
