using Dapper;
using ShareTable.DAO;

namespace ShareController.Tests
{
    /// <summary>
    /// Puts a test's own rows into the database.
    /// </summary>
    static class Db
    {
        public static void Execute(string sql, object param = null)
        {
            using (var conn = BaseDAO.NewConnection()) conn.Execute(sql, param);
        }
    }
}
