/*
 * Adds an IpAddress varchar(20) column to T_RP_TrustReportData.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171111 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Dotted IPv4 text of up to 15 characters fits; 39-character IPv6 text would not.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"ALTER TABLE T_RP_TrustReportData ADD IpAddress varchar(20)"
                 });
        }
    }
}
