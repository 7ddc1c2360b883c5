/*
 * Loads one printer profile from Printer.ini in the application startup folder. The section named
 * by the constructor argument supplies the printer name, print mode, copy count and a JSON-encoded
 * double-sided setup. The enums below name the ini keys and the allowed choices; Print reads the
 * loaded values to queue copies and choose page ranges.
 */
using System;
using System.Windows.Forms;
using System.IO;  //引入流处理命名空间
using ZrSystemSet;
using Newtonsoft.Json;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;

namespace ZrPrinter
{
    public class PrinterParams
    {
        /// <summary>
        /// 打印机名称。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 打印模式：逐份、按顺序打印。
        /// </summary>
        public PrintMode Mode { get; set; }

        /// <summary>
        /// 打印份数。   
        /// </summary>
        public int ReportCount { get; set; }

        /// <summary>
        /// 双面打印设置。
        /// </summary>
        public DoubleMode DoubleMode { get; set; }

        public PrinterParams(string PrintName)
        {
            loadFromLocal(PrintName);
        }

        /// <summary>
        /// The key names come from SaveKey member names, so renaming a member changes which ini key
        /// is read.
        /// </summary>
        private void loadFromLocal(string PrintName)
        {
            string path = Application.StartupPath + "\\Printer.ini";
            InitHelper init = new InitHelper(path);
            Name = init.ReadKey(PrintName, SaveKey.默认打印机.ToString());
            string PrinterMode = init.ReadKey(PrintName, SaveKey.报告打印方式.ToString());
            // An empty mode leaves Mode at 逐份打印, the value 0. A name that does not match a
            // PrintMode member makes Enum.Parse throw.
            if (!string.IsNullOrEmpty(PrinterMode))
            {
                Mode = (PrintMode)Enum.Parse(typeof(PrintMode), PrinterMode);
            }
            ReportCount = init.ReadKey(PrintName, SaveKey.报告打印份数.ToString()).ToInt();

            string printerParams = init.ReadKey(PrintName, SaveKey.双面打印设置.ToString());
            // Empty JSON deserializes to null, which is replaced by a default DoubleMode with
            // IsOpenDouble false.
            DoubleMode = JsonConvert.DeserializeObject<DoubleMode>(printerParams);
            if (DoubleMode == null)
            {
                DoubleMode = new DoubleMode();
            }
        }
    }


    /// <summary>
    /// Print reads IsOpenDouble, FromPage1, ToPage1, PageMode1, PageMode2 and PageSelect2 to split
    /// one file into a first page range and an optional remainder.
    /// </summary>
    public class DoubleMode
    {
        /// <summary>
        /// 是否开启双面打印 true 开启 false 未开启。
        /// </summary>
        public bool IsOpenDouble { get; set; }

        /// <summary>
        /// 打印方式1。
        /// </summary>
        public PageMode PageMode1 { get; set; }

        /// <summary>
        /// 页面选择类型1。
        /// </summary>
        public PageSelect PageSelect1 { get; set; }
        // 指定起始页。
        public int FromPage1 { get; set; }
        // 指定结束页。
        public int ToPage1 { get; set; }

        /// <summary>
        /// 打印方式2。
        /// </summary>
        public PageMode PageMode2 { get; set; }

        /// <summary>
        /// 页面选择类型2。
        /// </summary>
        public PageSelect PageSelect2 { get; set; }
    }

    /// <summary>
    /// Each member's name, through ToString, is the literal key read from Printer.ini.
    /// </summary>
    public enum SaveKey
    {
        打印设置保存位置 = 0,
        默认打印机 = 1,
        报告打印方式 = 2,
        报告打印份数 = 3,
        双面打印设置 = 4,
    }

    /// <summary>
    /// 保存位置 本地还是数据库
    /// </summary>
    public enum SaveWhere
    {
        本地 = 0,
        数据库 = 1,
    }

    /// <summary>
    /// 每份页面打印方式 双面打印 单面打印 无
    /// </summary>
    public enum PageMode
    {
        无 = 0,
        双面打印 = 1,
        单面打印 = 2,
    }

    /// <summary>
    /// 页面选择 全部页 剩余页 指定页 无
    /// </summary>
    public enum PageSelect
    {
        全部页 = 0,
        剩余页 = 1,
        指定页 = 2,
        无 = 3,
    }

    /// <summary>
    /// 打印模式。
    /// </summary>
    public enum PrintMode
    {
        /// <summary>
        /// 0 is also the mode used when the profile has no mode value.
        /// </summary>
        逐份打印 = 0,
        按顺序打印 = 1,
    }

    /// <summary>
    /// PDF打印方式。
    /// </summary>
    public enum PdfPrintMethod
    {
        /// <summary>
        /// The value used when the constructor is given no method or a name it cannot parse.
        /// </summary>
        Process = 0,
        Pdfium = 1, // Pdfium打印方式
    }
}
