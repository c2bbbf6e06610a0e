using QuaveVan.Models;
using QuaveVan.ViewModels;

namespace QuaveVan.Pages;

public partial class DownloadPage : ContentPage
{
    public DownloadPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Each appearance starts a new download in the background, so the page must not be shown again
    /// once it has switched.
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs off the UI thread so the spinner keeps turning during the download.
        Task.Run(async () =>
        {
            //  awaiting the download and decompression
            String path = await (BindingContext as DownloadViewModel).DownloadAppZip();

            //  setting the index path in the configuration
            Configuration.Instance.IndexPath = path;

            //  change to the main page
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Page swaps must happen on the main thread.
                try
                {
                    //  changing to the main page
                    Application.Current.MainPage = new MainPage();
                }
                catch (Exception ex)
                {
                    // Errors thrown before this point are not reported here.
                    Helpers.ErrorHelper.ManageException(this, ex);
                }
            });
        });
    }
}
