using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ShareController.Controller
{
    public class OutlayCodeController
    {
        /// <summary>
        /// 依codCodeVer取得列表
        /// </summary>
        /// <param name="codCodeVer">年度</param>
        /// <param name="isRequired">true表空白，false含"....."</param>
        /// <param name="isGroup">群組</param>
        /// <returns></returns>
        public List<ShareWebCtrl.Models.GroupedListItem> GetListBycodCodeVer(short codCodeVer, bool isRequired = false, bool isGroup = false, int groupLevel = 3)
        {
            //取得代號檔資料集合

            List<DBModel.codOutlayCode> lstRet = null;
            using (ShareTable.DAO.codOutlayCodeDAO dao = new ShareTable.DAO.codOutlayCodeDAO())
            {
                lstRet = dao.GetListBycodCodeVer(codCodeVer);
            }
            //合併資料到下拉清單格式
            return this.combiListItems(lstRet, isRequired, isGroup, groupLevel);

        }
        /// <summary>
        /// 依codCodeVer,oulOutlayCode取得列表
        /// </summary>
        /// <param name="codCodeVer">年度</param>
        /// <param name="oulOutlayCode">查詢條件</param>
        /// <returns></returns>
        public List<ShareWebCtrl.Models.GroupedListItem> GetListByOutlayCode(short codCodeVer, string oulOutlayCode, bool isRequired = false, bool isGroup = false, int groupLevel = 3)
        {
            //取得代號檔資料集合

            List<DBModel.codOutlayCode> lstRet = null;
            using (ShareTable.DAO.codOutlayCodeDAO dao = new ShareTable.DAO.codOutlayCodeDAO())
            {
                lstRet = dao.GetListByOutlayCode(codCodeVer, oulOutlayCode);
            }
            //合併資料到下拉清單格式
            return this.combiListItems(lstRet, isRequired, isGroup, groupLevel);

        }

        /// <summary>
        /// 合併清單
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="isRequired"></param>
        /// <param name="isGroup"></param>
        /// <returns></returns>
        public List<ShareWebCtrl.Models.GroupedListItem> combiListItems(List<DBModel.codOutlayCode> lst, bool isRequired = false, bool isGroup = false, int groupLevel = 3)
        {
            List<ShareWebCtrl.Models.GroupedListItem> lstRet = new List<ShareWebCtrl.Models.GroupedListItem>();
            // The placeholder is added before any data row, so it always stays first.
            if (!isRequired) lstRet.Add(new ShareWebCtrl.Models.GroupedListItem(".................................", ""));

            //跳格型態
            Func<short, string> funcTag = (count) =>
            {
                string ssRet = "";
                for (int i = 1; i < count; i++) ssRet += "　";
                return ssRet;
            };

            // A null list throws here; an empty one returns only the placeholder, if any.
            foreach (var d in lst)
            {
                ShareWebCtrl.Models.GroupedListItem li = new ShareWebCtrl.Models.GroupedListItem();
                li.Value = d.oulOutlayCode;
                // oulLevel must have a value; a null level throws on .Value.
                li.Text = funcTag(d.oulLevel.Value) + "[" + d.oulOutlayCode + "] " + d.oulOutlayName;
                if (isGroup)
                {
                    // Level end 99 is excluded from grouping; a null level end makes the
                    // comparison false, so the item is never a group.
                    // A group header reuses the indented display text, so items below groupLevel
                    // become headers, e.g. with groupLevel 3, level ends 1 and 2 group.
                    if (d.oulLevelEnd != 99 && d.oulLevelEnd < groupLevel) li.Group = li.Text;
                }
                lstRet.Add(li);
            }
            return lstRet;
        }
    }
}
