using QuaveVan.Helpers;
using QuaveVan.ViewModels;
using QuaveVan.Views;

namespace QuaveVan.Pages
{
    [QueryProperty(nameof(Route), nameof(Route))]
    public partial class WebPage : ContentPage
    {
        #region ViewModel
        public WebViewModel ViewModel { get; set; }
        #endregion

        #region WebView
        public DorbeRioWebView WebView => webView;
        #endregion

        #region Route
        public string Route
        {
            get => ViewModel.Route;
            set
            {
                // Shell applies the query property after construction, so the view model already
                // exists here.
                ViewModel.Route = value;
            }
        }
        #endregion

        public WebPage()
        {
            Logger.Instance.Debug(this);
            InitializeComponent();

            // BindingContext is set by InitializeComponent, so the view model is read only after
            // it runs.
            ViewModel = BindingContext as WebViewModel;
            ViewModel.InitWebView(webView);
        }

        protected override void OnAppearing()
        {
            Logger.Instance.Debug(this);
            base.OnAppearing();

            ViewModel.OnAppearing(webView);
        }

        protected override bool OnBackButtonPressed()
        {
            Logger.Instance.Debug(this);

            try
            {
                // Returning true consumes the back press so the page stays open while the browser
                // steps back; false lets the default navigation pop the page.
                if (ViewModel.CanGoBack)
                {
                    // The back step is queued on the main thread instead of awaited, because this
                    // override must return synchronously.
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await ViewModel.GoBack();
                    });

                    return true;
                }
                else
                {
                    return base.OnBackButtonPressed();
                }
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
                return base.OnBackButtonPressed();
            }
        }
    }
}
