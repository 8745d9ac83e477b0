/*
 * Reads all ministry rows, ordered by code, over the connection inherited from BaseDAO; callers
 * dispose the DAO to release that connection.
 */
using System.Collections.Generic;
using Dapper;

namespace ShareTable.DAO
{
    public class codDepartNameDAO : BaseDAO
    {
        /// <summary>
        /// 取得所有部會，依代號排序
        /// </summary>
        public IEnumerable<DBModel.codDepartName> getList()
        {
            return conn.Query<DBModel.codDepartName>("select dptCode, dptName from codDepartName order by dptCode");
        }
    }
}
