/*
 * Treats the controls of a sample panel as a grid: controls that share a Top form a row, rows run
 * top to bottom, and cells run left to right. SetCount fixes which rows count. AddControl,
 * GetOldValue and SetOldValue all walk the text boxes of those rows in that same order, so values
 * read from one copy can be written back into another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZrCHKFormBase
{
    /// <summary>
    /// 洛氏硬度一组试样的录入区（模板）。检测类型插件在它上面按行放试样编号 Label 和各硬度值 TextBox
    /// （同一行的控件 Top 相同）；CHKProcessRockwellFormBase 按试样数量复制它，每份显示一组试样。
    /// </summary>
    public class UcRockwellSample : UserControl
    {
        /// <summary>
        /// 本组第一个试样的编号（从 1 开始）
        /// </summary>
        public int StartNo { get; private set; } = 1;

        /// <summary>
        /// 本组显示的试样数
        /// </summary>
        public int SampleCount { get; private set; } = int.MaxValue;

        /// <summary>
        /// 按模板创建一份同类型的新录入区
        /// </summary>
        public virtual UcRockwellSample GetMyUcRockwellSample()
        {
            // Creating the runtime type gives a subclass a fresh copy of itself; the type needs a
            // public parameterless constructor.
            return (UcRockwellSample)Activator.CreateInstance(GetType());
        }

        /// <summary>
        /// 显示从 startNo 开始的 count 个试样：前 count 行的 Label 写上试样编号，其余行隐藏
        /// </summary>
        public virtual void SetCount(int startNo, int count)
        {
            StartNo = startNo;
            SampleCount = count;
            var rows = getRows();
            for (int r = 0; r < rows.Count; r++)
            {
                foreach (Control c in rows[r])
                {
                    c.Visible = r < count;
                    // Every Label in a row gets the number. Example: SetCount(4, 2) labels the
                    // first two rows 4 and 5 and hides the rest.
                    if (c is Label) c.Text = (startNo + r).ToString();
                }
            }
        }

        /// <summary>
        /// 把本组显示中的硬度值文本框（按行、再按列）加入 dic[index]
        /// </summary>
        public virtual void AddControl(int index, Dictionary<int, List<Control>> dic)
        {
            // Values are appended, so a second call with the same index adds the boxes again after
            // the first ones.
            if (!dic.ContainsKey(index)) dic.Add(index, new List<Control>());
            dic[index].AddRange(getTextBoxes());
        }

        /// <summary>
        /// 把本组显示中的硬度值（顺序同 AddControl）加入 dic[index]
        /// </summary>
        public virtual void GetOldValue(int index, Dictionary<int, List<string>> dic)
        {
            if (!dic.ContainsKey(index)) dic.Add(index, new List<string>());
            dic[index].AddRange(getTextBoxes().Select(t => t.Text));
        }

        /// <summary>
        /// 按顺序写回硬度值，多出的值不用
        /// </summary>
        public virtual void SetOldValue(List<string> values)
        {
            var boxes = getTextBoxes();
            // Stops at the shorter list, so missing values leave their boxes unchanged.
            for (int i = 0; i < boxes.Count && i < values.Count; i++)
            {
                boxes[i].Text = values[i];
            }
        }

        private List<List<Control>> getRows()
        {
            return Controls.Cast<Control>().GroupBy(c => c.Top).OrderBy(g => g.Key)
                .Select(g => g.OrderBy(c => c.Left).ToList()).ToList();
        }

        private List<TextBox> getTextBoxes()
        {
            // Before any SetCount, SampleCount is int.MaxValue, so the boxes of all rows are
            // included.
            return getRows().Take(SampleCount).SelectMany(r => r.OfType<TextBox>()).ToList();
        }
    }

    /// <summary>
    /// 洛氏硬度录入区的表头（列名）。追加的分页上各放一份。
    /// </summary>
    public class UcRockwellLabel : UserControl
    {
        /// <summary>
        /// 按模板创建一份同类型的新表头
        /// </summary>
        public virtual UcRockwellLabel GetMyUcRockwellLabel()
        {
            return (UcRockwellLabel)Activator.CreateInstance(GetType());
        }
    }
}
