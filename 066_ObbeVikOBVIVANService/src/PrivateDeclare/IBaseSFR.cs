using System;
using System.Collections.Generic;
using System.Web;
using ObbeVik.OBVIVAN.Declare.Model;

namespace ObbeVik.OBVIVAN.Service.PrivateDeclare
{
    /// <summary>
    /// 样品流程中心接口
    /// </summary>
    interface IBaseSFR
    {

        /// <summary>
        /// 是否开启
        /// </summary>
        /// <param name="model">样品信息</param>
        /// <returns></returns>
        bool IsOpen(ObbeVik.OBVIVAN.Declare.Model.SampleFlowing model);

        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 保存前验证
        /// </summary>
        /// <returns></returns>
        string BeforeSaveVerify();

        /// <summary>
        /// 获取一批操作数据库的SQL（SQL，参数）
        /// </summary>
        /// <param name="model"></param> 
        /// <returns></returns>
        Tuple<List<string>, List<List<System.Data.SqlClient.SqlParameter>>> GetListSqlWithSqlParameter(SampleFlowing model);
    }
}
