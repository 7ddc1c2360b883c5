-- 074_ZrTask: the operations platform that the background task posts the registration code and
-- the program's version to is the stand-in on loopback, as Settings.ini points the database there.
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES (N'中润运维平台地址', 'http://127.0.0.1:5080', N'中润运维平台地址', 1, 'ZR001ZR')
GO
