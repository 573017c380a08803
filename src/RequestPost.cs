/*
 * Carries url, id, text and type as unvalidated strings, each null until set.
 */
namespace Obsalin
{
    public class RequestPost
    {
        public string url { get; set; }
        public string id { get; set; }
        public string text { get; set; }
        public string type { get; set; }
    }
}
