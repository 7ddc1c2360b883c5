/*
 * Returns one Classify.Code step for T_HM_UploadData: two column adds, a back-fill that sets
 * IsCanUpload to 1 where it is NULL, and a guarded status remap.
 */
using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2024
{
    /// <summary>
    /// Adds a per-row upload switch and remaps old TalmeTor status codes once.
    /// </summary>
    class V20240417 : UpBase, IUp
    {
        /// <summary>
        /// The remap runs only while T_HM_UploadData has no HaiMaidetectionTestId column. It moves
        /// status 2 to 4 and 1 to 3; since neither target is also a source, the two UPDATEs cannot
        /// chain into each other.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            //海迈上传需根据每个上传数据来决定是否上传开关
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_HM_UploadData","IsCanUpload","bit",true,"0"),
                getSql_AddColumn("T_HM_UploadData","LastModifyDateTime","datetime"),
                "UPDATE T_HM_UploadData SET IsCanUpload=1 WHERE IsCanUpload IS NULL",
                "IF NOT EXISTS(SELECT name FROM syscolumns WHERE id=object_id('T_HM_UploadData') AND name='HaiMaidetectionTestId')\r\n" +
                "BEGIN \r\n" +
                "UPDATE T_HM_UploadData SET TalmeTorStatus=4 WHERE TalmeTorStatus=2 ;\r\n" +
                "UPDATE T_HM_UploadData SET TalmeTorStatus=3 WHERE TalmeTorStatus=1 ;\r\n" +
                "END"
            });
        }
    }
}
