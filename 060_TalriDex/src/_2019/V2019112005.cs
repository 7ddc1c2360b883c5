/*
 * Returns a drop-if-exists followed by a CREATE PROCEDURE. The drop must come first, because
 * CREATE PROCEDURE fails when the name is already taken.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    /// <summary>
    /// Recreates p_bratalin_getTSRLockStatus2019, which hands out one numbering slot at a time.
    /// </summary>
    internal class V2019112005 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The procedure inserts its own row, then, under SERIALIZABLE and an exclusive table
            // lock, looks for the newest earlier row still at IsDone=0. If none is found, or the
            // newest is more than 20 seconds old, it returns the caller's RowID; otherwise it
            // returns 0 to mean wait. For example, a pending row from 10:00:00 yields 0 at
            // 10:00:15 and a RowID at 10:00:25. Any error rolls back and returns 0.
            List<string> list = new List<string>()
            {
                @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_bratalin_getTSRLockStatus2019'))
                        DROP PROCEDURE p_bratalin_getTSRLockStatus2019",
                @"--获取生成编号的操作 ID, 避免编号生成重复 
CREATE PROCEDURE [dbo].[p_bratalin_getTSRLockStatus2019]
@machineInfo varchar(50),
@userName varchar(50),
@fc varchar(50)
AS
BEGIN
	DECLARE @rowid int  -- 插入的行号
	DECLARE @yet datetime --最后的操作时间22222
	DECLARE @sec bigint --时间间隔
	DECLARE @nowtime datetime--现在时间
	BEGIN TRY

		SET TRAN ISOLATION LEVEL SERIALIZABLE
		BEGIN TRANSACTION tr
			SELECT @nowtime=GETDATE()
			INSERT INTO T_SYS_SerialLockStatus(CreateDateTime,MachineInfo,UserName,FC)VALUES(@nowtime,@machineInfo,LEFT(@userName,20),@fc) SELECT @rowid=@@IDENTITY;
			SELECT @yet=MAX(CreateDateTime) FROM T_SYS_SerialLockStatus WITH (TABLOCKX) WHERE IsDone IS NOT NULL AND IsDone=0 AND RowID<@rowid
			
			IF @yet IS NULL --没有未提交完成的标号操作
			BEGIN
				UPDATE T_SYS_SerialLockStatus SET IsDone=0 WHERE RowID=@rowid
				SELECT @rowid				
			END
			ELSE --0说明有未提交完成的标号操作
			BEGIN
				--计算上次操作的时间与本次间隔的秒数，如果大于10秒，则视为那个操作无效,如果小于10秒继续等待
				SET @sec=abs(datediff(s, @yet, @nowtime)) 
				IF @sec>20
				BEGIN
					UPDATE T_SYS_SerialLockStatus SET IsDone=0 WHERE RowID=@rowid
					SELECT @rowid
				END
				ELSE
				BEGIN
					SELECT 0 --不可操作，继续等待
				END
				
			END	
			COMMIT TRANSACTION tr
			
	END TRY
	BEGIN CATCH
		ROLLBACK TRANSACTION tr
		SELECT 0
	END CATCH 
END"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }

    }
}
