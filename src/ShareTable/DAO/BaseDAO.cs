/*
 * Gives every DAO instance its own PostgreSQL connection, built from the ShareTable connection
 * string when the instance is created and released by Dispose; the static NewConnection also
 * serves callers working outside a DAO.
 */
using System;
using System.Configuration;
using Npgsql;

namespace ShareTable.DAO
{
    /// <summary>
    /// DAO 共用連線：依設定檔的 ShareTable 連線字串建立，Dispose 時關閉
    /// </summary>
    public class BaseDAO : IDisposable
    {
        protected NpgsqlConnection conn = NewConnection();

        public static NpgsqlConnection NewConnection()
        {
            return new NpgsqlConnection(ConfigurationManager.ConnectionStrings["ShareTable"].ConnectionString);
        }

        public void Dispose()
        {
            conn.Dispose();
        }
    }
}
