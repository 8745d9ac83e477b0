/*
 * Checks that UpdateAttachmentNo numbers the attachments of key K1 for year 70, and that
 * GetAttachmentDesc lists those numbers.
 */
using Dapper;
using ShareController.Controller;
using ShareTable.DAO;
using Xunit;

namespace ShareController.Tests
{
    public class TsbficParaControllerTests
    {
        [Fact]
        public void UpdateAttachmentNoNumbersUnnumberedAndDescribes()
        {
            // This clears earlier rows and the year-70 counter, so numbering continues from the
            // seeded rows alone.
            Db.Execute("delete from fileDetail where fidKey = @key or fidDescript = @year", new { key = "K1", year = "70" });
            Db.Execute("delete from sysSystemNo where ssnYear = @year", new { year = (short)70 });
            // One row already carries number 4; the other two, with a null or empty memo, still
            // need numbers.
            Db.Execute("insert into fileDetail (fidKey, fidDescript, fidMemo) values (@key, @d, @m)", new[] {
                new { key = "K1", d = "70", m = "4" }, new { key = "K1", d = (string)null, m = (string)null }, new { key = "K1", d = (string)null, m = "" } });
            TsbficParaController c = new TsbficParaController();

            c.UpdateAttachmentNo("K1", 70);

            using (var conn = BaseDAO.NewConnection())
            {
                // The unnumbered rows receive 5 and 6 in fidNo order, after the existing 4, and
                // every row now has 70 as its description.
                Assert.Equal(new[] { "70:4", "70:5", "70:6" }, conn.Query<string>("select fidDescript || ':' || fidMemo from fileDetail where fidKey = @key order by fidNo", new { key = "K1" }));
            }
            Assert.Equal("(附件4、附件5、附件6)", c.GetAttachmentDesc("K1"));
            Assert.Equal("", c.GetAttachmentDesc(""));
        }
    }
}
