/*
 * Reads identifying data about the local machine: its fully qualified DNS name through the Win32
 * GetComputerNameEx call, its network interfaces, and hardware addresses. The addresses come
 * either from the .NET network-information API or from parsing the text output of ipconfig /all.
 * The methods are independent and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.IO;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 本机计算机信息
    /// </summary> 
    public class Computer
    {
        /// <summary>
        /// 指定要检索的计算机资料类型
        /// </summary>
        private enum COMPUTER_NAME_FORMAT
        {
            /// <summary>
            /// The members rely on their implicit values 0 to 7, which must match the native
            /// COMPUTER_NAME_FORMAT order passed to GetComputerNameEx. Reordering them asks Windows
            /// for a different name.
            /// </summary>
            ComputerNameNetBIOS,     // NetBIOS计算机名称
            ComputerNameDnsHostname,     // DNS机划名称
            ComputerNameDnsDomain,     // DNS域名
            ComputerNameDnsFullyQualified,     // DNS完整机划及域名
            ComputerNamePhysicalNetBIOS,
            ComputerNamePhysicalDnsHostname,
            ComputerNamePhysicalDnsDomain,
            ComputerNamePhysicalDnsFullyQualified
        }


        /// <summary>
        /// 取得本机计算机名
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetComputerNameEx")]
        extern private static bool GetComputerNameEx(COMPUTER_NAME_FORMAT NameType, StringBuilder lpBuffer, ref uint lpnSize);

        public string GetName() {

            bool flag;  //调用状态
            StringBuilder Result = new StringBuilder(100); //调用结果
            // size tells the call the buffer holds 100 characters, and Windows rewrites it with
            // the name length, or the needed length when the buffer is too small. In that case the
            // call returns false, but flag is not read and the buffer text is returned anyway.
            uint size = 100;    //待检索的计算机名的有效大小
            flag = GetComputerNameEx(COMPUTER_NAME_FORMAT.ComputerNamePhysicalDnsFullyQualified, Result, ref size);
            return Result.ToString();
        }

        /// <summary>
        /// 获取机器的网卡资料
        /// </summary>
        /// <returns>返回类型为 NetworkInterface </returns>
        public System.Net.NetworkInformation.NetworkInterface[] NetCardInfo()
        {
            return NetworkInterface.GetAllNetworkInterfaces();
        }

        /// <summary>
        /// 从当前计算机配置中获取返回计算机系统的mac地址
        /// </summary>
        public string GetMacByNetworkInterface()
        {
            List<string> macs = new List<string>();
            NetworkInterface[] fNetworkInterface = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in fNetworkInterface)
            {

                // PhysicalAddress.ToString gives hex digits with no separators, and an interface
                // without an address, such as loopback, gives an empty string. The join can
                // therefore hold adjacent dashes, as in "AABBCCDDEEFF--112233445566".
                macs.Add(ni.GetPhysicalAddress().ToString());
            }
            return string.Join("-", macs);
        }
        /// <summary>
        /// 执行命令ipconfig /all 获取返回Mac地址
        /// </summary>
        public List<string> GetMacByIPConfig()
        {
            List<string> macs = new List<string>();
            //Generate ipconfig  /all report file
            ProcessStartInfo info = new ProcessStartInfo("ipconfig", "/all");//设置要启动的应用程序
            info.UseShellExecute = false;//是否使用操作系统shell启动
            info.RedirectStandardInput = true;//接受来自调用程序的输入信息 
            info.RedirectStandardOutput = true;//由调用程序获取输出信息
            info.RedirectStandardError = true;//重定向标准错误输出
            info.CreateNoWindow = true;//不显示程序窗口
            Process p = Process.Start(info);//启动程序

            //Parse report file
            StreamReader reader = p.StandardOutput;//截取输出流
            // The first line is read before the loop, and each pass reads the next line at its
            // end.
            string line = reader.ReadLine();//每次读取一行

            while (!reader.EndOfStream)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    line = line.Trim();
                    // Matches the label in English or Chinese ipconfig output; the whole trimmed
                    // line, label and dots included, is kept, not just the address.
                    if (line.StartsWith("Physical Address") || line.StartsWith("物理地址"))
                    {
                        macs.Add(line);
                    }
                }
                line = reader.ReadLine();
            }
            // Standard output is read to the end before waiting, so the child is not left blocked
            // on a full output pipe.
            p.WaitForExit();//等待程序执行完退出进程
            p.Close();
            reader.Close();
            return macs;
        }

    }
}
