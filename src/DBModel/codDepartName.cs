/*
 * Holds one ministry row, its code and name, as codDepartNameDAO reads it.
 */
namespace DBModel
{
    /// <summary>
    /// 部會代號檔
    /// </summary>
    public class codDepartName
    {
        public string dptCode { get; set; }
        public string dptName { get; set; }
    }
}
