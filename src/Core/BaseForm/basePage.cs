using System;

namespace Core.BaseForm
{
    /// <summary>
    /// 頁面基底：載入時先執行 ProcPageLoad，再執行頁面本身的 Load
    /// </summary>
    public class basePage : System.Web.UI.Page
    {
        /// <summary>
        /// 登入者的使用者編號，未登入為 null
        /// </summary>
        public object UserNo
        {
            get { return Session["UserNo"]; }
        }

        /// <summary>
        /// 權限模式，由 ProcPageLoad 設定
        /// </summary>
        public string Mod { get; set; }

        protected virtual void ProcPageLoad() { }

        protected override void OnLoad(EventArgs e)
        {
            ProcPageLoad();
            base.OnLoad(e);
        }
    }
}
