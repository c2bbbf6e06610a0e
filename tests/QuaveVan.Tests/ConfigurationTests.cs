/*
 * Drives the configuration screen and the shared Configuration singleton through the phone
 * fixture. The tests check that edits on the screen land in the stored settings, and that Start
 * picks the download, the wizard or the main page. Each test shows a page with phone.Show, changes
 * UI state inside phone.Run so the change happens on the fixture's UI loop, then asserts on
 * Configuration.Instance. Every test mutates the same singleton, so Dispose puts the flags, the
 * index path and the server URL back. Later tests in the Phone collection then start from the
 * fixture's server settings.
 */
using System.Reflection;
using QuaveVan.Models;
using QuaveVan.Pages;
using QuaveVan.ViewModels;

namespace QuaveVan.Tests;

/// <summary>
/// The xUnit collection name makes these tests run one at a time with the other Phone classes. They
/// share the injected PhoneFixture instead of racing each other on the singleton.
/// </summary>
[Collection("Phone")]
public class ConfigurationTests : IDisposable
{
    readonly PhoneFixture phone;

    public ConfigurationTests(PhoneFixture phone) => this.phone = phone;

    /// <summary>
    /// Runs after every test. The tests below leave Url trimmed or pointed at a server sub-path,
    /// and leave IndexPath set by a download, so each of these must be reset.
    /// </summary>
    public void Dispose()
    {
        Configuration.Instance.IsLocal = false;
        Configuration.Instance.IsDownload = false;
        Configuration.Instance.IsWizardEnabled = false;
        Configuration.Instance.IsWizardShown = false;
        Configuration.Instance.IndexPath = null;
        Configuration.Instance.Url = phone.Server.Url;
    }

    /// <summary>
    /// Returns the view model bound to the root of the NavigationPage now in the window. The casts
    /// throw if the fixture shows anything else.
    /// </summary>
    async Task<ConfigurationViewModel> ShowConfigurationPage()
    {
        await phone.Show(() => new NavigationPage(new ConfigurationPage()));
        return (ConfigurationViewModel)((NavigationPage)phone.Phone.Window.Page).RootPage.BindingContext;
    }

    [Fact]
    public async Task ConfigurationScreenEditsTheStoredSettingsAndStartsTheApp()
    {
        var viewModel = await ShowConfigurationPage();
        var page = ((NavigationPage)phone.Phone.Window.Page).RootPage;
        // Entries, labels and switches are taken in visual-tree order, so the indexes below depend
        // on the layout. Entry 0 holds the URL and entry 1 the license domain. The last label
        // shows the tabs JSON. Labels 0 and 1 stand beside the Local and Download switches.
        var entries = page.GetVisualTreeDescendants().OfType<Entry>().ToList();
        Assert.Equal(phone.Server.Url, entries[0].Text);
        var labels = page.GetVisualTreeDescendants().OfType<Label>().ToList();
        Assert.Contains("\"tabs\"", labels.Last().Text);
        var switches = page.GetVisualTreeDescendants().OfType<Switch>().ToList();

        // A tap on the Local and Download labels flips their switches.
        void Tap(Label label) => ((TapGestureRecognizer)label.GestureRecognizers[0]).Command.Execute(null);
        // The edit and the taps run on the UI loop, so the bindings settle before the asserts. The
        // asserts then read both the switch and the singleton, which shows the two stay in step.
        await phone.Run(() =>
        {
            entries[1].Text = "example.com";
            Tap(labels[0]);
            Tap(labels[1]);
        });
        Assert.True(switches[0].IsToggled && Configuration.Instance.IsLocal);
        Assert.True(switches[1].IsToggled && Configuration.Instance.IsDownload);
        // The second pair of taps turns both flags off again. Start therefore takes the plain path
        // to MainPage rather than the download.
        await phone.Run(() =>
        {
            Tap(labels[0]);
            Tap(labels[1]);
            viewModel.StartCommand.Execute(null);
        });

        Assert.Equal("example.com", Configuration.Instance.LicenseDomain);
        Assert.False(Configuration.Instance.IsLocal);
        // The trailing '/' is trimmed before the app starts.
        Assert.Equal(phone.Server.Url.TrimEnd('/'), Configuration.Instance.Url);
        await phone.WaitForPage<MainPage>();
    }

    /// <summary>
    /// Start picks DownloadPage on the first run because no index exists yet. It picks MainPage on
    /// the second run because the download stored IndexPath. It picks DownloadPage again when
    /// IndexPath names a missing file, and whenever the Download switch is on.
    /// </summary>
    [Fact]
    public async Task StartGoesToTheDownloadOnlyWhenTheLocalCopyIsMissingOrAskedFor()
    {
        var viewModel = await ShowConfigurationPage();
        var switches = ((NavigationPage)phone.Phone.Window.Page).RootPage.GetVisualTreeDescendants().OfType<Switch>().ToList();
        // The archive is served under the app sub-path that Url is pointed at on the next line.
        phone.ServeAppZip();
        viewModel.Url = phone.Server.Url + "app";
        await phone.Run(() => switches[0].IsToggled = true);
        // Each download ends on the main page.
        async Task<Type> Start()
        {
            // The page type is read in the same UI turn as Execute, before the download finishes
            // and moves the window on.
            var shown = await phone.Run(() => { viewModel.StartCommand.Execute(null); return Task.FromResult(Application.Current.MainPage.GetType()); });
            await phone.WaitForPage<MainPage>();
            // A blank page resets the window, so each Start is judged from the same state.
            await phone.Show(() => new ContentPage());
            return shown;
        }

        Assert.Equal(typeof(DownloadPage), await Start());
        Assert.Equal(typeof(MainPage), await Start());
        var index = Configuration.Instance.IndexPath;
        Configuration.Instance.IndexPath = index + ".gone";
        Assert.Equal(typeof(DownloadPage), await Start());
        // The repeated download wrote the real index path back over the broken one.
        Assert.Equal(index, Configuration.Instance.IndexPath);
        await phone.Run(() => switches[1].IsToggled = true);
        Assert.Equal(typeof(DownloadPage), await Start());
    }

    [Fact]
    public async Task StartShowsTheWizardInServerModeUntilItIsShown()
    {
        var viewModel = await ShowConfigurationPage();
        Configuration.Instance.IsWizardEnabled = true;
        // With the wizard enabled and not yet shown, Start opens a WebPage on the wizard route
        // instead of the tabs.
        await phone.Run(() => viewModel.StartCommand.Execute(null));
        var wizard = await phone.WaitForPage<WebPage>();
        Assert.Equal("wizard", wizard.Route);

        Configuration.Instance.IsWizardShown = true;
        await phone.Run(() => viewModel.StartCommand.Execute(null));
        await phone.WaitForPage<MainPage>();
    }

    [Fact]
    public async Task StartPageShowsTheWizardWhenEnabledAndNotYetShown()
    {
        Configuration.Instance.IsWizardEnabled = true;
        var shown = phone.Phone.Dialogs.Count;
        // StartPage follows the same wizard rule as the configuration screen's Start. The wizard
        // loads the server URL with a #/wizard hash route.
        await phone.Show(() => new StartPage());
        var wizard = await phone.WaitForPage<WebPage>();
        Assert.Equal("wizard", wizard.Route);
        Assert.Equal(phone.Server.Url + "#/wizard", wizard.WebView.Uri);
        // The wizard's web app runs on a page that is not in a MainPage.
        await PhoneFixture.WaitFor(() => wizard.ViewModel.IsWebAppReady && wizard.ViewModel.Title == "wizard");
        // An empty Run drains pending UI work, so any alert raised by the ready wizard would be
        // counted before the check.
        await phone.Run(() => { });
        Assert.Equal(shown, phone.Phone.Dialogs.Count);
    }

    [Fact]
    public async Task LoginButtonsAlertTheProfileThatTheSignInReturns()
    {
        var viewModel = await ShowConfigurationPage();
        var shown = phone.Phone.Dialogs.Count;
        // The two sign-in commands each alert the profile they get back. Only those two dialogs
        // are awaited, and each must begin with the title and a null profile.
        await phone.Run(() => viewModel.GoogleLoginCommand.Execute(null));
        await phone.Run(() => viewModel.AppleLoginCommand.Execute(null));
        await phone.Run(() => viewModel.GoogleLogoutCommand.Execute(null));
        // The stand-in sign-in is a cancelled one: the profile is null.
        await PhoneFixture.WaitFor(() => phone.Phone.Dialogs.Count == shown + 2);
        Assert.All(phone.Phone.Dialogs.Skip(shown), dialog => Assert.StartsWith("Information: null", dialog));
    }

    [Fact]
    public void InstanceKeepsTheEmbeddedUrlOutsideDevelopmentModeAndTheStoredWizardFlag()
    {
        // Clearing the private static _instance through reflection makes Configuration.Instance
        // build a fresh object from preferences. The finally block restores the original, so other
        // tests keep their singleton.
        var field = typeof(Configuration).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic);
        var current = field.GetValue(null);
        try
        {
            Preferences.Set(Constants.PREFS_CONFIGURATION_URL, "http://stored.example/");
            Preferences.Set(Constants.PREFS_CONFIGURATION_IS_WIZARD_SHOWN, true);
            field.SetValue(null, null);

            var configuration = Configuration.Instance;
            // Outside development mode the stored URL preference is ignored in favour of the
            // embedded one. The stored wizard flag is still read.
            Assert.False(configuration.IsDevelopment);
            Assert.Equal("http://localhost:8080/", configuration.Url);
            Assert.True(configuration.IsWizardShown);
            Assert.Equal(new[] { "home", "article-categories", "cart", "profile" }, configuration.Tabs.Select(tab => tab.Route));
        }
        finally
        {
            field.SetValue(null, current);
        }
    }
}
