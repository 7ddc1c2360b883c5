/*
 * Base for the step handlers: IsOpen stores the flowing record in FlowingInfo for later SQL
 * building and reports whether task assignment is on. SqlPara sends a null value as an empty
 * string.
 */
using System;
using System.Data.SqlClient;
using ObbeVik.OBVIVAN.Declare;
using ObbeVik.OBVIVAN.Declare.Model;

namespace ObbeVik.OBVIVAN.Service
{
    public class BaseService
    {
        protected SampleFlowing FlowingInfo;

        public virtual bool IsOpen(SampleFlowing flowing)
        {
            FlowingInfo = flowing;
            return flowing.IsUsingAssignTask;
        }
        public static string MachineInfo = $"{(Environment.Is64BitOperatingSystem ? 64 : 32)};{Environment.OSVersion.Version.Major}.{Environment.OSVersion.Version.Minor};{Environment.MachineName}";

        protected static SqlParameter SqlPara(string name, object value)
        {
            return new SqlParameter(name, value ?? string.Empty);
        }
    }
}
