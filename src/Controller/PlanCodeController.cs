/*
 * Turns plan codes into drop-down items and tests whether a plan code falls in the inspection
 * branch. `GetListBycodCodeVer` loads one year's rows through the plan-code DAO and can add a
 * placeholder. It indents each name by its level, can insert an "all plans" item for each year,
 * and can mark upper-level rows as group headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ShareController.Controller
{
    public class PlanCodeController
    {
        /// <summary>
        /// 依codCodeVer取得列表
        /// </summary>
        /// <param name="codCodeVer">年度</param>
        /// <param name="isRequired">true表空白，false含"....."</param>
        /// <param name="isGroup">群組</param>
        /// <param name="isInsertYear">插入年度選項</param>
        /// <param name="isAll">是否含歷年</param>
        /// <returns></returns>
        public List<ShareWebCtrl.Models.GroupedListItem> GetListBycodCodeVer(short codCodeVer, bool isRequired = false, bool isGroup = false, int groupLevel = 3, bool isInsertYear = false, bool isAll = true)
        {
            //取得計畫代號檔資料集合

            List<ShareTable.DAO.codPlanCodeDAO.codPlanCodeView> lstRet = null;
            using (ShareTable.DAO.codPlanCodeDAO dao = new ShareTable.DAO.codPlanCodeDAO())
            {
                // `isAll` is passed as the string "1" or "0". `ToList` runs inside the using block
                // so the rows are read before the DAO is disposed.
                lstRet = dao.getAllYearList(codCodeVer, (isAll ? "1" : "0")).ToList();
            }
            //合併資料到下拉清單格式
            List<ShareWebCtrl.Models.GroupedListItem> retL = new List<ShareWebCtrl.Models.GroupedListItem>();
            if (!isRequired) retL.Add(new ShareWebCtrl.Models.GroupedListItem("..........................................................", ""));

            //跳格型態
            Func<short, string> funcTag = (count) =>
            {
                string retS = "";
                // Adds count minus one full-width spaces, so level 1 gets none and level 3 gets
                // two.
                for (int i = 1; i < count; i++) retS += "　";
                return retS;
            };

            short tmpCodCodeVer = 0;
            foreach (var d in lstRet)
            {
                if (isInsertYear)
                {
                    // A year item is added before the first row and each time the year differs
                    // from the previous row's year. It is inserted only between adjacent rows, so
                    // rows from the same year that are split apart get a second year item.
                    if (tmpCodCodeVer == 0 || tmpCodCodeVer != d.codCodeVer)
                    {
                        tmpCodCodeVer = d.codCodeVer;
                        ShareWebCtrl.Models.GroupedListItem liYear = new ShareWebCtrl.Models.GroupedListItem();
                        // The value is the year plus an underscore, for example "105_".
                        liYear.Value = string.Format("{0}_", tmpCodCodeVer);
                        liYear.Text = string.Format("（{0}年度） 全部計畫", tmpCodCodeVer);
                        retL.Add(liYear);
                    }
                }
                ShareWebCtrl.Models.GroupedListItem li = new ShareWebCtrl.Models.GroupedListItem();
                li.Value = d.plnPlanCode;
                li.Text = funcTag(d.plnLevel) + d.plnPlanName;
                if (isGroup)
                {
                    if (d.plnLevelEnd != 99 && d.plnLevelEnd < groupLevel) li.Group = li.Text;
                }
                retL.Add(li);
            }
            return retL;
        }

        /// <summary>
        /// 判斷某計畫代號是否為毒檢分支
        /// </summary>
        /// <param name="codCodeVer">年度</param>
        /// <param name="code">計畫代號</param>
        /// <returns></returns>
        public bool CanInspect(short codCodeVer, string code)
        {
            // From year 105 on, codes starting with 722 or 723 qualify; before 105, codes starting
            // with 721 also qualify.
            if (codCodeVer >= 105 && (code.StartsWith("722") || code.StartsWith("723"))) return true;
            if (codCodeVer < 105 && (code.StartsWith("721") || code.StartsWith("722") || code.StartsWith("723"))) return true;
            return false;
        }
    }
}
