/*
 * Holds the program's options as plain get/set properties and fills in their defaults in the
 * constructor. Username and Password start empty, IsSaveOnlyHasPhone starts false, and every
 * Min/Max interval pair starts at 1 and 5.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; }

        public string FilterPhoneInitial { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool IsSaveOnlyHasPhone { get; set; }

        public int IntervalListMin { get; set; }

        public int IntervalListMax { get; set; }

        public int IntervalNextPageMin { get; set; }

        public int IntervalNextPageMax { get; set; }

        public int IntervalDetailMin { get; set; }

        public int IntervalDetailMax { get; set; }

        public string FilterUrls { get; set; }

        public AppSettings()
        {
            // The three string defaults (PhoneFormat, FilterPhoneInitial, FilterUrls) come from
            // Module1.SERT calls rather than being written inline.
            PhoneFormat = Module1.SERT("", 340298869);
            FilterPhoneInitial = Module1.SERT("", 1630304345);
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = Module1.SERT("", 1897283182);
        }
    }
}
