/*
 * Carries a name, URL and location as plain strings, each null until set.
 */
namespace Obsalin
{
    public class DataList
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Location { get; set; }
    }
}
