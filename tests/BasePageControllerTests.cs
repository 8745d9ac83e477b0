/*
 * Runs BasePageController through a full page request for menu M1 to check that only a user with a
 * sysMenuBase row is let in. The test seeds a row for user 1, then opens the page with no user,
 * with user 1 and with user 2. For each request it checks whether the permission alert appears in
 * the output and which mode the page kept.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using ShareController.BaseController;
using Xunit;

namespace ShareController.Tests
{
    public class BasePageControllerTests
    {
        private const string alert = "<script>alert(\"您沒有權限進入此單元。\");</script>";

        /// <summary>
        /// Runs a page's life cycle for MenuID M1 with the given session UserNo; returns what it wrote.
        /// </summary>
        private static string Open(object userNo, out string mod)
        {
            // Hosted at "/" in the test's folder, so the web.config there gives the connection string.
            foreach (string key in new[] { ".appDomain", ".appPath", ".hostingInstallDir" })
                AppDomain.CurrentDomain.SetData(key, AppDomain.CurrentDomain.BaseDirectory);
            // These keys make the runtime treat the test domain as an application hosted at "/",
            // so it can build an HttpContext from a worker request.
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".hostingVirtualPath", "/");
            StringWriter writer = new StringWriter();
            HttpContext context = new HttpContext(new SimpleWorkerRequest("Default.aspx", "MenuID=M1", writer));
            // The session is attached by hand because no session module runs here, and the page
            // reads UserNo from it.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            context.Session["UserNo"] = userNo;
            // This must be set before the request, because JavaScriptExt.Alert writes through
            // HttpContext.Current.
            HttpContext.Current = context;
            BasePageController page = new BasePageController();
            page.ProcessRequest(context);
            // Flushing pushes the buffered output into the StringWriter, so the alert can be found
            // in it.
            context.Response.Flush();
            mod = page.Mod;
            return writer.ToString();
        }

        [Fact]
        public void PageLetsInOnlyUsersWithModeOnMenu()
        {
            Db.Execute("delete from sysMenuBase where smbMenuID = @menu", new { menu = "M1" });
            Db.Execute("insert into sysMenuBase values (@menu, @user, @mode)", new { menu = "M1", user = (short)1, mode = "A" });
            string mod;

            // A null UserNo is refused without a mode being set, and user 2, who has no row, is
            // refused as well.
            Assert.Contains(alert, Open(null, out mod));
            Assert.True(string.IsNullOrEmpty(mod));
            Assert.DoesNotContain(alert, Open((short)1, out mod));
            Assert.Equal("A", mod);
            Assert.Contains(alert, Open((short)2, out mod));
        }
    }
}
