/*
 * Looks up the mode a user holds on one menu; if no row matches, the result is null, and if
 * several match, only the first is used.
 */
using Dapper;

namespace ShareTable.DAO
{
    public class sysMenuBaseDAO : BaseDAO
    {
        /// <summary>
        /// 取得使用者在該選單的權限模式，無權限為 null
        /// </summary>
        public string checkMenu(string MenuID, short userNo)
        {
            return conn.QueryFirstOrDefault<string>("select smbMode from sysMenuBase where smbMenuID = @MenuID and smbUserNo = @userNo", new { MenuID, userNo });
        }
    }
}
