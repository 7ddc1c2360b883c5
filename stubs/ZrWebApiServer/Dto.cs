// Stand-in for the application's web service: the JSON/BSON shapes that BRARITOR.DB.WebApi
// (050_BRARITORDB/src/WebApi) and ZrWebApi (062_ZrWebApi) send and read.
using System;
using System.Collections.Generic;

namespace ZrWebApiServer
{
    /// <summary>
    /// The reply of every route: code, message and the data as text.
    /// </summary>
    public class ZrResponseInfo
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
    }

    /// <summary>
    /// A sign-in token: the client signs each request with it.
    /// </summary>
    public class ZrToken
    {
        public string AppID { get; set; }
        public Guid SignToken { get; set; }
        public DateTime ExpireTime { get; set; }
    }

    /// <summary>
    /// Body of ExecuteProcedure (the fields of the client's ZrRequestInfoProcedure that matter).
    /// </summary>
    public class ZrRequestInfoProcedure
    {
        public string Name { get; set; }
        public List<string> ListInput { get; set; }
    }
}
