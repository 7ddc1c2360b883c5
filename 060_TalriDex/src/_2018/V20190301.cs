/*
 * Prepares discount and department cost-splitting data. It adds five columns across four existing
 * tables through getSql_AddColumn, creates T_CHR_DryProject_Dept_SplitRatio and
 * T_ProjectZrCodeDiscout, and defines dbo.getDiscount. All of it comes back as one Classify.Code
 * list, with the column additions placed before the creates.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20190301 : UpBase, IUp
    {
        /// <summary>
        /// Only the two bit columns on T_CK_CheckCommonInfo pass the extra true and "0" arguments
        /// to getSql_AddColumn; the three decimal(18,2) columns pass just table, name and type.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // getDiscount turns an empty or NULL argument into '100', casts the value to
            // decimal(18,2), and turns a result of 0 into 100. So NULL gives 100.00, '0' gives
            // 100.00, and '85.5' gives 85.50, while text that is not a number makes the cast raise
            // an error. In both new tables IsDel, FC, CreateUser and CreateDateTime are NOT NULL
            // with no default, so inserts must set them. Neither CREATE TABLE nor CREATE FUNCTION
            // checks for an existing object, so each succeeds only once per database.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_CheckCommonInfo","IsDiscount","bit",true,"0"),//是否做折扣
                getSql_AddColumn("T_CK_CheckCommonInfo","DiscountType","bit",true,"0"),//折扣类型
                getSql_AddColumn("T_CHR_SettleOrder_DepartmentCostSplitDetails","Cost","decimal(18,2)"),//委托分摊表添加金额
                getSql_AddColumn("T_CHR_SettleOrder_DepartmentDiscountDetails","Discount","decimal(18,2)"),//折扣明细表添加折扣
                getSql_AddColumn("T_CHR_SettleOrders","Discount","decimal(18,2)"),//委托单表添加折扣
                @"CREATE TABLE [dbo].[T_CHR_DryProject_Dept_SplitRatio](
	                    [RowID] [varchar](60) NOT NULL,
	                    [ProjectGuid] [varchar](60) NOT NULL,
	                    [ProjectName] [nvarchar](200) NOT NULL,
	                    [DeptCode] [varchar](128) NOT NULL,
	                    [DeptName] [nvarchar](200) NOT NULL,
	                    [SplitRatio] [decimal](18, 2) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_DRYPROJECT_DEPT_SPLIT] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]",//部门分摊表
                @"CREATE TABLE [dbo].[T_ProjectZrCodeDiscout](
	                    [RowID] [varchar](20) NOT NULL,
	                    [ProjectName] [nvarchar](200) NOT NULL,
	                    [ProjectGuid] [varchar](36) NOT NULL,
	                    [ZrCode] [varchar](20) NOT NULL,
	                    [Name] [nvarchar](100) NOT NULL,
	                    [Discount] [decimal](18, 2) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL
                    ) ON [PRIMARY]",//折扣表
  @"CREATE FUNCTION [dbo].[getDiscount](@discount VARCHAR(20))
                        RETURNS DECIMAL(18, 2)
                        AS
                        BEGIN
	                        SET @discount = CASE Isnull(@discount, '')
					                          WHEN '' THEN '100'
					                          ELSE @discount
					                        END;

	                        DECLARE @discountNum DECIMAL(18, 2);

	                        SET @discountNum = Cast(Isnull(@discount, '0') AS DECIMAL(18, 2))
	                        SET @discountNum = CASE @discountNum
						                         WHEN 0 THEN 100
						                         ELSE @discountNum
					                           END;
                   
	                        return @discountNum;

                        End",//函数 用于往CheckCommonInfo插入时做判断
            });
        }

    }
}
