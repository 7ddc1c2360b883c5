/*
 * Returns one Classify.Code step of seven CREATE TABLE statements for report, sample and
 * sample-property data. Each statement first checks object_id with type 'U', so a table that
 * already exists is left as it is, even if it lacks a column defined here. New columns on existing
 * tables need their own add-column entry, as V2022051103 does for trialDaysReport and UseWhere2.
 * Every table gets an int IDENTITY RowID as its primary key. The five FJ tables also have
 * CreateDateTime defaulting to getdate() and Status defaulting to 0.
 */
using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2022
{
    /// <summary>
    /// 福建建管平台2022.5.11
    /// </summary>
    class V2022051102 : UpBase, IUp
    {
        /// <summary>
        /// T_IFC_FJReportData is the widest table. Besides its report, project, organisation,
        /// delegate, node and result fields, it holds UploadDateTime, Status, LastMessage,
        /// ProcessCount, LastModifyDateTime, LastModifyMachine and local PDF and EDC paths. Its NOT
        /// NULL columns without a default must be given on every insert, or the insert fails. These
        /// include reportId, reportDate, projectSeatCode, projectSeatName, compactType, delegateId,
        /// checkUnitName, delegateDate, nodeCode, nodeName, twoCode, resultCode and resultName.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The four T_IFC_FJSample tables all repeat sampleId, Status and DataId.
            // T_IFC_SamplePropertyData repeats ZrCode, CheckClassName, UseFieldText, UseFieldUnit,
            // UseDays and FC from T_IFC_SamplePropertyConfig. ConfigId is NOT NULL with no default
            // in the config table but nullable in the data table. The $ prefixes contain no holes,
            // so the text is literal, but any brace added to those pieces would be read as an
            // interpolation hole. The \r\n and \t only lay out the SQL text.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                "IF(object_id('T_IFC_FJReportData','U') IS NULL) CREATE TABLE T_IFC_FJReportData(\r\n" +
                $"\t[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"\t[reportId] [varchar](50) NOT NULL,\r\n" +
                $"\t[usedReportId] [varchar](50) NULL,\r\n" +
                $"\t[reportDate] [datetime] NOT NULL,\r\n" +
                $"\t[trialDays] [int] NULL,\r\n" +
                $"\t[trialSiteName] [varchar](200) NULL,\r\n" +
                $"\t[projectId] [varchar](100) NULL,\r\n" +
                $"\t[projectName] [varchar](300) NULL,\r\n" +
                $"\t[projectCode] [varchar](30) NULL,\r\n" +
                $"\t[projectSeatCode] [varchar](20) NOT NULL,\r\n" +
                $"\t[projectSeatName] [varchar](50) NOT NULL,\r\n" +
                $"\t[qualityOrgCode] [varchar](50) NULL,\r\n" +
                $"\t[qualityOrgName] [varchar](200) NULL,\r\n" +
                $"\t[securityOrgCode] [varchar](50) NULL,\r\n" +
                $"\t[securityOrgName] [varchar](200) NULL,\r\n" +
                $"\t[compactType] [varchar](100) NOT NULL,\r\n" +
                $"\t[delegateId] [varchar](50) NOT NULL,\r\n" +
                $"\t[checkUnitName] [varchar](200) NOT NULL,\r\n" +
                $"\t[checkUnitCode] [varchar](50) NULL,\r\n" +
                $"\t[delegateDate] [datetime] NOT NULL,\r\n" +
                $"\t[nodeCode] [varchar](10) NOT NULL,\r\n" +
                $"\t[nodeName] [varchar](50) NOT NULL,\r\n" +
                $"\t[twoCode] [varchar](200) NOT NULL,\r\n" +
                $"\t[imageAddr] [varchar](500) NULL,\r\n" +
                $"\t[resultCode] [varchar](50) NOT NULL,\r\n" +
                $"\t[resultName] [varchar](100) NOT NULL,\r\n" +
                $"\t[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),\r\n" +
                $"\t[UploadDateTime] [datetime] NULL,\r\n" +
                $"\t[Status] [int] NOT NULL DEFAULT ((0)) ,\r\n" +
                $"\t[LastModifyDateTime] [datetime] NULL,\r\n" +
                $"\t[LastMessage] [nvarchar](500) NULL,\r\n" +
                $"\t[ProcessCount] [int] NOT NULL DEFAULT ((0)),\r\n" +
                $"\t[DataId] [bigint] NULL,\r\n" +
                $"\t[IsDel] [bit] NULL DEFAULT ((0)),\r\n" +
                $"\t[LastModifyMachine] [nvarchar](50) NULL,\r\n" +
                $"\t[LocalPdfPath] [varchar](255) NULL,\r\n" +
                $"\t[LocalEdcPath] [varchar](255) NULL,\r\n" +
                $"\t[FC] [varchar](50) NULL,\r\n" +
                $"\t[SC] [char](10) NULL) "
                ,
                "IF(object_id('T_IFC_FJSampleData','U') IS NULL) CREATE TABLE T_IFC_FJSampleData(\r\n" +
                $"\t[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"\t[sampleId] [varchar](50) NOT NULL,\r\n" +
                $"\t[receiveDate] [datetime] NOT NULL,\r\n" +
                $"\t[resultCode] [varchar](50) NOT NULL,\r\n" +
                $"\t[resultName] [varchar](100) NOT NULL,\r\n" +
                $"\t[CreateDateTime] [datetime] NOT NULL  DEFAULT (getdate()),\r\n" +
                $"\t[Status] [int] NOT NULL DEFAULT ((0)) ,\r\n" +
                $"\t[DataId] [bigint] NULL) "
                ,
                "IF(object_id('T_IFC_FJSampleDetailData','U') IS NULL) CREATE TABLE T_IFC_FJSampleDetailData(\r\n" +
                $"\t[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"\t[sampleId] [varchar](50) NOT NULL,\r\n" +
                $"\t[serialNo] [int] NULL,\r\n" +
                $"\t[attributeName] [varchar](200) NOT NULL,\r\n" +
                $"\t[attributeValue] [varchar](500) NOT NULL,\r\n" +
                $"\t[CreateDateTime] [datetime] NOT NULL  DEFAULT (getdate()),\r\n" +
                $"\t[Status] [int] NOT NULL DEFAULT ((0)),\r\n" +
                $"\t[DataId] [bigint] NULL) "
                ,
                "IF(object_id('T_IFC_FJSampleTrialData','U') IS NULL) CREATE TABLE T_IFC_FJSampleTrialData(\r\n" +
                $"\t[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"\t[sampleId] [varchar](50) NOT NULL,\r\n" +
                $"\t[paramCode] [varchar](50) NOT NULL,\r\n" +
                $"\t[paramName] [varchar](50) NOT NULL,\r\n" +
                $"\t[trialResult] [varchar](50) NOT NULL,\r\n" +
                $"\t[trialDate] [datetime] NOT NULL,\r\n" +
                $"\t[subUnitName] [varchar](200) NULL,\r\n" +
                $"\t[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()) ,\r\n" +
                $"\t[Status] [int] NOT NULL  DEFAULT ((0)) ,\r\n" +
                $"\t[DataId] [bigint] NULL) "
                ,
                "IF(object_id('T_IFC_FJSampleUnqualifiedData','U') IS NULL) CREATE TABLE T_IFC_FJSampleUnqualifiedData(\r\n" +
                $"\t[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"\t[sampleId] [varchar](50) NOT NULL,\r\n" +
                $"\t[paramCode] [varchar](50) NOT NULL,\r\n" +
                $"\t[paramName] [varchar](50) NOT NULL,\r\n" +
                $"\t[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),\r\n" +
                $"\t[Status] [int] NOT NULL DEFAULT ((0)),\r\n" +
                $"\t[DataId] [bigint] NULL) "
                ,
                "IF(object_id('T_IFC_SamplePropertyConfig','U') IS NULL) CREATE TABLE T_IFC_SamplePropertyConfig(\r\n" +
                $"\t[RowID] [int] IDENTITY(1,1) NOT NULL  PRIMARY KEY,\r\n" +
                $"\t[ZrCode] [varchar](50) NULL,\r\n" +
                $"\t[CheckClassName] [varchar](100) NULL,\r\n" +
                $"\t[UseFieldName] [varchar](50) NULL,\r\n" +
                $"\t[UseFieldText] [varchar](50) NULL,\r\n" +
                $"\t[UseDefalutValue] [nvarchar](200) NULL,\r\n" +
                $"\t[UseFieldUnit] [varchar](50) NULL,\r\n" +
                $"\t[UseFieldType] [varchar](50) NULL,\r\n" +
                $"\t[UseTableName] [varchar](30) NULL,\r\n" +
                $"\t[UseWhere] [varchar](50) NULL,\r\n" +
                $"\t[UseDays] [varchar](30) NULL,\r\n" +
                $"\t[UseFieldResultName] [varchar](50) NULL,\r\n" +
                $"\t[FirstCode] [varchar](30) NULL,\r\n" +
                $"\t[SecondCode] [varchar](30) NULL,\r\n" +
                $"\t[ThirdCode] [varchar](30) NULL,\r\n" +
                $"\t[FourthCode] [varchar](30) NULL,\r\n" +
                $"\t[ShowOrder] [int] NULL,\r\n" +
                $"\t[CurveOrder] [int] NULL,\r\n" +
                $"\t[CurveMaxValue] [varchar](100) NULL,\r\n" +
                $"\t[ControlType] [int] NULL,\r\n" +
                $"\t[EnumValue] [varchar](200) NULL,\r\n" +
                $"\t[FC] [varchar](100) NULL,\r\n" +
                $"\t[IsDel] [bit] NOT NULL DEFAULT ((0)),\r\n" +
                $"\t[ConfigId] [bigint] NOT NULL\r\n" +
                $") "
                ,
                "IF(object_id('T_IFC_SamplePropertyData','U') IS NULL) CREATE TABLE T_IFC_SamplePropertyData(\r\n" +
                $"\t[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"\t[ZrCode] [varchar](50) NULL,\r\n" +
                $"\t[CheckClassName] [varchar](50) NULL,\r\n" +
                $"\t[SampleID] [varchar](50) NULL,\r\n" +
                $"\t[ReportID] [varchar](50) NULL,\r\n" +
                $"\t[UseFieldText] [varchar](50) NULL,\r\n" +
                $"\t[UseFieldValue] [varchar](50) NULL,\r\n" +
                $"\t[FieldResult] [varchar](20) NULL,\r\n" +
                $"\t[FieldQuota] [varchar](50) NULL,\r\n" +
                $"\t[UseFieldUnit] [varchar](20) NULL,\r\n" +
                $"\t[UseDays] [varchar](10) NULL,\r\n" +
                $"\t[FC] [varchar](100) NULL,\r\n" +
                $"\t[SC] [varchar](100) NULL,\r\n" +
                $"\t[IsDel] [bit] NOT NULL  DEFAULT ((0)),\r\n" +
                $"\t[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),\r\n" +
                $"\t[ConfigId] [bigint] NULL\r\n" +
                $") "
            });
        }
    }
}
