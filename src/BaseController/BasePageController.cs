/*
 * Runs a menu permission check on every page load unless a subclass turns `_JudgeLogin` off. It
 * reads the `MenuID` query value and the current user number and asks the menu DAO for a mode. If
 * there is no user, or no mode comes back, it shows an alert and ends the response.
 */
using Core.BaseForm;
using MyLibrary;
using ShareFunc;
using System;

namespace ShareController.BaseController
{
    /// <summary>
    /// 增加驗證條款
    /// </summary>
    public class BasePageController : basePage
    {
        /// <summary>
        /// 是否進行登入檢查 (因登入前檢查在 web.config 中已設定不需要檢查，故在登入頁中須改為false)
        /// </summary>
        protected bool _JudgeLogin = true;
        protected override void ProcPageLoad()
        {
            if (!_JudgeLogin) return;
            string MenuID = Request.QueryString["MenuID"];
            Object tmpObject = UserNo;
            if (tmpObject == null)
            {
                JavaScriptExt.Alert("您沒有權限進入此單元。");
                Response.End();
            }
            // The conversion is given 0 as its default, and the result is the user number passed
            // to `checkMenu`.
            short tmpUserNo = DBConvert.ToShort(tmpObject, 0);
            using (ShareTable.DAO.sysMenuBaseDAO mdao = new ShareTable.DAO.sysMenuBaseDAO())
            {
                this.Mod = mdao.checkMenu(MenuID, tmpUserNo);
            }
            if (string.IsNullOrWhiteSpace(this.Mod))
            {
                JavaScriptExt.Alert("您沒有權限進入此單元。");
                Response.End();
            }
        }
    }
}
