// Stand-in for the maker's general library MyLibrary, which is not part of this program:
// only the member that this code calls, written from its callers.
namespace MyLibrary
{
    public static class DBConvert
    {
        /// <summary>
        /// 轉為 short，null 或無法轉換時回傳預設值
        /// </summary>
        public static short ToShort(object value, short defaultValue)
        {
            short ret;
            return value != null && short.TryParse(value.ToString(), out ret) ? ret : defaultValue;
        }
    }
}
