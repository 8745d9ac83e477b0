/*
 * Seeds funding codes of versions 90 and 91, then checks how OutlayCodeController builds its
 * lists: indentation and group labels by level, and the choice of a code together with the codes
 * under it.
 */
using System.Linq;
using ShareController.Controller;
using Xunit;

namespace ShareController.Tests
{
    public class OutlayCodeControllerTests
    {
        /// <summary>
        /// xUnit runs the constructor before each test, so both tests start from the same five
        /// rows.
        /// </summary>
        public OutlayCodeControllerTests()
        {
            Db.Execute("delete from codOutlayCode where codCodeVer in (@a, @b)", new { a = (short)90, b = (short)91 });
            Db.Execute("insert into codOutlayCode values (@ver, @code, @name, @level, @levelEnd)", new[] {
                new { ver = (short)90, code = "1", name = "一", level = (short)1, levelEnd = (short)1 },
                new { ver = (short)90, code = "11", name = "二", level = (short)2, levelEnd = (short)99 },
                new { ver = (short)90, code = "111", name = "三", level = (short)3, levelEnd = (short)3 },
                new { ver = (short)90, code = "2", name = "四", level = (short)1, levelEnd = (short)2 },
                new { ver = (short)91, code = "112", name = "五", level = (short)2, levelEnd = (short)2 } });
        }

        [Fact]
        public void GetListBycodCodeVerIndentsAndGroups()
        {
            var lst = new OutlayCodeController().GetListBycodCodeVer(90, isRequired: true, isGroup: true);
            // Each level past the first adds one full-width space, so code 111 at level 3 gets
            // two.
            Assert.Equal(new[] { "[1] 一", "　[11] 二", "　　[111] 三", "[2] 四" }, lst.Select(li => li.Text));
            // Only the level-1 entries carry a group label, and it equals their own text.
            Assert.Equal(new[] { "[1] 一", null, null, "[2] 四" }, lst.Select(li => li.Group));
        }

        [Fact]
        public void GetListByOutlayCodeTakesCodeAndCodesUnderItOfThatYear()
        {
            var lst = new OutlayCodeController().GetListByOutlayCode(90, "11");
            // The leading empty value comes first; 112 belongs to version 91 and is left out.
            Assert.Equal(new[] { "", "11", "111" }, lst.Select(li => li.Value));
        }
    }
}
