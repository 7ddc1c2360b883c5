using System.Drawing;

namespace BRARITOR.Model.ICHK_LoadingDone
{
    /// <summary>
    /// 堆体加载的数据结构
    /// </summary>
    public class ControlInfoJson
    {
        /// <summary>
        /// 试验设备的检测相关信息、功能分类及涉及到的控件
        /// </summary>
        public ControlOperate Classify { get; set; }
        /// <summary>
        /// 控件
        /// </summary>
        public ControlInfoDetails[] Controls { get; set; }
    }

    /// <summary>
    /// 注意保存修改
    /// </summary>
    public class ControlInfoDetails
    {
        /// <summary>
        /// 父控件的name，控件堆体载入时根据此建立父控件的层次关系，保存堆体时也是利用此
        /// </summary>
        public string ParentName { get; set; }
        /// <summary>
        /// 自己的name
        /// </summary>
        public string ControlName { get; set; }
        /// <summary>
        /// 控件大小，保存堆体是写入，载入堆体是读取设置
        /// </summary>
        public Size Size { get; set; }
        /// <summary>
        /// 控件位置，用于载入和保存堆体
        /// </summary>
        public Point Location { get; set; }
        /// <summary>
        /// 控件类型，用于堆体载入时构建不同类型的控件
        /// </summary>
        public ControlTypeEnum ControlType { get; set; }
        /// <summary>
        /// 控件显示的文本，用于堆体载入设置，保存堆体设置
        /// </summary>
        public string FieldText { get; set; }
        /// <summary>
        /// 自定义控件关联的字段
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 自定义控件关联的数据库字段类型
        /// </summary>
        public string FieldType { get; set; }
        /// <summary>
        /// 自定义控件关联的数据库表
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// 最大长度，保存堆体是写入，载入堆体是读取设置
        /// </summary>
        public int FieldLength { get; set; }
        /// <summary>
        /// 高级设置--取数规则--格式转换
        /// </summary>
        public string Format { get; set; }
    }

}
