/*
 * Creates T_CK_SampleInOrderDetail when no user table of that name exists, with one row per sample
 * line. Each row holds ZrCode, SampleID and SampleGuid, the sample's species, specification and
 * strength grade, the order amount and unit, the prices, a remark and FC. IsDel and CreateDateTime
 * default to 0 and getdate().
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V2018052305 :UpBase,IUp
    {
        public System.Tuple<Classify, List<string>> GetScript()
        {
            #region 添加SampleInOrderDetail表   
            // InOrdeFKID is a varchar(60) like InOrderID in T_CK_SampleInOrder, but no foreign key
            // is declared, so the link is kept only by the stored data. Price and DiscountPrice
            // are decimal(9,3), with a maximum of 999999.999, while OrderSum is nvarchar text
            // rather than a number.
            List<string> scripts = new List<string>()
            { 
                #region 添加SampleInOrderDetail表                  
@"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_SampleInOrderDetail]') and OBJECTPROPERTY(id, 'IsUserTable') = 1)
                    CREATE TABLE [T_CK_SampleInOrderDetail] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [IsDel] [bit]  NULL DEFAULT (0),
                    [InOrdeFKID] [varchar]  (60) NULL,
                    [ZrCode] [nvarchar]  (50) NULL,
                    [ZrCodeName] [varchar]  (100) NULL,
                    [SampleID] [varchar]  (60) NULL,
                    [SampleSpecies] [varchar]  (100) NULL,
                    [SpecificationModel] [varchar]  (100) NULL,
                    [StrengthGrade] [varchar]  (100) NULL,
                    [OrderSum] [nvarchar]  (50) NULL,
                    [OrderCompany] [nvarchar]  (50) NULL,
                    [Price] [decimal]  (9,3) NULL,
                    [DiscountPrice] [decimal]  (9,3) NULL,
                    [Remark] [varchar]  (300) NULL,
                    [CreateDateTime] [datetime]  NULL DEFAULT (getdate()),
                    [FC] [varchar]  (100) NULL,
                    [SampleGuid] [char]  (36) NULL);" 
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, scripts);
            #endregion
        }
    } 
}
