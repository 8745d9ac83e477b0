/*
 * Reads the attachments under one key and later writes their description and memo back. Every
 * object handed out by GetList is remembered, so a caller edits the returned objects and then
 * calls Save on the same DAO instance.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using DBModel;

namespace ShareTable.DAO
{
    public class fileDetailDAO : BaseDAO
    {
        private List<fileDetail> handedOut = new List<fileDetail>();

        /// <summary>
        /// 取得 key 下的附件，依加入順序
        /// </summary>
        public List<fileDetail> GetList(string key)
        {
            List<fileDetail> lst = conn.Query<fileDetail>("select fidNo, fidDescript, fidMemo from fileDetail where fidKey = @key order by fidNo", new { key }).ToList();
            // The same objects are kept, so the caller's edits are what Save writes.
            handedOut.AddRange(lst);
            return lst;
        }

        /// <summary>
        /// 將 GetList 取出附件的 fidDescript、fidMemo 寫回
        /// </summary>
        public void Save()
        {
            // Dapper runs the update once per remembered row, so rows fetched twice are written
            // twice.
            conn.Execute("update fileDetail set fidDescript = @fidDescript, fidMemo = @fidMemo where fidNo = @fidNo", handedOut);
        }
    }
}
