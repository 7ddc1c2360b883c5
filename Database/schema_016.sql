-- 016_CHKCurrency: the general check class's sample data by sample ID, which
-- ZrCHKCommonFrom.BllCheckClassData.GetSampleData runs for a class whose table is
-- T_CK_CheckCurrencyCommonInfo (EXEC p_bratalin_getCommonCKBasicData 'SampleID','FC'). No step
-- creates it (V20200518/V2020051802 make only the by-trust form, p_..ByTrustIDV2); this one joins
-- the same three tables for one sample.
CREATE PROCEDURE [dbo].[p_bratalin_getCommonCKBasicData]
@sampleID varchar(100),
@FC varchar(50)
AS
BEGIN
	SELECT a.*,b.*,c.* FROM T_CK_CheckCurrencyCommonInfo a,T_CK_CheckCommonInfo b,T_CK_CheckFlowInfo c
	WHERE a.SampleID = b.SampleID AND a.FC=b.FC AND a.SampleID=c.SampleID AND a.FC=c.FC
	AND a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0
	AND a.FC=@FC AND a.SampleID=@sampleID
END
GO
