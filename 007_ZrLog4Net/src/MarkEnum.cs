namespace ZrLog4Net
{
    /// <summary>
    /// Markers are logged by member name, so renaming a member changes the text in the logs while
    /// reordering does not.
    /// </summary>
    public enum MarkEnum
    {
        /// <summary>
        /// 打中发射端了
        /// </summary>
        M1,

        #region 系统启动
        // 调用启动模块：1000
        M1000,
        // 调用运行[配置文件信息]        Modle：1001
        M1001,
        // 调用运行[初始化信息]          Modle：1002
        M1002,
        // 调用运行[初始化]              Modle：1003
        M1003,
        // 调用运行[服务注册]            Modle：1004
        M1004,
        // 调用运行[游戏对战服]          Modle：1005
        M1005,

        // 组合效果合适使用的场景
        M1006,

        // 启动完成消息，比如，写个RFID 号，就给个蜂鸣器提示下
        M1007,

        // 测试用
        M1010,
        /// <summary>
        /// M1010 and M1011 share the test-use comment above.
        /// </summary>
        M1011,

        #endregion

        #region Socket 服务
        // 连接成功：1300
        M1300,
        // 开始新一轮的连接：1301
        M1301,
        // 正在连接：1302
        M1302,
        // 匹配到狙击手：1303
        M1303,
        // 匹配倒射击手：1304
        M1304,
        // 开始射击：1305
        M1305,
        // 狙击手成为狙击手：1306
        M1306,
        // 射击手成为射击手：1307
        M1307,
        /// <summary>
        /// M1400 to M1403 sit in the Socket region but carry no description of their own.
        /// </summary>
        M1400,
        M1401,
        M1402,
        M1403,

        #endregion 
        #region WebSocket 服务
        // 开始新一轮的连接：1501
        M1501,
        // 正在连接：1502
        M1502,
        // 匹配到狙击手：1503
        M1503,
        // 匹配倒射击手：1504
        M1504,
        // 开始射击：1505
        M1505,
        // 狙击手成为狙击手：1506
        M1506,
        /// <summary>
        /// M1510 to M1513 have no description, and there is no 1500 member in this region.
        /// </summary>
        M1510,
        M1511,
        M1512,
        M1513,

        #endregion 

        #region 放大镜
        // 开始工作：1600
        M1600,
        // 开始计时：1601
        M1601,
        // 开始计数：1603
        M1603,
        // 开始：1604
        M1604,
        // 比分：1605
        M1605,
        // 亮灯
        M1606,
        #endregion 

        #region 目标识别
        /// <summary>
        /// The recognition markers have no description; their meaning is set by whichever caller
        /// logs them.
        /// </summary>
        M2000,
        M2001,
        #endregion

        #region UDP 协议
        /// <summary>
        /// Keep the last member without a trailing comma only if no member is added after it.
        /// </summary>
        M3000,
        M3001,
        M3002,
        #endregion
        FJJG_RecordParam,
        commonSql,
        trustIDSql,
        test,
        TalmeTor
    }


}
