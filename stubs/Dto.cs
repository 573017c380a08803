// Stand-in for the host's data objects (Obsalin.Dto): a lead, a listing link still to visit,
// and a log line.
using System;

namespace Obsalin.Dto
{
    public class Lead
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Category { get; set; }
        public string Url { get; set; }
    }

    public class LeadTarget
    {
        public string Url { get; set; }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Tool { get; set; }
        public string Category { get; set; }
        public string Message { get; set; }
    }
}
