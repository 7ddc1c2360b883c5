/*
 * Copies an Aspose.Cells comment collection into a List<Comment> by index, keeping the
 * collection's own order.
 */
using System.Collections.Generic;
using Aspose.Cells;

namespace ZrReport
{
    /// <summary>
    /// 批注集合转换
    /// </summary>
    public static class CommentCollectionExtend
    {
        /// <summary>
        /// 工作表批注转为列表（按行、列顺序）
        /// </summary>
        public static List<Comment> ToListComment(this CommentCollection comments)
        {
            // The capacity is preset to Count so the list never regrows; an empty collection gives
            // an empty list.
            List<Comment> list = new List<Comment>(comments.Count);
            for (int i = 0; i < comments.Count; i++)
            {
                list.Add(comments[i]);
            }
            return list;
        }
    }
}
