/*
 * Builds drop-down items for all departments, with the department name as text and the code as
 * value. The rows are materialized inside the using block, so they are read before the DAO is
 * disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

namespace ShareController.Controller
{
    public class DepartNameController
    {
        /// <summary>
        /// 取得所有部會資料
        /// </summary>
        /// <param name="isRequired">false加上空白選項資料</param>
        /// <returns></returns>
        public List<ListItem> GetAllList(bool isRequired = false)
        {
            List<DBModel.codDepartName> lst = null;
            using (ShareTable.DAO.codDepartNameDAO dao = new ShareTable.DAO.codDepartNameDAO())
            {
                lst = dao.getList().ToList();
            }
            List<ListItem> ret = new List<ListItem>();
            // When the list is not required, a dotted placeholder with an empty value comes first.
            if (!isRequired) ret.Add(new ListItem(".................................", ""));
            foreach (var d in lst)
            {
                ret.Add(new ListItem(d.dptName, d.dptCode));
            }
            return ret;
        }
    }
}
