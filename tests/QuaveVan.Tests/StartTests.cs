/*
 * Shows StartPage on the fixture phone and checks where it leads. Normally it leads to MainPage
 * with one WebPage per route in Constants.ROUTES, each loading the server's web app at its hash
 * route. In development mode it leads to the configuration screen inside a NavigationPage.
 */
using QuaveVan.Models;
using QuaveVan.Pages;
using QuaveVan.ViewModels;

namespace QuaveVan.Tests;

[Collection("Phone")]
public class StartTests
{
    readonly PhoneFixture phone;

    public StartTests(PhoneFixture phone) => this.phone = phone;

    [Fact]
    public async Task StartShowsMainPageWithTheConfiguredTabsLoadingTheWebApp()
    {
        await phone.Show(() => new StartPage());
        await PhoneFixture.WaitFor(() => phone.Phone.Window.Page is not StartPage);

        var main = await phone.WaitForPage<MainPage>();
        Assert.Equal(new[] { "Home", "Categories", "Cart", "Profile" }, main.Children.Select(tab => tab.Title));
        // Each tab is a NavigationPage whose root is that tab's WebPage.
        var webPages = main.Children.Cast<NavigationPage>().Select(tab => (WebPage)tab.RootPage).ToList();
        Assert.Equal(Constants.ROUTES, webPages.Select(webPage => webPage.Route));
        foreach (var webPage in webPages)
        {
            Assert.Equal(phone.Server.Url + "#/" + webPage.Route, webPage.WebView.Uri);
            // The web app's SetTitle, ViewInit and SetWebAppReady reached the page's view model.
            await PhoneFixture.WaitFor(() => webPage.ViewModel.IsWebAppReady);
            Assert.Equal(webPage.Route, webPage.ViewModel.Title);
            // The top of History is the view the web app reported for the route.
            Assert.Equal(webPage.Route, webPage.ViewModel.History.Peek());
        }
    }

    [Fact]
    public async Task StartInDevelopmentModeShowsTheConfigurationScreen()
    {
        Configuration.Instance.IsDevelopment = true;
        try
        {
            await phone.Show(() => new StartPage());
            var navigationPage = await phone.WaitForPage<NavigationPage>();
            var configurationPage = Assert.IsType<ConfigurationPage>(navigationPage.RootPage);
            Assert.Equal("Configuration - QuaveVan", ((ConfigurationViewModel)configurationPage.BindingContext).Title);
        }
        finally
        {
            // Reset in finally, so a failed assert does not leave later tests in development mode.
            Configuration.Instance.IsDevelopment = false;
        }
    }
}
