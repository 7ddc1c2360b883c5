/*
 * Identifies a trust by its guid, code, product name and trust id, with lists of its sample ids
 * and guids.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BRARITOR.Model
{

    /// <summary>
    /// 委托信息
    /// </summary>
    [Serializable]
    public class TrustKeyInfo
    {
        public string TrustGuid { get; set; }
        public string ZRCode { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 委托编号
        /// </summary>
        public string TrustID { get; set; }
        /// <summary>
        /// 当前委托留样编号
        /// </summary>
        public List<string> SampleIDs { get; set; }

        /// <summary>
        /// Kept separately from SampleIDs; both lists stay null until assigned, and nothing here
        /// aligns them.
        /// </summary>
        public List<string> SampleGuids { get; set; }

        public override string ToString()
        {
            // Falls back to ZRCode when Name is null or empty, for example giving A1:T9.
            return $"{(string.IsNullOrEmpty(this.Name) ? this.ZRCode : this.Name)}:{this.TrustID}";
        }
    }
}
