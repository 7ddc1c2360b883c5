/*
 * Carries a tree node's code and integer type in two settable properties.
 */
using System;

namespace NorleVia
{
    public class TreeTag
    {
        public string NodeCode { get; set; }
        public Int32 NodeType { get; set; }
        public TreeTag() { }
    }
}
