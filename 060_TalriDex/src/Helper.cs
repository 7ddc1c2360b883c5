/*
 * Runs versioned database upgrade steps found in TalriDex.dll and records progress in
 * T_SYS_SystemConfig. Helper<T> chooses its config key from T: IUp steps return SQL scripts, while
 * IUpAfterLogin steps change data themselves and are scoped by FC1. Up reads the stored version,
 * collects each step class whose name-derived version is newer, runs them in ascending order
 * through exec, and then writes back the last successful version. ExecVersion instead runs only
 * the step classes whose full name ends with a given string. The fields nowVersion, upVersion and
 * listIUp carry state between these calls on one instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using File = ZrLog4Net.File;

namespace TalriDex
{
    public class Helper<T> where T : IBaseUp
    {
        /// <summary>
        /// Set only for IUpAfterLogin. It adds the FC filter to the config queries and decides
        /// which step interface exec calls.
        /// </summary>
        private readonly bool isAfterLogin;
        private readonly string configKey;
        /// <summary>
        /// The version read from the database; steps at or below it are skipped.
        /// </summary>
        private Version nowVersion;
        /// <summary>
        /// The version of the last step that succeeded in exec. It stays null if none did, and then
        /// nothing is written back.
        /// </summary>
        private Version upVersion;
        /// <summary>
        /// The steps to run, ordered by version when getIUp fills the list. It stays null until one
        /// of the collecting methods adds something.
        /// </summary>
        private List<T> listIUp;

        public Helper()
        {
            // Compares T exactly, so any other interface, even one derived from IBaseUp, makes the
            // constructor throw.
            if (typeof(T) == typeof(IUp))
                configKey = "DataBase-Version";
            else if(typeof(T) == typeof(IUpAfterLogin))
            {
                configKey = "DataBase-Version-AfterLogin";
                this.isAfterLogin = true;
            }
            else
                throw new Exception("TalriDex 未支持的接口类型");
        }
        // 获取当前数据库版本
        // 读取脚本类
        // 处理脚本类
        // 更新数据库版本信息
        public bool Up()
        {
            // Nothing runs when IsBratalin is set. The method still returns true, so callers carry on
            // as normal.
            if(ZrApplicationMap.ApplicationData.IsBratalin)            // 是证书版不执行数据库升级
                return true;
            File.WriteLine($"获取数据库中系统参数:{configKey} 的配置版本:");
            // getNowVersion leaves nowVersion null when the plain key has no value or the stored
            // text does not parse. Up then stops at the check below, still returning true.
            getNowVersion();

            // 没有配置版本信息
            if (nowVersion == null)
            {
                File.WriteLine($"没有配置数据库版本:{configKey}");
                ZrLog.ZrLogFactory.SaveOperationLog(ZrLog.LogTypeEnum.登录日志, "没有配置数据库版本。", ZrApplicationMap.ApplicationData.FC1);
                return true;
            }

            File.WriteLine($"检查是否需要升级数据库:{configKey}");
            // 是否存在升级包
            getIUp();

            // 返回时 listIUp 可能为 null
            if (listIUp == null || listIUp.Count == 0)
            {
                File.WriteLine($"没有脚本接口:{configKey}");
                ZrLog.ZrLogFactory.SaveOperationLog(ZrLog.LogTypeEnum.登录日志, "没有脚本接口。", ZrApplicationMap.ApplicationData.FC1);
                return true;
            }

            File.WriteLine($"检查到需要升级数据库，开始处理升级接口:{configKey}");
            // exec stops at the first step that throws. upVersion then holds the previous success,
            // so the next run starts again from the failed step.
            Tuple<bool,string> tuple = exec();

            File.WriteLine($"升级接口处理完成，更新数据库版本信息:{configKey}");
            // 更新数据库版本信息
            if (upVersion != null)
                updateDataBaseVersion();

            File.WriteLine($"更新数据库版本信息更新完成:{configKey}");
            // By the time the error is shown, the stored version has already moved to the last
            // success. Up returns true even after a failure.
            if (!tuple.Item1)
            {
                File.WriteLine($"更新数据库版本信息更新完成，但是有异常：{tuple.Item2}");
                MsgShow.MsgError( tuple.Item2, "系统消息");
            }
            File.WriteLine($"退出数据库升级模块:{configKey}");
            return true;
        }

        /// <summary>
        /// 执行当前版本升级脚本
        /// </summary>
        /// <param name="version">“1.8.7.14”应输入“2018071120”</param>
        public string ExecVersion(string version)
        {
            // Uses the same assembly lookup as getIUp, but with no version comparison and no
            // duplicate check.
            string file = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "TalriDex.dll");
            if (!System.IO.File.Exists(file))
                return "TalriDex.dll 不存在";
            Assembly assembly = Assembly.LoadFrom(file);
            foreach (Type type in assembly.GetTypes())
            {
                if (type.GetInterfaces().Contains(typeof(T)))
                {
                    try
                    {
                        object obj = Activator.CreateInstance(type);
                        if (obj != null)
                        {
                            T t = (T)obj;
                            string fulleName = (t as UpBase).GetType().FullName;
                            // Matches on the end of the full type name: "2018061105" picks
                            // V2018061105, while a shorter string such as "1105" picks any class
                            // ending in those digits.
                            if (t != null && fulleName.EndsWith(version))
                            {
                                // Entries are appended to any list left by an earlier call on this
                                // instance, and they come in assembly type order, not version
                                // order.
                                if (listIUp == null)
                                    listIUp = new List<T>();
                                listIUp.Add(t);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        File.WriteException(ex);
                        MessageBox.Show(ex.Message, configKey, MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    }
                }
            }
            if (listIUp == null || listIUp.Count == 0)
                return "找不到该版本号的脚本";

            var result = exec();
            // Returns null on success or the failure message otherwise. upVersion may change, but
            // updateDataBaseVersion is not called, so the stored version stays as it was.
            return result.Item1 ? null : result.Item2;
        }

        /// <summary>
        /// 查询配置数据库版本
        /// </summary>
        private void getNowVersion()
        {
            // For after-login steps, each FC1 value has its own version row.
            string sql = $"SELECT ConfigValue FROM T_SYS_SystemConfig WHERE IsDel=0 AND ConfigKey='{configKey}'{(isAfterLogin ? $" AND FC='{ZrApplicationMap.ApplicationData.FC1}'" : "")}";
            object obj = SQLObbeVik.GetSingle(sql);
            if (obj == null || (obj != null && string.IsNullOrEmpty(obj.ToString())))
            {
                if (configKey == "DataBase-Version-AfterLogin")
                {
                    string sql2 = $"INSERT INTO T_SYS_SystemConfig(ConfigKey,ConfigValue,FC)VALUES('{configKey}','1.0.0.0','{ZrApplicationMap.ApplicationData.FC1}')";
                    SQLObbeVik.ExecuteSql(sql2);
                    this.nowVersion = new Version(1, 0, 0, 0);
                }
            }
            else
            {
                string s = obj.ToString();
                // Version.TryParse sets nowVersion to null when the text does not parse, so Up
                // treats a malformed value like a missing one.
                if (!Version.TryParse(s, out nowVersion))
                {
                }
            }
        }

        /// <summary>
        /// 查询脚本类
        /// </summary>
        private void getIUp()
        {
            // Step classes are found by reflection over TalriDex.dll in the startup folder.
            // When the file is missing, this returns quietly with no steps.
            string file = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "TalriDex.dll");
            if (!System.IO.File.Exists(file))
            {
                return;
            }
            Assembly assembly = Assembly.LoadFrom(file);
            Dictionary<Version, T> dictionary = new Dictionary<Version, T>();
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            File.WriteLine($"get UpBase begin.");
            foreach (Type type in assembly.GetTypes())
            {
                if (type.GetInterfaces().Contains(typeof(T)))
                {
                    try
                    {
                        // Each step class needs a public parameterless constructor. A failure
                        // here, or a step that does not derive from UpBase, lands in the catch
                        // below, and that class is skipped after a message box.
                        object obj = Activator.CreateInstance(type);
                        if (obj != null)
                        {
                            T t = (T)obj;
                            var version = (t as UpBase).GetVersion();
                            // Only steps newer than the stored version are kept; a step at exactly
                            // nowVersion counts as already applied.
                            if (t != null && version > nowVersion)
                            {
                                // Two classes with the same derived version, such as V20180611 and
                                // V2018061101 (both 2018.6.11.1), empty the dictionary and end the
                                // scan, so no step runs at all.
                                if (dictionary.ContainsKey(version))
                                {
                                    dictionary.Clear();
                                    MessageBox.Show($"{configKey}: {version} 存在相同的版本，将停止升级。",
                                        GetType().Assembly.FullName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                }
                                dictionary.Add(version, t);
                            }
                            System.Diagnostics.Debug.WriteLine(obj.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, configKey, MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    }
                }
            }
            File.WriteLine($"get UpBase done Stopwatch Elapsed Time:{sw.ElapsedMilliseconds}ms.");
            if (dictionary.Count == 0)
            {
                return;
            }
            // Version compares each numeric part in turn, so 2018.6.11.9 runs before 2018.6.11.12
            // and 2018.6.11.1 before 2018.6.11.2.
            List<Version> list = dictionary.Keys.ToList();
            list.Sort();
            listIUp = new List<T>(list.Count);
            foreach (Version key in list)
            {
                listIUp.Add(dictionary[key]);
            }
        }

        /// <summary>
        /// 处理脚本
        /// </summary>
        /// <returns></returns>
        private Tuple<bool, string> exec()
        {
            File.WriteLine($"开始遍历升级接口:{configKey}");
            // index is used only in log output, and the continue branches do not advance it.
            int index = 1;
            foreach (T item in listIUp)
            {
                System.Diagnostics.Debug.WriteLine($"升级接口:{index}");
                Version version = (item as UpBase).GetVersion();
                System.Diagnostics.Debug.WriteLine($"脚本对象:{version.ToString()}");
                try
                {
                    if (isAfterLogin)
                    {
                        IUpAfterLogin iUpAfter = item as IUpAfterLogin;
                        if (iUpAfter == null)
                            continue;
                        // An after-login step succeeds by returning null or an empty string. Any
                        // other text is thrown together with the step's Name and ends the whole
                        // run.
                        string s = iUpAfter.Up();
                        if (string.IsNullOrEmpty(s))
                        {
                            upVersion = version;
                            ZrLog.ZrLogFactory.SaveOperationLog(ZrLog.LogTypeEnum.数据库升级AfterLogin,
                                $"{Environment.MachineName}:{version.ToString()} ok", ZrApplicationMap.ApplicationData.FC1);
                        }
                        else
                        {
                            throw new Exception(iUpAfter.Name + s);
                        }
                    }
                    else
                    {
                        // A null tuple, or a classification other than Code, skips the step
                        // without advancing upVersion; File scripts are only logged.
                        Tuple<Classify, List<string>> tuple = (item as IUp).GetScript();
                        if (tuple == null)
                            continue;
                        if (tuple.Item1 == Classify.Code)
                        {
                            File.WriteLine($"升级接口Code:{index}");
                            // -999 is the only result treated as failure. It leaves upVersion
                            // unchanged, but unlike the after-login branch, the loop continues
                            // with the next step.
                            int r = SQLObbeVik.ExecuteSqlTran_DbUpdate(tuple.Item2);
                            if (r != -999)
                            {
                                File.WriteLine($"{tuple.Item2}>{r}");
                                upVersion = version;
                                ZrLog.ZrLogFactory.SaveOperationLog(ZrLog.LogTypeEnum.登录日志,
                                    $"{Environment.MachineName}:{version.ToString()} ok", ZrApplicationMap.ApplicationData.FC1);
                            }
                        }
                        else if (tuple.Item1 == Classify.File)
                        {
                            // 执行脚本文件
                            File.WriteLine($"升级接口 File :{index} 暂不支持");
                        }
                        else            // 暂时不支持其他类型
                            continue;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from a step, including a thrown after-login message, returns
                    // here, so later steps do not run in this pass.
                    return new Tuple<bool,string>( false,$"数据库版本：{version.ToString()} 升级失败, {Environment.NewLine}{Environment.NewLine}异常信息：{ex.Message} {configKey}");
                }
                index++;
            }
            return new Tuple<bool, string>(true, null);
        }

        /// <summary>
        /// 更新数据库版本记录
        /// </summary>
        private void updateDataBaseVersion()
        {
            // Writes the four-part text form, for example 2018.6.11.2, which getNowVersion parses
            // back on the next run.
            SQLObbeVik.ExecuteSql($"UPDATE T_SYS_SystemConfig SET ConfigValue='{upVersion.ToString()}' WHERE IsDel=0 AND ConfigKey='{configKey}' {(isAfterLogin ? $" AND FC='{ZrApplicationMap.ApplicationData.FC1}'" : "")}");
        }
    }
}
