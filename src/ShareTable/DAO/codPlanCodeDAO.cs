/*
 * Returns plan codes for one code version, or for that version and every earlier one, as rows of
 * the nested view type, with the newest version first.
 */
using System.Collections.Generic;
using Dapper;

namespace ShareTable.DAO
{
    public class codPlanCodeDAO : BaseDAO
    {
        public class codPlanCodeView
        {
            public short codCodeVer { get; set; }
            public string plnPlanCode { get; set; }
            public string plnPlanName { get; set; }
            public short plnLevel { get; set; }
            public short plnLevelEnd { get; set; }
        }

        /// <summary>
        /// 取得計畫代號，依年度由新到舊、再依代號排序
        /// </summary>
        /// <param name="isAll">"1"含歷年，"0"僅該年度</param>
        public IEnumerable<codPlanCodeView> getAllYearList(short codCodeVer, string isAll)
        {
            // With version 105 and isAll "1", rows of 105 come first, then 104 and older, each
            // year sorted by code; any other isAll value keeps only 105.
            return conn.Query<codPlanCodeView>(@"select codCodeVer, plnPlanCode, plnPlanName, plnLevel, plnLevelEnd from codPlanCode
where codCodeVer = @codCodeVer or (@isAll = '1' and codCodeVer < @codCodeVer)
order by codCodeVer desc, plnPlanCode", new { codCodeVer, isAll });
        }
    }
}
