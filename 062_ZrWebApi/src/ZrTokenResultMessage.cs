/*
 * Token reply whose Result parses Data into a ZrToken only when Code is 200, and returns null
 * otherwise. It parses again on every read, so callers should keep the value once they have read
 * it.
 */
using System.Net.Http;

using System.Web.Script.Serialization;

using BRARITOR.DB;

namespace ZrWebApi {
    public class ZrTokenResultMessage : ZrResponseInfo {
        public ZrToken Result {
            get {
                if (Code == 200) {
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    return js.Deserialize<ZrToken>(Data);
                }
                else
                    return null;

            }
        }
    }
}
