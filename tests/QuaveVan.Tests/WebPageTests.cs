/*
 * Checks WebPage's title bar, back handling, tab reselection, link rules and load overlays against
 * the fixture's test web app. Call runs a named bridge function on a tab with JavaScript-literal
 * arguments. Calls lists the calls the web app recorded. Each test therefore sets state from the
 * web side, taps native views, then reads back what the web app received. Development mode is a
 * global flag, so it is switched off again in finally.
 */
using QuaveVan.Pages;

namespace QuaveVan.Tests;

[Collection("Phone")]
public class WebPageTests : TestWebApp
{
    public WebPageTests(PhoneFixture phone) : base(phone)
    {
    }

    /// <summary>
    /// The title view's labels are in visual-tree order: back, the left buttons, the title, the
    /// right buttons, then reload and configuration. That is why the tests index the bar from both
    /// ends.
    /// </summary>
    static List<Label> TitleBar(WebPage page) => ((View)NavigationPage.GetTitleView(page)).GetVisualTreeDescendants().OfType<Label>().ToList();

    static void Tap(View view)
    {
        var tap = (TapGestureRecognizer)view.GestureRecognizers[0];
        // The recognizer's own CommandParameter is passed, as a real tap would pass it.
        tap.Command.Execute(tap.CommandParameter);
    }

    [Fact]
    public async Task TitleBarFollowsTheWebAppAndCallsItBack()
    {
        await ShowMainPage();
        var home = Tab(0);
        await Call(home, "SetTitle", "'Articles'");
        await Call(home, "ViewInit", "'list'");
        // Button text is HTML, so the entity arrives decoded as one character. The callback names
        // the web function a tap calls.
        await Call(home, "SetLeftButtons", "[{ text: '&#x2630;', fontFamily: 'FontAwesomeSolid', callback: 'OnButton' }]");
        // The web app has no Missing function, so tapping Save records nothing.
        await Call(home, "SetRightButtons", "[{ text: 'Save', callback: 'Missing' }]");
        var bar = TitleBar(home);
        // Six labels appear here because exactly one left and one right button were set.
        var (back, menu, title, save, reload, configuration) = (bar[0], bar[1], bar[2], bar[3], bar[4], bar[5]);

        Assert.Equal("Articles", title.Text);
        Assert.Equal("\u2630", menu.Text);
        Assert.Equal("FontAwesomeSolid", menu.FontFamily);
        Assert.Equal("Save", save.Text);
        Assert.False(back.IsVisible);
        Assert.False(reload.IsVisible);
        Assert.False(configuration.IsVisible);
        // Moving the view from list to detail makes the back button visible.
        await Call(home, "ViewInit", "'detail'");
        Assert.True(back.IsVisible);

        await phone.Run(() =>
        {
            Tap(menu);
            Tap(save);
            Tap(title);
            Tap(back);
        });
        Assert.Equal(new[] { "OnButton", "ScrollTop", "GoBack" }, await Calls(home));

        // The hardware back button goes back in the web app while it has history.
        Assert.True(await phone.Run(() => Task.FromResult(home.SendBackButtonPressed())));
        Assert.Equal("GoBack", (await Calls(home)).Last());
        await Call(home, "ViewDestroy", "'detail'");
        // Once the detail view is destroyed no web history remains, so the page answers false and
        // leaves back to the platform.
        Assert.False(await phone.Run(() => Task.FromResult(home.SendBackButtonPressed())));
    }

    [Fact]
    public async Task DevelopmentModeAddsTheReloadAndConfigurationButtons()
    {
        QuaveVan.Models.Configuration.Instance.IsDevelopment = true;
        try
        {
            await ShowMainPage();
            var bar = TitleBar(Tab(0));
            // ^2 and ^1 are the reload and configuration labels at the end of the bar.
            Assert.True(bar[^2].IsVisible);
            Assert.True(bar[^1].IsVisible);
            await phone.Run(() => Tap(bar[^1]));
            Assert.IsType<ConfigurationPage>(((NavigationPage)phone.Phone.Window.Page).RootPage);
        }
        finally
        {
            QuaveVan.Models.Configuration.Instance.IsDevelopment = false;
        }
    }

    [Fact]
    public async Task ReselectingATabNavigatesItsWebAppToTheRootOnlyAwayFromIt()
    {
        await ShowMainPage();
        var home = Tab(0);
        await Call(home, "ViewInit", "'list'");
        // On the list view a reselect sends nothing. On the detail view it sends NavigateRoot with
        // the tab's route.
        await phone.Run(() => QuaveVan.Helpers.UIHelper.TabReselected(main));
        Assert.Empty(await Calls(home));
        await Call(home, "ViewInit", "'detail'");
        await phone.Run(() => QuaveVan.Helpers.UIHelper.TabReselected(main));
        Assert.Equal(new[] { "NavigateRoot \"home\"" }, await Calls(home));
    }

    [Fact]
    public async Task BackWithoutTheWebAppsGoBackGoesBackInTheWebView()
    {
        await ShowMainPage();
        var home = Tab(0);
        var first = home.WebView.Uri;
        var loaded = new List<string>();
        home.WebView.Navigated += (_, e) => loaded.Add(e.NavigationEvent + " " + e.Url);
        await phone.Run(() => home.WebView.Source = first + "/second");
        await PhoneFixture.WaitFor(() => loaded.Count == 1);
        // With the web app's GoBack removed, GoBackCommand falls back to the web view's own back
        // navigation.
        await Js(home, "delete window.NG.GoBack");
        await phone.Run(() => home.ViewModel.GoBackCommand.Execute(null));
        await PhoneFixture.WaitFor(() => loaded.Count == 2);
        // Each entry is the navigation event followed by the URL, so this one is a Back to the
        // first address.
        Assert.Equal("Back " + first, loaded[1]);
    }

    [Fact]
    public async Task OutsideLinksOpenOnTheDeviceAndLoadsShowOverlayOrFailure()
    {
        await ShowMainPage();
        var home = Tab(0);
        var content = (AbsoluteLayout)home.Content;
        // Children 1 and 2 of the layout are the loading overlay and the failure panel.
        var (loading, failed) = ((View)content.Children[1], (View)content.Children[2]);

        var loaded = new List<string>();
        home.WebView.Navigated += (_, e) => loaded.Add(e.Url);
        await phone.Run(() => home.WebView.Source = "https://outside.example/page");
        // An outside address set as Source is opened on the device instead, and the overlay stays
        // hidden.
        Assert.Equal("https://outside.example/page", phone.Phone.Device.OpenedUrls.Last());
        Assert.False(loading.IsVisible);

        // The web app's own navigation: outside opened on the device, inside loaded.
        await Js(home, "location.href = 'https://outside.example/other'");
        await PhoneFixture.WaitFor(() => phone.Phone.Device.OpenedUrls.Last() == "https://outside.example/other");
        await Js(home, "location.href = '#/inside'");
        await PhoneFixture.WaitFor(() => loaded.Count == 1);
        // Inside links resolve against the bridge page the test web app is served from.
        Assert.Equal(phone.Server.Url + "bridge/#/inside", loaded[0]);

        // Visibility is read in the same UI turn as the Source change, before the load ends.
        var shown = await phone.Run(() =>
        {
            home.WebView.Source = phone.Server.Url + "bridge/#/other";
            return Task.FromResult(loading.IsVisible);
        });
        Assert.True(shown);
        await PhoneFixture.WaitFor(() => !loading.IsVisible);
        Assert.False(failed.IsVisible);

        await phone.Run(() => home.WebView.Source = phone.Server.Url + "bridge/missing");
        await PhoneFixture.WaitFor(() => failed.IsVisible);
        // Reload loads the page again: with the server back, the panel stays hidden.
        phone.Server.Files["/bridge/missing"] = phone.Server.Files["/bridge/"];
        var reload = failed.GetVisualTreeDescendants().OfType<Button>().Single();
        await phone.Run(() => reload.Command.Execute(null));
        Assert.False(failed.IsVisible);
        // Four loads are expected: the inside link, the other route, the missing page and its
        // reload.
        await PhoneFixture.WaitFor(() => loaded.Count == 4);
        Assert.Equal(phone.Server.Url + "bridge/missing", loaded[3]);
        // The reloaded web app's own calls run before the panel is checked.
        await phone.Run(() => { });
        Assert.False(failed.IsVisible);
    }
}
