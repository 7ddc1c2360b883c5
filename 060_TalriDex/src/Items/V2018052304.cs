/*
 * Creates the T_CK_SampleInOrder header table, guarded so it is built only when no user table of
 * that name exists. Each row records an order id, a storage name and type, the order and creation
 * times, and the user code and name for the creator, the receiver and the storage keeper. It also
 * holds the total prices, a remark and FC, with IsDel and CreateDateTime defaulting to 0 and
 * getdate().
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V2018052304 : UpBase, IUp
    {
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            #region 添加SampleInOrder表   
            // SampleidItems, CheckItems and ZrCodeItems are each plain varchar(800) text columns
            // with no foreign keys. TotalPrice and DiscountTotalPrice are decimal(9,3), meaning
            // three decimals and six integer digits, so 999999.999 is the largest value that fits.
            List<string> scripts = new List<string>()
            { 
                #region 添加SampleInOrder表                  
@"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_SampleInOrder]') and OBJECTPROPERTY(id, 'IsUserTable') = 1)
                    CREATE TABLE [T_CK_SampleInOrder] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [IsDel] [bit]  NULL DEFAULT (0),
                    [InOrderID] [varchar]  (60) NULL,
                    [InStorageName] [varchar]  (60) NULL,
                    [InType] [varchar]  (60) NULL,
                    [InOrderTime] [datetime]  NULL,
                    [SampleidItems] [varchar]  (800) NULL,
                    [CheckItems] [varchar]  (800) NULL,
                    [ZrCodeItems] [varchar]  (800) NULL,
                    [CreateUserCode] [varchar]  (50) NULL,
                    [CreateUserName] [varchar]  (50) NULL,
                    [ReceiveUserCode] [varchar]  (50) NULL,
                    [ReceiveUserName] [varchar]  (50) NULL,
                    [StorageUserCode] [varchar]  (50) NULL,
                    [StorageUserName] [varchar]  (50) NULL,
                    [CreateOrderTime] [datetime]  NULL,
                    [CreateDateTime] [datetime]  NULL DEFAULT (getdate()),
                    [TotalPrice] [decimal]  (9,3) NULL,
                    [DiscountTotalPrice] [decimal]  (9,3) NULL,
                    [Remark] [varchar]  (300) NULL,
                    [FC] [varchar]  (100) NULL);" 
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, scripts);
            #endregion
        }
    }
}
