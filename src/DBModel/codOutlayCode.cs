/*
 * Holds one funding-code row as codOutlayCodeDAO reads it; the two level fields may be null.
 */
namespace DBModel
{
    /// <summary>
    /// 經費代號檔
    /// </summary>
    public class codOutlayCode
    {
        public string oulOutlayCode { get; set; }
        public string oulOutlayName { get; set; }
        public short? oulLevel { get; set; }
        public short? oulLevelEnd { get; set; }
    }
}
