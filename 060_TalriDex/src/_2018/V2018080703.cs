/*
 * Gives one upgrade step whose only statement creates the T_RP_Pdf_ImageLocation table.
 */
namespace TalriDex._2018
{
    /// <summary>
    /// 添加pdf图纸定位信息
    /// </summary>
    class V2018080703 : UpBase, IUp
    {
        /// <summary>
        /// As an explicit interface implementation, this method is reachable only through an IUp
        /// reference, not through a V2018080703 variable.
        /// </summary>
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            // The object_id guard with type 'U' skips CREATE TABLE when the user table already
            // exists, so a rerun does not fail; RowID numbers from 1 in steps of 1, while IsDel
            // and CreateDateTime fill themselves with 0 and getdate().
            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, new System.Collections.Generic.List<string>() { @"IF(object_id('T_RP_Pdf_ImageLocation','U') IS NULL) CREATE TABLE T_RP_Pdf_ImageLocation (                        
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
	                    [IsDel] [bit] NOT NULL DEFAULT ((0)),
	                    [CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	                    [FC] [varchar](100) NOT NULL,
	                    [ZRCode] [varchar](10) NOT NULL,
	                    [SampleID] [varchar](60) NOT NULL,
	                    [AgeDay] [varchar](3) NULL,
	                    [Info] [varchar](1000) NULL)"});
        }
    }
}
