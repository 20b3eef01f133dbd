/*
 * Holds the settings of one site as public, mutable properties. The constructor gives every
 * property its default, so a new AppSettings is what the dialog's Reset shows. Password holds the
 * RSA-encrypted password in Base64; the intervals are whole seconds.
 */
namespace Obsalin;

public class AppSettings
{
    public string Username { get; set; }
    public string Password { get; set; }
    public string PhoneFormat { get; set; }
    public string FilterPhoneInitial { get; set; }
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
        Username = "";
        Password = "";
        PhoneFormat = "+212612345678";
        FilterPhoneInitial = "";
        IsSaveOnlyHasPhone = false;

        IntervalListMin = 3;
        IntervalListMax = 6;
        IntervalNextPageMin = 5;
        IntervalNextPageMax = 10;
        IntervalDetailMin = 2;
        IntervalDetailMax = 5;

        FilterUrls = "";
    }
}
