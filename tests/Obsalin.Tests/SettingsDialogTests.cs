/*
 * These tests drive the settings dialog through its controls, looked up by name; the designer
 * names each control after its field. One test checks that a session's settings and the current
 * captions appear. Another checks that edits are written straight into the AppSettings instance.
 * The last checks that Reset shows the defaults. Parallel test runs are off for the assembly, so
 * only one test at a time uses App.TranslateForms and BaseConfig<CT>.Current.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests;

public class SettingsDialogTests
{
    /// <summary>
    /// These are the six interval text boxes, listed in the same order as the expected values 11 to
    /// 16 below.
    /// </summary>
    private static readonly string[] Intervals =
        ["IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax"];

    /// <summary>
    /// Show raises Load, which is when the handler fills the controls; constructing the form alone
    /// would leave them empty.
    /// </summary>
    private static FrmMaOpensooqComSetting Open(AppSettings cfg)
    {
        FrmMaOpensooqComSetting form = new FrmMaOpensooqComSetting(new AppSession("ma", "opensooq", cfg));
        form.Show();
        return form;
    }

    /// <summary>
    /// The recursive search reaches controls inside the tab pages. Single throws if a name is
    /// missing or appears twice.
    /// </summary>
    private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    private static string Text(Form form, string name) => Find<Control>(form, name).Text;

    [Fact]
    public void ShowsTheSessionsSettingsAndCaptions()
    {
        string encrypted;
        // This container name matches the one DecryptRSA uses when its key is empty. The test then
        // expects the Password box to show the plain "s3cret".
        using (RSACryptoServiceProvider rsa = new(new CspParameters { KeyContainerName = "Obsalin" }))
        {
            encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("s3cret"), false));
        }
        AppSettings cfg = new AppSettings
        {
            Username = "ali", Password = encrypted, PhoneFormat = "0612345678", FilterPhoneInitial = "06",
            IsSaveOnlyHasPhone = true, IntervalListMin = 11, IntervalListMax = 12, IntervalNextPageMin = 13,
            IntervalNextPageMax = 14, IntervalDetailMin = 15, IntervalDetailMax = 16, FilterUrls = "https://a.ma/x\r\nhttps://b.ma/y",
        };

        using FrmMaOpensooqComSetting form = Open(cfg);

        // Opening the form adds it to the shared list of forms to translate.
        Assert.Contains(form, App.TranslateForms);
        Assert.Equal("ali", Text(form, "Username"));
        Assert.Equal("s3cret", Text(form, "Password"));
        Assert.Equal("0612345678", Text(form, "PhoneFormat"));
        Assert.Equal("06", Text(form, "FilterPhoneInitial"));
        Assert.True(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
        Assert.Equal(new[] { "11", "12", "13", "14", "15", "16" }, Intervals.Select(name => Text(form, name)));
        Assert.Equal(cfg.FilterUrls, Text(form, "FilterUrls"));
        // Captions are compared with the shared CT instance, not with fixed English, so the test
        // holds for whatever language is current.
        CT ct = BaseConfig<CT>.Current;
        Assert.Equal(ct.Filters, Text(form, "TabFilters"));
        Assert.Equal(ct.NextPage, Text(form, "LblIntervalNextPage"));
        Assert.Equal(ct.Seconds, Text(form, "LblSecond3"));
        Assert.Equal(ct.ResetDefault, Text(form, "BtnReset"));
    }

    [Fact]
    public void EditsAreWrittenIntoTheSessionsSettings()
    {
        AppSettings cfg = new AppSettings();
        using FrmMaOpensooqComSetting form = Open(cfg);

        // Setting SelectedItem raises SelectedIndexChanged. Its handler writes cfg right away,
        // with no separate save step.
        Find<ComboBox>(form, "PhoneFormat").SelectedItem = "0612345678";
        Find<TextBox>(form, "FilterPhoneInitial").Text = "06";
        Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;

        Assert.Equal("0612345678", cfg.PhoneFormat);
        Assert.Equal("06", cfg.FilterPhoneInitial);
        Assert.True(cfg.IsSaveOnlyHasPhone);
        // The info label should show the entered prefix "06" followed by the PhoneInitial caption.
        string info = Text(form, "FilterPhoneInitialInfo");
        Assert.Contains("06", info);
        Assert.EndsWith(BaseConfig<CT>.Current.PhoneInitial, info);
    }

    [Fact]
    public void ResetShowsTheDefaults()
    {
        AppSettings defaults = new AppSettings();
        using FrmMaOpensooqComSetting form = Open(new AppSettings
        {
            Username = "ali", PhoneFormat = "0612345678", IntervalListMin = 40, IntervalDetailMax = 50, FilterUrls = "https://a.ma/x",
        });

        // PerformClick raises Click just as a user's click would, running the reset handler.
        Find<Button>(form, "BtnReset").PerformClick();

        // Empty Username and FilterUrls are the AppSettings constructor defaults. The other
        // expected values come from a fresh AppSettings instance.
        Assert.Equal("", Text(form, "Username"));
        Assert.Equal(defaults.PhoneFormat, Text(form, "PhoneFormat"));
        Assert.Equal(defaults.IntervalListMin.ToString(), Text(form, "IntervalListMin"));
        Assert.Equal(defaults.IntervalDetailMax.ToString(), Text(form, "IntervalDetailMax"));
        Assert.Equal("", Text(form, "FilterUrls"));
    }
}
