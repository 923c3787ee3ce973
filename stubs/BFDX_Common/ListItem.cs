// Replacement for the maker's BFDX_Common.ListItem (library not available), written from its callers.
namespace BFDX_Common
{
    public class ListItem
    {
        public ListItem(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public string Key { get; }

        public string Text { get; }

        public override string ToString()
        {
            return Text;
        }
    }
}
