/*
 * Holds one attachment row, whose description and memo fileDetailDAO can write back.
 */
namespace DBModel
{
    /// <summary>
    /// 附件明細檔
    /// </summary>
    public class fileDetail
    {
        public int fidNo { get; set; }
        public string fidDescript { get; set; }
        public string fidMemo { get; set; }
    }
}
