/*
 * Seeds two ministries out of code order, then checks that GetAllList returns them sorted by code
 * after an entry with an empty value, and that passing true leaves that entry out.
 */
using ShareController.Controller;
using Xunit;

namespace ShareController.Tests
{
    public class DepartNameControllerTests
    {
        [Fact]
        public void GetAllListMapsMinistriesAfterPlaceholder()
        {
            Db.Execute("delete from codDepartName");
            Db.Execute("insert into codDepartName values (@code, @name)", new[] { new { code = "02", name = "乙部" }, new { code = "01", name = "甲部" } });
            DepartNameController c = new DepartNameController();

            var lst = c.GetAllList();
            Assert.Equal(new[] { "", "01", "02" }, lst.ConvertAll(li => li.Value));
            Assert.Equal("甲部", lst[1].Text);
            Assert.Equal("01", c.GetAllList(true)[0].Value);
        }
    }
}
