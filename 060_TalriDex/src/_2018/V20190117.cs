/*
 * Extends the payment-order data in three ways. It adds eight columns to T_CHR_PayOrder, replaces
 * T_CHR_PayOrderDetails with a new T_CHR_PayOrderDetail table, and attaches MS_Description
 * extended properties to that table and to thirteen of its columns. GetScript returns all of this
 * as one Classify.Code list of separate SQL strings. The column additions go through the inherited
 * getSql_AddColumn helper, while the table and description scripts are written out in full. The
 * description scripts look up T_CHR_PayOrderDetail by object_id, so they depend on the create
 * statement earlier in the list having run; with no table, the add call fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalriDex._2018
{
    /// <summary>
    /// GetScript is public here rather than an explicit interface implementation as in the Items
    /// classes, so it can be called on a V20190117 reference as well as through IUp.
    /// </summary>
    class V20190117 : UpBase, IUp
    {
        /// <summary>
        /// Each description script follows the same pattern. It searches sys.extended_properties
        /// for an entry whose major_id is the table and whose minor_id is either 0, meaning the
        /// table itself, or the column_id that sys.columns gives for the named column. If such an
        /// entry exists, sp_dropextendedproperty removes it, and sp_addextendedproperty then writes
        /// the new MS_Description. Dropping first is what lets the script run again, because adding
        /// a property that already exists raises an error. The level-0 owner is 'user' with the
        /// name returned by user_name().
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // @CurrentUser is declared inside the BEGIN block but read after END. T-SQL scopes a
            // local variable to the whole batch from its DECLARE onward, even when the IF branch
            // holding it is skipped, so the later SELECT still finds it. No column in
            // T_CHR_PayOrderDetail has a default, so an insert must supply RowID, PayOrderId,
            // TrustNo, CreateDateTime, FC and CreateUser. RowID is a varchar(20) primary key, so a
            // duplicate RowID is rejected. Quantity, Price and Amt keep two decimal places.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
            
                getSql_AddColumn("T_CHR_PayOrder","PaymentTypes","varchar(36)"),
                getSql_AddColumn("T_CHR_PayOrder","ProjectName","nvarchar(200)"),
                getSql_AddColumn("T_CHR_PayOrder","ContractID","varchar(128)"),
                getSql_AddColumn("T_CHR_PayOrder","ActualPayAount","decimal(18,4)"),
                getSql_AddColumn("T_CHR_PayOrder","Calculation","nvarchar(200)"),
                getSql_AddColumn("T_CHR_PayOrder","PaymentNote","nvarchar(500)"),
                getSql_AddColumn("T_CHR_PayOrder","SettleOrderId","varchar(30)"),
                getSql_AddColumn("T_CHR_PayOrder","SettleOrderCode","nvarchar(120)"),
            // The older T_CHR_PayOrderDetails (V20181130) is dropped; the new detail table is
            // created only when missing, so a second run keeps its rows.
            @"if exists (select 1 from  sysobjects
                       where  id = object_id('T_CHR_PayOrderDetails')
                        and   type = 'U')
                           drop table T_CHR_PayOrderDetails",
                   @"if (OBJECT_ID('T_CHR_PayOrderDetail') is  null)
                        create table T_CHR_PayOrderDetail (
                           RowID                Varchar(20)          not null,
                           PayOrderId           Varchar(20)          not null,
                           TrustNo              nvarchar(128)        not null,
                           CooperateProject     nvarchar(128)        null,
                           Specification        nvarchar(128)        null,
                           Unit                 nvarchar(30)         null,
                           Quantity             decimal(18,2)        null,
                           PriceType            nvarchar(30)         null,
                           Price                decimal(18,2)        null,
                           Amt                  decimal(18,2)        null,
                           Remarks              nvarchar(128)        null,
                           CreateDateTime       datetime             not null,
                           FC                   varchar(128)         not null,
                           CreateUser           varchar(30)          not null,
                           constraint PK_T_CHR_PAYORDERDETAIL primary key (RowID)
                        )",
            @"if exists (select 1 from  sys.extended_properties
                         where major_id = object_id('T_CHR_PayOrderDetail') and minor_id = 0)
                        begin 
                           declare @CurrentUser sysname 
                        select @CurrentUser = user_name() 
                        execute sp_dropextendedproperty 'MS_Description',  
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail' 
 
                        end 


                        select @CurrentUser = user_name() 
                        execute sp_addextendedproperty 'MS_Description',  
                           '支付单明细', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'RowID')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'RowID'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '主键',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'RowID'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'PayOrderId')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'PayOrderId'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '支付单ID',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'PayOrderId'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'TrustNo')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'TrustNo'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '委托编号',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'TrustNo'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'CooperateProject')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'CooperateProject'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '协作项目',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'CooperateProject'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'Specification')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Specification'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '规格、类别',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Specification'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'Unit')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Unit'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '计价单位',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Unit'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'Quantity')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Quantity'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '数量',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Quantity'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'PriceType')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'PriceType'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '单价类型',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'PriceType'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'Price')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Price'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '单价',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Price'
                        ",
            @" if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'Amt')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Amt'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '金额',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Amt'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'Remarks')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Remarks'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '备注',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'Remarks'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'CreateDateTime')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'CreateDateTime'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '创建时间',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'CreateDateTime'
                        ",
            @"if exists(select 1 from sys.extended_properties p where
                              p.major_id = object_id('T_CHR_PayOrderDetail')
                          and p.minor_id = (select c.column_id from sys.columns c where c.object_id = p.major_id and c.name = 'FC')
                        )
                        begin
                           declare @CurrentUser sysname
                        select @CurrentUser = user_name()
                        execute sp_dropextendedproperty 'MS_Description', 
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'FC'

                        end


                        select @CurrentUser = user_name()
                        execute sp_addextendedproperty 'MS_Description', 
                           '集团编码',
                           'user', @CurrentUser, 'table', 'T_CHR_PayOrderDetail', 'column', 'FC'"

            });
        }
    }
}
