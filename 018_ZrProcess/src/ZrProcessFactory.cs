/*
 * Keeps one lazily created factory and builds FormProcess windows for a sample, age, test code and
 * operation type. A form is returned only when its Initial call succeeds.
 */
using System.Windows.Forms;
using ZrCHKFormBase;

namespace ZrProcess
{
    /// <summary>
    /// 试验处理窗体工厂：单一实例，首次创建时不加锁
    /// </summary>
    public class ZrProcessFactory
    {
        /// <summary>
        /// Created on the first CreateInstace call and reused afterwards.
        /// </summary>
        private static ZrProcessFactory zrProcessFactory;
        public static ZrProcessFactory CreateInstace()
        {
            if (zrProcessFactory == null)
            {
                zrProcessFactory = new ZrProcessFactory();
            }
            return zrProcessFactory;
        }

        /// <summary>
        /// 按样品、龄期、检测类型和操作类型建好试验处理窗体，由调用方显示；初始化未成功时返回 null
        /// </summary>
        public Form ShowProcessForm(string sampleID, string ageDay, string zrCode, OperationTypeEnum operationType)
        {
            var form = new FormProcess();
            // The caller receives the form unshown and must check for null.
            if (form.Initial(sampleID, ageDay, zrCode, operationType))
            {
                return form;
            }
            // A form that failed to initialise is disposed here, because no caller will hold it.
            form.Dispose();
            return null;
        }
    }
}
