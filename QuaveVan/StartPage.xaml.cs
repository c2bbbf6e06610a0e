using QuaveVan.Helpers;
using QuaveVan.Models;
using QuaveVan.Pages;

#if ANDROID
using QuaveVan.Platforms.Android;
#endif

namespace QuaveVan
{
    public partial class StartPage : ContentPage
    {
        public StartPage()
        {
            Logger.Instance.Debug(this);

            InitializeComponent();

            Loaded += StartPage_Loaded;
        }

        private void StartPage_Loaded(object? sender, EventArgs e)
        {
            Logger.Instance.Debug(this);

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                Logger.Instance.Debug(this, "Starting");

                await Task.Delay(1000);

                if (Configuration.Instance.IsDevelopment)
                {
                    Logger.Instance.Debug(this, "Dvelopement mode");

                    Application.Current.MainPage = new NavigationPage(new ConfigurationPage());
                    return;
                }
                else
                {
                    if (Configuration.Instance.IsWizardEnabled && !Configuration.Instance.IsWizardShown)
                    {
                        Logger.Instance.Debug(this, "Showing Wizard");

                        Application.Current.MainPage = new WebPage()
                        {
                            Route = Constants.ROUTE_WIZARD
                        };
                    }
                    else
                    {
                        Logger.Instance.Debug(this, "Showing MainPage");

                        Application.Current.MainPage = new MainPage();
                    }
                    return;
                }
            });
        }
    }
}
