/*
 * Attribute carrying a remark plus input and output parameter descriptions as free text.
 */
using System;

namespace BRARITOR.Model
{
    public class UserButtonEventAttribute : Attribute
    {
        public string Remark { get; set; }

        public string InParams { get; set; }

        public string OutParams { get; set; }
    }
}
