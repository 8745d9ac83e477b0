// Stand-in for the maker's general library MyLibrary, which is not part of this program:
// only the member that this code calls, written from its callers.
using System.Web;

namespace MyLibrary
{
    public static class JavaScriptExt
    {
        /// <summary>
        /// 於目前回應寫出顯示訊息的 alert
        /// </summary>
        public static void Alert(string message)
        {
            HttpContext.Current.Response.Write("<script>alert(" + HttpUtility.JavaScriptStringEncode(message, true) + ");</script>");
        }
    }
}
