/*
 * End-to-end tests of the JavaScript bridge. Each test shows MainPage on the shared Phone fixture,
 * then has a tab's web app call native functions through Call and reads back the promise's result
 * or error. Calls lists the web app functions that native code invoked on a tab. TestWebApp
 * supplies ShowMainPage, Tab, Call, Calls, Js and main, and tabs are addressed by index: here 2 is
 * the cart tab and 3 the profile tab. Tests that change Configuration.Instance put it back, either
 * in finally or in Dispose.
 */
using CommunityToolkit.Mvvm.Messaging;
using QuaveVan.Helpers;
using QuaveVan.Models;
using QuaveVan.ViewModels;

namespace QuaveVan.Tests;

[Collection("Phone")]
public class BridgeTests : TestWebApp
{
    public BridgeTests(PhoneFixture phone) : base(phone)
    {
    }

    public override void Dispose()
    {
        // SetLicenseAddsInternalUrls adds to this list, so it is emptied after every test of the
        // class.
        Configuration.Instance.InternalUrls = Array.Empty<string>();
        base.Dispose();
    }

    [Fact]
    public async Task WebAppCallsNativeFunctionsAndGetsTheirResults()
    {
        await ShowMainPage();
        var home = Tab(0);

        // Call arguments are JavaScript source text, hence the quotes inside the string.
        Assert.True((bool)(await Call(home, "SetTitle", "'Articles'"))["result"]);
        Assert.Equal("Articles", home.ViewModel.Title);
        Assert.True((bool)(await Call(home, "IsNativeWebView"))["result"]);
        Assert.Equal("QuaveVan", (string)(await Call(home, "GetNativeConfiguration"))["result"]["name"]);
        Assert.Equal(AppInfo.VersionString, (string)(await Call(home, "GetNativeVersion"))["result"]);
        Assert.True((bool)(await Call(home, "PhoneCall", "'123'"))["result"]);
        Assert.True((bool)(await Call(home, "OpenUrl", "'https://maps.example/'"))["result"]);
        // PhoneCall opens a tel: address built from the number, so the two calls show as the last
        // two opened URLs.
        Assert.Equal(new[] { "tel:123", "https://maps.example/" }, phone.Phone.Device.OpenedUrls.TakeLast(2));
        Assert.True((bool)(await Call(home, "LogInfo", "{ message: 'hello', optionalParams: [1] }"))["result"]);
        Assert.True((bool)(await Call(home, "BarcodeScan", "{}"))["result"]);
        // The result's arg1 is checked here; the dialog text is checked once the dialog appears.
        Assert.Equal("Jane", (string)(await Call(home, "DisplayAlert", "'hi'"))["result"]["arg1"]);
        await PhoneFixture.WaitFor(() => phone.Phone.Dialogs.Last().StartsWith("Native: hi"));

        // Social login: the stand-in sign-in is cancelled, the web app gets no profile.
        Assert.True((bool)(await Call(home, "GoogleLogin"))["result"]);
        Assert.True((bool)(await Call(home, "AppleLogin"))["result"]);
        Assert.True((bool)(await Call(home, "GoogleLogout"))["result"]);
        Assert.True((bool)(await Call(home, "AppleLogout"))["result"]);
        // Each login calls its web app function back once, and the logouts call nothing.
        Assert.Equal(new[] { "SetGoogleLogin", "SetAppleLogin" }, await Calls(home));
    }

    [Fact]
    public async Task UnknownOrThrowingFunctionsRejectThePromise()
    {
        await ShowMainPage();
        var home = Tab(0);
        // An unknown name gives the dictionary lookup's not-found message as the promise error.
        Assert.Equal("The given key 'Missing' was not present in the dictionary.", (string)(await Call(home, "Missing"))["error"]);
        // A number where a string is expected fails conversion: result is null, the error tells of
        // the conversion, and the error dialog also appears.
        var answer = await Call(home, "SetTitle", "{ title: 1 }");
        Assert.Null((string)answer["result"]);
        Assert.Contains("cannot be converted", (string)answer["error"]);
        await PhoneFixture.WaitFor(() => phone.Phone.Dialogs.Last().StartsWith("Error: An error occurred."));
    }

    [Fact]
    public async Task InvokeWebAppThrowsWhenTheWebAppLacksTheFunction()
    {
        await ShowMainPage();
        var home = Tab(0);
        // A function the web app lacks makes InvokeWebApp throw MissingMethodException, while an
        // existing one is called and recorded.
        await Assert.ThrowsAsync<MissingMethodException>(() => phone.Run(() => home.WebView.InvokeWebApp("Missing")));
        await phone.Run(() => home.WebView.InvokeWebApp("ScrollTop"));
        Assert.Equal(new[] { "ScrollTop" }, await Calls(home));
    }

    [Fact]
    public async Task LoginInfoIsStoredSharedWithTheOtherTabsAndRemovedAtLogout()
    {
        await ShowMainPage();
        var home = Tab(0);
        await Call(home, "SetLoginInfo", "{ user: { name: 'Ann' }, token: 't1' }");
        // Login info set on one tab is read from another. Every other tab gets UpdateLoginInfo
        // with the full JSON, null fields included, but the tab that set it does not.
        Assert.Equal("t1", (string)(await Call(Tab(3), "GetLoginInfo"))["result"]["token"]);
        Assert.Equal("UpdateLoginInfo {\"user\":{\"name\":\"Ann\"},\"token\":\"t1\",\"socialLogin\":null,\"extra\":null}", (await Calls(Tab(1))).Single());
        Assert.Empty(await Calls(home));

        await Call(home, "Logout");
        Assert.Null((string)(await Call(home, "GetLoginInfo"))["result"]);
        // After Logout the stored info is gone and the other tabs get UpdateLoginInfo with no
        // argument.
        Assert.Equal("UpdateLoginInfo", (await Calls(Tab(2))).Last());
    }

    [Fact]
    public async Task TheFirstDeviceCodeIsKept()
    {
        // The device code persists in Preferences across tests, so it is removed first.
        Preferences.Remove("UniqueDeviceCode");
        await ShowMainPage();
        Assert.Null((string)(await Call(Tab(0), "GetUniqueDeviceCode"))["result"]);
        Assert.True((bool)(await Call(Tab(0), "SetUniqueDeviceCode", "'first'"))["result"]);
        // Once set, the code is not replaced: a second set returns false and reads still give the
        // first value.
        Assert.False((bool)(await Call(Tab(1), "SetUniqueDeviceCode", "'second'"))["result"]);
        Assert.Equal("first", (string)(await Call(Tab(2), "GetUniqueDeviceCode"))["result"]);
    }

    [Fact]
    public async Task BadgesAndCartGoToTheirTabs()
    {
        // The profile tab has a badge of its own.
        var tabs = Configuration.Instance.Tabs;
        // The TabInfo list is rebuilt instead of changed in place so the shared list can be
        // restored right after the page is built.
        Configuration.Instance.Tabs = tabs.Select(tab => new TabInfo { Name = tab.Name, Title = tab.Title, Route = tab.Route, HasBadge = tab.HasBadge || tab.Name == "profile" }).ToList();
        try
        {
            await ShowMainPage();
        }
        finally
        {
            Configuration.Instance.Tabs = tabs;
        }
        await Call(Tab(3), "SetCartBadge", "'2'");
        Assert.Equal("2", Views.Badge.TabBadge.GetBadgeText(main.Children[2]));
        // null clears the cart badge to empty text, which BadgedTabbedPageHandler turns into no
        // badge.
        await Call(Tab(3), "SetCartBadge", "null");
        Assert.Equal("", Views.Badge.TabBadge.GetBadgeText(main.Children[2]));
        // SetBadge sets the calling tab's own badge, and the cart badge stays empty.
        await Call(Tab(3), "SetBadge", "'7'");
        Assert.Equal("7", Views.Badge.TabBadge.GetBadgeText(main.Children[3]));
        Assert.Equal("", Views.Badge.TabBadge.GetBadgeText(main.Children[2]));

        await Call(Tab(0), "UpdateCart");
        await Call(Tab(0), "BroadcastSend", "{ text: 'hi' }");
        // UpdateCart and BroadcastSend reach every tab except the sender, in the order they were
        // sent.
        Assert.Empty(await Calls(Tab(0)));
        for (var i = 1; i < 4; i++)
            Assert.Equal(new[] { "UpdateCart", "BroadcastReceive {\"text\":\"hi\"}" }, await Calls(Tab(i)));
    }

    [Fact]
    public async Task NavigateTabSelectsTheTabAndNavigatesItsWebApp()
    {
        await ShowMainPage();
        // The tab is chosen by name, and the whole argument is passed on to that tab's web app as
        // JSON.
        Assert.True((bool)(await Call(Tab(0), "NavigateTab", "{ tabName: 'cart', url: '/cart/1', isRoot: false }"))["result"]);
        Assert.Same(main.Children[2], main.CurrentPage);
        Assert.Equal(new[] { "Navigate {\"url\":\"/cart/1\",\"tabName\":\"cart\",\"isRoot\":false}" }, await Calls(Tab(2)));
    }

    [Fact]
    public async Task WizardAndStartSwitchBetweenTheWizardAndTheMainPage()
    {
        // Each leaves the page that called it, so its promise is not awaited.
        await ShowMainPage();
        // Js runs raw script; send is the web app's own bridge call, fired without waiting for its
        // promise.
        await Js(Tab(0), "send('Wizard', null)");
        var wizard = await phone.WaitForPage<QuaveVan.Pages.WebPage>();
        Assert.Equal("wizard", wizard.Route);
        // The wizard flag is set only once Start leaves the wizard.
        Assert.False(Configuration.Instance.IsWizardShown);

        await PhoneFixture.WaitFor(() => wizard.ViewModel.IsWebAppReady);
        await Js(wizard, "send('Start', null)");
        await phone.WaitForPage<QuaveVan.Pages.MainPage>();
        Assert.True(Configuration.Instance.IsWizardShown);
        // Reset for the tests that follow.
        Configuration.Instance.IsWizardShown = false;
    }

    [Fact]
    public async Task HistoryFollowsViewInitAndViewDestroy()
    {
        await ShowMainPage();
        var home = Tab(0);
        Assert.False(home.ViewModel.CanGoBack);
        // Each ViewInit pushes a view onto History: with two entries going back is possible, with
        // one it is not.
        await Call(home, "ViewInit", "'list'");
        await Call(home, "ViewInit", "'detail'");
        Assert.True(home.ViewModel.CanGoBack);
        await Call(home, "ViewDestroy", "'detail'");
        Assert.False(home.ViewModel.CanGoBack);
        await Call(home, "ViewDestroy", "'list'");
        // Destroying a view that is not in History still succeeds and leaves History empty.
        Assert.True((bool)(await Call(home, "ViewDestroy", "'none'"))["result"]);
        Assert.Empty(home.ViewModel.History);
    }

    [Fact]
    public async Task SetLicenseAddsInternalUrls()
    {
        await ShowMainPage();
        Assert.False(UIHelper.IsInternalUrl("https://partner.example/page"));
        // internalUrls arrives as a JSON string inside the configuration. After this, an address
        // under the added one counts as internal, the app's own Url stays internal, and an
        // unrelated host does not.
        await Call(Tab(0), "SetLicense", "{ configuration: { internalUrls: JSON.stringify(['https://partner.example/']) } }");
        Assert.True(UIHelper.IsInternalUrl("https://partner.example/page"));
        Assert.True(UIHelper.IsInternalUrl(Configuration.Instance.Url + "#/cart"));
        Assert.False(UIHelper.IsInternalUrl("https://other.example/"));
    }

    [Fact]
    public async Task NativeCallsTheWebAppForKeyboardAndReload()
    {
        await ShowMainPage();
        var home = Tab(0);
        // Showing and hiding the keyboard reaches the other tabs as KeyboardShown with the height
        // and KeyboardHidden with 0.
        await phone.Run(() => phone.Phone.Keyboard.Show(320));
        await phone.Run(() => phone.Phone.Keyboard.Hide());
        Assert.Equal(new[] { "KeyboardShown 320", "KeyboardHidden 0" }, await Calls(Tab(1)));

        var reloaded = new List<WebViewModel>();
        var recipient = new object();
        // Listens for the reload message that the web view handlers act on, to see which view
        // model is reloaded.
        WeakReferenceMessenger.Default.Register<WebViewModel, string>(recipient, "MESSAGING_CENTER_WEB_VIEW_RELOAD", (_, viewModel) => reloaded.Add(viewModel));
        var loaded = new List<string>();
        home.WebView.Navigated += (_, e) => loaded.Add(e.Url);
        try
        {
            // The web app leaves a mark of NavigateRoot that outlives the reload of its page.
            await Js(home, "window.NG.NavigateRoot = function (route) { send('SetTitle', 'root ' + route); }");
            await Call(home, "ViewInit", "'list'");
            // The page is loaded again, so the promise is not awaited.
            await Js(home, "send('WebReload', null)");
            // The reload shows as one navigation back to the view's own Uri; History is cleared,
            // and NavigateRoot is called with home, which sets the title.
            await PhoneFixture.WaitFor(() => loaded.Count == 1);
            Assert.Empty(home.ViewModel.History);
            Assert.Equal(new[] { home.ViewModel }, reloaded);
            Assert.Equal(home.WebView.Uri, loaded[0]);
            Assert.Equal("root home", home.ViewModel.Title);
            // No recorded calls remain after the reload.
            Assert.Empty(await Calls(home));
        }
        finally
        {
            // Drops this test's listener so it does not collect reloads from later tests.
            WeakReferenceMessenger.Default.UnregisterAll(recipient);
        }
    }
}
