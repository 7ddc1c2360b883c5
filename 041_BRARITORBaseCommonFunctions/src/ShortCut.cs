/*
 * Writes Windows .lnk shortcut files through the Windows Script Host COM object. They go either
 * into a given folder or into the current user's desktop folder, with the target's folder as
 * working directory.
 */
using System;
using System.IO;
using IWshRuntimeLibrary;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 快捷方式
    /// </summary>
    public class ShortCut
    {
        /// <summary>
        /// 创建快捷方式
        /// </summary>
        /// <param name="directory">目录</param>
        /// <param name="shortcutName">快捷方式名称</param>
        /// <param name="targetPath">快捷运行的文件</param>
        /// <param name="description">快捷备注</param>
        /// <param name="iconLocation">快捷图标路径 为空则执行文件图标</param>
        public static void Create(string directory, string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            if (!Directory.Exists(directory))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(directory);
            }
            // ".lnk" is appended to the name, so "Tool" on the desktop becomes Tool.lnk in that
            // folder.
            string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
            WshShell shell = new WshShell();
            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutPath);//创建快捷方式对象

            shortcut.TargetPath = targetPath;//指定目标路径
            // The target starts in its own folder, so relative paths it opens resolve there.
            shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);//设置起始位置
            shortcut.WindowStyle = 1;//设置运行方式，默认为常规窗口
            shortcut.Description = description;//设置备注
            // A blank icon path falls back to the target file itself as the icon source.
            shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation;//设置图标路径     
            shortcut.Save();//保存快捷方式
        }

        /// <summary>
        /// 在桌面上创建指定快捷方式
        /// </summary>
        /// <param name="shortcutName">快捷方式名称</param>
        /// <param name="targetPath">快捷运行的文件</param>
        /// <param name="description">快捷备注</param>
        /// <param name="iconLocation">快捷图标路径 为空则执行文件图标</param>
        public static void CreateOnDesktop(string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            // DesktopDirectory is the current user's physical desktop folder, not the shared
            // public desktop.
            string dektop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Create(dektop, shortcutName, targetPath, description, iconLocation);
        }
    }
}
