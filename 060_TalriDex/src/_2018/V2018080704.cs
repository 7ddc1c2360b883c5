/*
 * Gives one upgrade step whose only statement creates the T_CK_Pdf_ImageLocation table.
 */
namespace TalriDex._2018
{
    /// <summary>
    /// 安徽图纸加定位
    /// </summary>
    class V2018080704 : UpBase, IUp
    {
        /// <summary>
        /// As an explicit interface implementation, it is called only through IUp.
        /// </summary>
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            // Same guard and default columns as T_RP_Pdf_ImageLocation, but this table drops
            // SampleID and AgeDay and adds an IsOpen bit that defaults to 0; an existing table is
            // left as it is.
            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, new System.Collections.Generic.List<string>() { @"IF(object_id('T_CK_Pdf_ImageLocation','U') IS NULL) CREATE TABLE T_CK_Pdf_ImageLocation (                        
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
	                    [IsDel] [bit] NOT NULL DEFAULT ((0)),
	                    [CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	                    [FC] [varchar](100) NOT NULL,
	                    [ZRCode] [varchar](10) NOT NULL,
                        [IsOpen] [bit] NOT NULL DEFAULT ((0)),
	                    [Info] [varchar](1000) NULL)"});
        }
    }
}
