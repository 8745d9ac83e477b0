/*
 * Reads the funding codes of one code version through a shared select prefix: one method returns
 * every code of that version, the other only a given code and the codes that begin with it.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace ShareTable.DAO
{
    public class codOutlayCodeDAO : BaseDAO
    {
        /// <summary>
        /// The trailing space keeps the appended "order by" or "and" clause apart from the
        /// parameter name.
        /// </summary>
        private const string select = "select oulOutlayCode, oulOutlayName, oulLevel, oulLevelEnd from codOutlayCode where codCodeVer = @codCodeVer ";

        /// <summary>
        /// 依年度取得經費代號，依代號排序
        /// </summary>
        public List<DBModel.codOutlayCode> GetListBycodCodeVer(short codCodeVer)
        {
            return conn.Query<DBModel.codOutlayCode>(select + "order by oulOutlayCode", new { codCodeVer }).ToList();
        }

        /// <summary>
        /// 依年度取得該經費代號及其下層代號，依代號排序
        /// </summary>
        public List<DBModel.codOutlayCode> GetListByOutlayCode(short codCodeVer, string oulOutlayCode)
        {
            // This is a prefix match: for version 90 and code 11, rows 11 and 111 qualify, while 2
            // and the 112 row of version 91 do not.
            return conn.Query<DBModel.codOutlayCode>(select + "and oulOutlayCode like @oulOutlayCode || '%' order by oulOutlayCode", new { codCodeVer, oulOutlayCode }).ToList();
        }
    }
}
