/*
 * Declares the upgrade contracts. IUp steps return a Classify tag, Code or File, together with a
 * list of script strings, and IUpAfterLogin steps expose a Name and an Up method returning a
 * string.
 */
using System.Collections.Generic;

namespace TalriDex
{
    public enum Classify
    {
        Code,
        File
    }
    /// <summary>
    /// 升级接口的共同基接口：Helper&lt;T&gt; 按它查找升级类（IUp 升级前、IUpAfterLogin 登录后）。
    /// </summary>
    public interface IBaseUp
    {
    }
    public interface IUp : IBaseUp
    {
        System.Tuple<Classify, List<string>> GetScript();
    }
    public interface IUpAfterLogin : IBaseUp
    {
        //执行的名称
        string Name { get;  }
        //这几个方法由实现类去继承
        string Up();
    }
}
