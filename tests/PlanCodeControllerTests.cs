/*
 * Checks PlanCodeController in two ways: which plan codes CanInspect accepts in each year, and how
 * GetListBycodCodeVer lists the codes of several years with one header entry per year.
 */
using System.Linq;
using ShareController.Controller;
using Xunit;

namespace ShareController.Tests
{
    public class PlanCodeControllerTests
    {
        [Fact]
        public void CanInspectCounts721OnlyBeforeYear105()
        {
            PlanCodeController c = new PlanCodeController();
            // The 721 prefix is accepted in 104 but not in 105; 722 and 723 pass, and 724 fails in
            // either year.
            Assert.True(c.CanInspect(104, "7211"));
            Assert.False(c.CanInspect(105, "7211"));
            Assert.True(c.CanInspect(105, "7221") && c.CanInspect(104, "7231"));
            Assert.False(c.CanInspect(104, "7241") || c.CanInspect(105, "7241"));
        }

        [Fact]
        public void GetListBycodCodeVerInsertsOneHeaderPerYear()
        {
            Db.Execute("delete from codPlanCode where codCodeVer in (@a, @b)", new { a = (short)104, b = (short)105 });
            Db.Execute("insert into codPlanCode values (@ver, @code, @name, @level, @level)", new[] {
                new { ver = (short)104, code = "A1", name = "甲", level = (short)1 },
                new { ver = (short)105, code = "B1", name = "乙", level = (short)1 },
                new { ver = (short)105, code = "B11", name = "丙", level = (short)2 } });
            PlanCodeController c = new PlanCodeController();

            var all = c.GetListBycodCodeVer(105, isRequired: true, isInsertYear: true);
            // A header value is the year followed by an underscore; years run newest first, and
            // each header comes ahead of its own codes.
            Assert.Equal(new[] { "105_", "B1", "B11", "104_", "A1" }, all.Select(li => li.Value));
            Assert.Equal("（105年度） 全部計畫", all[0].Text);
            // B11, at level 2, is indented by one full-width space.
            Assert.Equal("　丙", all[2].Text);

            // With isAll false only version 105 remains, and the list begins with an empty value.
            Assert.Equal(new[] { "", "B1", "B11" }, c.GetListBycodCodeVer(105, isAll: false).Select(li => li.Value));
        }
    }
}
