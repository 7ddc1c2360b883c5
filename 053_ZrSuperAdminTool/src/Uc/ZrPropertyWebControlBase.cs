/*
 * Exposes a control's two Web settings, exclude and show-in-list, as property-grid properties
 * under the "Web" category. Both are kept in a dictionary that the caller passes in and still
 * owns, keyed by the control's Name. Reading a setting never adds an entry and gives false when
 * none exists. The first write creates the entry.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZrControl;

namespace ZrSuperAdminTool.Uc
{
    /// <summary>
    /// Web 界面控件的属性：在输入属性之外，可设置控件在 Web 界面中排除或显示在列表中。
    /// 设置写入传入的配置字典（以控件名称为键）。
    /// </summary>
    public class ZrPropertyWebControlBase : ZrPropertyInputBase
    {
        readonly Dictionary<string, WebControlConfig> kvWebControlConfig;

        public ZrPropertyWebControlBase(Control c, Dictionary<string, WebControlConfig> kvWebControlConfig)
            : base(c)
        {
            this.kvWebControlConfig = kvWebControlConfig;
        }

        /// <summary>
        /// Looks the entry up by control.Name. With create false a missing entry gives null, so
        /// getters leave the dictionary unchanged. With create true a new WebControlConfig is added
        /// under that name and returned.
        /// </summary>
        WebControlConfig getConfig(bool create)
        {
            WebControlConfig config;
            if (kvWebControlConfig.TryGetValue(control.Name, out config)) return config;
            if (!create) return null;
            config = new WebControlConfig(control.Name);
            kvWebControlConfig.Add(control.Name, config);
            return config;
        }

        [CategoryAttribute("Web"),
        DescriptionAttribute("排除：不在 Web 界面中显示")]
        public bool WebIsExclude
        {
            // No entry and no stored value both read as false, so an untouched control shows false
            // in the grid.
            get { return getConfig(false)?.IsExclude ?? false; }
            set { getConfig(true).IsExclude = value; }
        }

        [CategoryAttribute("Web"),
        DescriptionAttribute("显示在 Web 列表中")]
        public bool WebIsShowList
        {
            get { return getConfig(false)?.IsShowList ?? false; }
            set { getConfig(true).IsShowList = value; }
        }
    }
}
