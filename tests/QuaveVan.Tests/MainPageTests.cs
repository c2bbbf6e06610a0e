/*
 * Builds MainPage from the shared configuration's tab list. The tests check the tabs, the cart
 * badge, the refusal of empty or oversized lists, push registration and connectivity logging.
 * Tests that replace Configuration.Instance.Tabs rely on the list captured in a field when the
 * class is constructed. Dispose puts that list back, so the next test sees the default tabs.
 */
using NLog.Targets;
using Plugin.FirebasePushNotifications;
using QuaveVan.Models;
using QuaveVan.Pages;
using QuaveVan.Views.Badge;

namespace QuaveVan.Tests;

[Collection("Phone")]
public class MainPageTests : IDisposable
{
    readonly PhoneFixture phone;
    /// <summary>
    /// xUnit constructs the class anew for each test, so this captures the list before that test
    /// replaces it.
    /// </summary>
    readonly List<TabInfo> tabs = Configuration.Instance.Tabs;

    public MainPageTests(PhoneFixture phone) => this.phone = phone;

    public void Dispose() => Configuration.Instance.Tabs = tabs;

    async Task<MainPage> ShowMainPage()
    {
        await phone.Show(() => new MainPage());
        return (MainPage)phone.Phone.Window.Page;
    }

    [Fact]
    public async Task MainPageShowsTheConfiguredTabsWithTheCartBadge()
    {
        var main = await ShowMainPage();

        Assert.Equal(new[] { "Home", "Categories", "Cart", "Profile" }, main.Children.Select(tab => tab.Title));
        // WebPages and TabPages are keyed by route, and TabPages holds the same page objects as
        // Children.
        Assert.Equal(new[] { "home", "article-categories", "cart", "profile" }, main.ViewModel.WebPages.Values.Select(page => page.Route));
        Assert.Same(main.Children[2], main.ViewModel.TabPages["cart"]);
        var cart = main.Children[2];
        // Setting CartBadge on the UI loop sets the attached TabBadge text and colours on the cart
        // tab only. Home keeps no badge text.
        await phone.Run(() => main.ViewModel.CartBadge = "3");
        Assert.Equal("3", TabBadge.GetBadgeText(cart));
        Assert.Equal(Color.FromArgb("#f04033"), TabBadge.GetBadgeColor(cart));
        Assert.Equal(Color.FromArgb("#ffffff"), TabBadge.GetBadgeTextColor(cart));
        Assert.Null(TabBadge.GetBadgeText(main.Children[0]));
        // Push permission was asked and the app registered.
        await PhoneFixture.WaitFor(() => IFirebasePushNotification.Current.Token != null);
        Assert.Equal(Plugin.FirebasePushNotifications.Model.AuthorizationStatus.Granted, await INotificationPermissions.Current.GetAuthorizationStatusAsync());
    }

    [Fact]
    public async Task ExtraTabsAreTrimmedFromTheEnd()
    {
        // A two-entry list yields exactly two tabs and two web pages, in list order.
        Configuration.Instance.Tabs = tabs.Take(2).ToList();
        var main = await ShowMainPage();
        Assert.Equal(new[] { "Home", "Categories" }, main.Children.Select(tab => tab.Title));
        Assert.Equal(new[] { "home", "article-categories" }, main.ViewModel.WebPages.Keys);
    }

    [Theory]
    [InlineData(0, "Configuration Error: You must specify at least one tab in the configuration file.")]
    [InlineData(5, "Configuration Error: You cannot specify more than 4 tabs in the configuration file.")]
    public async Task NoTabsOrTooManyAreRefusedWithAnAlert(int count, string alert)
    {
        // i % tabs.Count cycles through the defaults. With count 5 and four defaults, entry 4
        // repeats entry 0. With count 0 the list is empty.
        Configuration.Instance.Tabs = Enumerable.Range(0, count).Select(i => tabs[i % tabs.Count]).ToList();
        var shown = phone.Phone.Dialogs.Count;
        var main = await ShowMainPage();
        await PhoneFixture.WaitFor(() => phone.Phone.Dialogs.Count > shown);
        Assert.StartsWith(alert, phone.Phone.Dialogs[shown]);
        // In both refused cases no tab pages are built.
        Assert.Empty(main.ViewModel.TabPages);
    }

    [Fact]
    public async Task NetworkChangesAreLogged()
    {
        await ShowMainPage();
        // An in-memory target captures each line as logger name and message.
        // ReconfigExistingLoggers makes loggers that already exist pick up the new rule.
        var log = new MemoryTarget("test") { Layout = "${logger} ${message}" };
        NLog.LogManager.Configuration.AddRuleForAllLevels(log);
        NLog.LogManager.ReconfigExistingLoggers();
        try
        {
            await phone.Run(() => phone.Phone.Network.Change(NetworkAccess.None));
            await phone.Run(() => phone.Phone.Network.Change(NetworkAccess.Internet));
            // The parenthesised text between the method name and the message varies, so only the
            // two ends are matched.
            Assert.Contains(log.Logs, line => line.StartsWith("QuaveVan.Pages.MainPage Connectivity_ConnectivityChanged (") && line.EndsWith("): Internet unavailable"));
            Assert.Contains(log.Logs, line => line.StartsWith("QuaveVan.Pages.MainPage Connectivity_ConnectivityChanged (") && line.EndsWith("): Internet available"));
        }
        finally
        {
            NLog.LogManager.Configuration.RemoveTarget(log.Name);
            // The network is put back online even when an assert fails, so later tests are not
            // left offline.
            phone.Phone.Network.Change(NetworkAccess.Internet);
        }
    }
}
