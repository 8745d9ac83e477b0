/*
 * Carries one drop-down entry's display text and value, plus an optional group label that both
 * constructors leave null.
 */
namespace ShareWebCtrl.Models
{
    /// <summary>
    /// 可分群的下拉清單項目
    /// </summary>
    public class GroupedListItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public string Group { get; set; }

        public GroupedListItem() { }

        public GroupedListItem(string text, string value)
        {
            Text = text;
            Value = value;
        }
    }
}
