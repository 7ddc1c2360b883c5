/*
 * Returns twenty-one Classify.Code entries, all from getSql_AddColumn on T_CHK_SoilTestHD and all
 * typed nvarchar(30), so every new column holds text.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V20181018 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Four numbered families appear: 取样深度 1–3, 盒号 1–12, 干密度平均值 1–3 and 压实度平均值 1–3, giving
            // 3 + 12 + 3 + 3 = 21. Each column name carries its index, so a fourth 取样深度 or a
            // thirteenth 盒号 needs its own call with the next number. Any code that reads these
            // columns must use exactly these numbered names.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {//T_CHK_SoilTestHD 环刀法试验记录
                 getSql_AddColumn("T_CHK_SoilTestHD","取样深度1","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","取样深度2","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","取样深度3","nvarchar(30)"),

                 getSql_AddColumn("T_CHK_SoilTestHD","盒号1","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号2","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号3","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号4","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号5","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号6","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号7","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号8","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号9","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号10","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号11","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","盒号12","nvarchar(30)"),

                 getSql_AddColumn("T_CHK_SoilTestHD","干密度平均值1","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","干密度平均值2","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","干密度平均值3","nvarchar(30)"),

                 getSql_AddColumn("T_CHK_SoilTestHD","压实度平均值1","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","压实度平均值2","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SoilTestHD","压实度平均值3","nvarchar(30)"),

            });
        }
    }
}
