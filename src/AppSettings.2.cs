/*
 * Holds settings for phone formatting and filtering, login credentials, a flag for saving only
 * entries with a phone, Min/Max interval pairs for list, next-page and detail steps, and URL
 * filters; the constructor sets each default.
 */
namespace Obsalin;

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
		// These string defaults come from Module1.SERT called with an empty string and an integer.
		PhoneFormat = global::Module1.SERT("", 2031188882);
		FilterPhoneInitial = global::Module1.SERT("", 234204390);
		Username = "";
		Password = "";
		IsSaveOnlyHasPhone = false;
		// Every Min/Max interval pair defaults to the range 1 to 5.
		IntervalListMin = 1;
		IntervalListMax = 5;
		IntervalNextPageMin = 1;
		IntervalNextPageMax = 5;
		IntervalDetailMin = 1;
		IntervalDetailMax = 5;
		FilterUrls = global::Module1.SERT("", 695355004);
	}
}
