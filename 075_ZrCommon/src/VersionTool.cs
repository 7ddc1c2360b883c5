/*
 * Detects which office suite is installed and maps suite names to the PDF-conversion assembly each
 * one uses. GetVersion probes COM registrations for WPS first and then Excel, and confirms an
 * Excel install through the registry. AutoConfig stores a recognized result and its assembly in
 * the user ini section, and HaveConfig reports whether a version is already stored.
 */
using System.Collections.Generic;
using System;
using Microsoft.Win32;
using System.IO;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;

namespace ZrCommon
{
    public class VersionTool
    {
        /// <summary>
        /// Keys are the names GetVersion returns, so AutoConfig can look up the assembly for any
        /// detected suite. Office2013 and Office2016 share one assembly, and FormSetConfig lists
        /// these keys.
        /// </summary>
        public Dictionary<string, string> DicOffice = new Dictionary<string, string>();

        public VersionTool()
        {
            DicOffice.Add("Office2016", "prireRen.Office2016ToPdf.dll");
            DicOffice.Add("Office2013", "prireRen.Office2016ToPdf.dll");
            DicOffice.Add("Office2010", "prireRen.Office2010ToPdf.dll");
            DicOffice.Add("Office2007", "prireRen.Office2007ToPdf.dll");
            DicOffice.Add("WPS2013", "prireRen.WPS9ToPdf.dll");
            DicOffice.Add("WPS2016", "prireRen.WPS10ToPdf.dll");
        }
        public string GetVersion()
        {
            // Mono has no COM activation: its GetTypeFromProgID throws where .NET returns null.
            Func<string, Type> getTypeFromProgID = id => { try { return Type.GetTypeFromProgID(id); } catch (NotImplementedException) { return null; } };
            // WPS ProgIDs are checked before Excel, so a machine with both reports the WPS name.
            Type wps = getTypeFromProgID("Ket.Application");//wps2013
            if (wps != null)
            {
                return "WPS2013";
            }
            else
            {
                wps = getTypeFromProgID("Kwps.Application");//wps2016
                if (wps != null)
                {
                    return "WPS2016";
                }
                else
                {
                    Type excel = getTypeFromProgID("EXCEL.Application");
                    if (excel != null)
                    {
                        // Versions are checked from oldest to newest and the first hit wins, so
                        // with 2010 and 2016 both installed the result is Office2010.
                        List<int> verionNames = new List<int>() { 2007, 2010, 2013, 2016 };
                        foreach (var versionName in verionNames)
                        {
                            if (existsOffice(versionName)) return $"Office{versionName}";
                        }
                    }

                    // Also reached when Excel is registered but none of the four installs is
                    // confirmed in the registry.
                    return "";
                }
            }
        }

        /// <summary>
        /// 判断是否安装指定版本的office
        /// </summary>
        private bool existsOffice(int officeName)
        {
            // Years map to Office major versions: 2007 to 12, 2010 to 14, 2013 to 15 and 2016 to
            // 16. Any other year stays 0 and looks up a 0.0 key.
            int officeVersion = 0;
            switch (officeName)
            {
                case 2007:
                    officeVersion = 12;
                    break;
                case 2010:
                    officeVersion = 14;
                    break;
                case 2013:
                    officeVersion = 15;
                    break;
                case 2016:
                    officeVersion = 16;
                    break;
            }

            RegistryKey rm = Registry.LocalMachine;

            // An install counts only if HKLM holds this InstallRoot key with a Path value and
            // Excel.exe exists in that folder.
            RegistryKey installRoot = rm.OpenSubKey(string.Format(@"SOFTWARE\Microsoft\Office\{0}.0\Excel\InstallRoot\", officeVersion));
            if (installRoot != null)
            {

                string retValue = installRoot.GetValue("Path")?.ToString();
                if (retValue == null) return false;
                string filePath = Path.Combine(retValue, "Excel.exe");
                return File.Exists(filePath);
            }
            else
                return false;


        }

        public string AutoConfig()
        {
            string vascion = GetVersion();
            // An unrecognized or empty result writes nothing, but it is still returned so the
            // caller can show it.
            if (!string.IsNullOrEmpty(vascion) && DicOffice.ContainsKey(vascion))
            {
                IniSet.WriteKey("用户配置", "office版本", vascion);
                IniSet.WriteKey("用户配置", "office文档转pdf接口文件", DicOffice[vascion]);
            }
            return vascion;
        }

        public bool HaveConfig()
        {
            return !string.IsNullOrEmpty(UserConfig.OfficeVersion);
        }
    }
}
