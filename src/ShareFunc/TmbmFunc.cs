using System.Data;
using Dapper;

namespace ShareFunc
{
    public class TmbmFunc
    {
        /// <summary>
        /// 取得該年度下一個系統編號：首次為 table.noField 中該年度最大號加一，之後為上次發出的號碼加一
        /// </summary>
        /// <param name="table">資料表</param>
        /// <param name="yearField">年度欄位</param>
        /// <param name="year">年度</param>
        /// <param name="noField">編號欄位</param>
        /// <param name="tran">交易，null 時自行連線</param>
        public static int GetSystemNo(string table, string yearField, short year, string noField, IDbTransaction tran)
        {
            // Take and raise in one statement, so two calls never get the same number.
            string sql = string.Format(@"insert into sysSystemNo (ssnTable, ssnField, ssnYear, ssnNo)
select @table, @noField, @year, coalesce(max(cast(nullif({2}, '') as int)), 0) + 1 from {0} where cast({1} as varchar) = @yearText
on conflict (ssnTable, ssnField, ssnYear) do update set ssnNo = sysSystemNo.ssnNo + 1
returning ssnNo", table, yearField, noField);
            object param = new { table, noField, year, yearText = year.ToString() };
            if (tran != null) return tran.Connection.ExecuteScalar<int>(sql, param, tran);
            using (IDbConnection conn = ShareTable.DAO.BaseDAO.NewConnection())
            {
                return conn.ExecuteScalar<int>(sql, param);
            }
        }
    }
}
