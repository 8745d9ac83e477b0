/*
 * Joins a string array into lines of `inPairsCount` items each, with `symbol` between items and
 * `Environment.NewLine` between lines.
 */
using System;

namespace ShareController.PublicFun
{
    public class StringPublicFun
    {
        /// <summary>
        /// 用Pairs組合
        /// </summary>
        /// <param name="sa">轉換成ystring的陣列</param>
        /// <param name="inPairsCount">幾個為一組</param>
        /// <param name="symbol">組合後的前內文字元分隔符號</param>
        /// <returns></returns>
        public string inPairsString(string[] sa, int inPairsCount, string symbol)
        {
            if (sa.Length == 0) return "";
            string sRet = "";
            int idx = 0;
            while (idx < sa.Length)
            {
                string row = "";
                //link in pairs
                for (int i = 0; i < inPairsCount; i++)
                {
                    // `idx` advances for every item after the first in a row, and the inner loop
                    // stops early once the array runs out.
                    idx += (0 < i ? 1 : 0);
                    if (idx < sa.Length)
                    {
                        row += (0 < i ? symbol : "") + sa[idx];
                    }
                    else
                    {
                        break;
                    }
                }
                // This extra step moves `idx` to the start of the next row. For example, a to e
                // with count 2 and "," give "a,b", "c,d" and "e".
                idx += 1;
                sRet += (string.IsNullOrEmpty(sRet) ? "" : Environment.NewLine) + row;
            }
            return sRet;
        }
    }
}
