// Stand-in for the spreadsheet exporter's row interface, which every generated row implements.
namespace Google2u
{
    public interface IGoogle2uRow
    {
        string GetStringData(string colID);
    }
}
