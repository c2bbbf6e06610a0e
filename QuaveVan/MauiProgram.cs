using QuaveVan.Pages;
using QuaveVan.Views;
#if ANDROID
using QuaveVan.Droid.Handlers;
#endif
using Plugin.FirebasePushNotifications;

namespace QuaveVan;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();

        builder
            .UseMauiApp<App>()
            .UseFirebasePushNotifications()
            .ConfigureMauiHandlers(handlers =>
            {
                // Without these registrations the custom web view and the tabbed page would be
                // drawn by the default handlers.
#if ANDROID
                handlers.AddHandler(typeof(DorbeRioWebView), typeof(Droid.Handlers.DorbeRioWebViewHandler));
                handlers.AddHandler(typeof(TabbedPage), typeof(BadgedTabbedPageHandler));
#endif
            })
            .ConfigureFonts(fonts =>
            {
                // The alias on the right must match the FontFamily names used in App.xaml, such as
                // Sen and FontAwesomeSolid, or those styles fall back to the default font.
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");

                fonts.AddFont("fa-brands-400.ttf", "FontAwesomeBrands");
                fonts.AddFont("fa-regular-400.ttf", "FontAwesomeRegular");
                fonts.AddFont("fa-solid-900.ttf", "FontAwesomeSolid");

                fonts.AddFont("sen-bold.ttf", "SenBold");
                fonts.AddFont("sen-extrabold.ttf", "SenExtraBold");
                fonts.AddFont("sen-regular.ttf", "Sen");
            });

        return builder.Build();
    }
}
