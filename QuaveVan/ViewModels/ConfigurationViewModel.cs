/*
 * Backs the configuration screen. Its properties read and write the shared Configuration.Instance
 * directly instead of keeping fields, and its commands trigger platform login and logout, mode
 * toggles and the start of the app. Start is the exit point of the screen: it normalises the URL
 * and replaces Application.Current.MainPage with a download, main or web page. The choice depends
 * on the local-mode flag, whether a saved index file exists, and the wizard flags. Every method
 * wired to a command logs first, then hands any exception to ErrorHelper.ManageException so a
 * failure does not escape to the UI.
 */
using Newtonsoft.Json;
using QuaveVan.Helpers;
using QuaveVan.Models;
using QuaveVan.Pages;
using QuaveVan.Resources;
using System.IO;
using System.Windows.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System;

namespace QuaveVan.ViewModels
{
    public class ConfigurationViewModel : BaseViewModel
    {
        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Properties
        // ------------------------------------------------------------------------------------------------------------------------------------
        public ICommand StartCommand { get; }
        public ICommand ToggleIsLocalCommand { get; }
        public ICommand ToggleIsDownloadCommand { get; }
        public ICommand GoogleLoginCommand { get; }
        public ICommand GoogleLogoutCommand { get; }
        public ICommand AppleLoginCommand { get; }
        public ICommand FacebookLoginCommand { get; }
        public ICommand FacebookLogoutCommand { get; }

        public string Url
        {
            get { return Configuration.Instance.Url; }
            set
            {
                // Unlike SetProperty, these pass-through setters write to the configuration and
                // raise PropertyChanged every time, even when the value is unchanged.
                Configuration.Instance.Url = value;
                OnPropertyChanged(nameof(Url));
            }
        }

        public string LicenseDomain
        {
            get { return Configuration.Instance.LicenseDomain; }
            set
            {
                Configuration.Instance.LicenseDomain = value;
                OnPropertyChanged(nameof(LicenseDomain));
            }
        }

        public bool IsLocal
        {
            get { return Configuration.Instance.IsLocal; }
            set
            {
                Configuration.Instance.IsLocal = value;
                OnPropertyChanged(nameof(IsLocal));
            }
        }
        
        public bool IsDownload
        {
            get { return Configuration.Instance.IsDownload; }
            set
            {
                Configuration.Instance.IsDownload = value;
                OnPropertyChanged(nameof(IsDownload));
            }
        }

        /// <summary>
        /// The configuration is serialised anew with indented JSON formatting on every read.
        /// Nothing in this class raises PropertyChanged for it, so a binding shows the state from
        /// when it last read the property.
        /// </summary>
        public string ConfigurationAsJson
        {
            get
            {
                return JsonConvert.SerializeObject(Configuration.Instance, Newtonsoft.Json.Formatting.Indented);
            }
        }

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- ReadOnly
        // ------------------------------------------------------------------------------------------------------------------------------------
        public new string Title { get { return AppResources.Configuration + " - " + Configuration.Instance.Name; } }

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Constructors
        // ------------------------------------------------------------------------------------------------------------------------------------
        public ConfigurationViewModel() : base()
        {
            Helpers.Logger.Instance.Debug(this);

            try
            {
                // Each lambda ignores the command parameter and calls a private method that does
                // its own logging and exception handling.
                StartCommand = new Microsoft.Maui.Controls.Command(() => { Start(); });
                ToggleIsLocalCommand = new Microsoft.Maui.Controls.Command(() => { ToggleIsLocal(); });
                ToggleIsDownloadCommand = new Microsoft.Maui.Controls.Command(() => { ToggleIsDownload(); });
                GoogleLoginCommand = new Microsoft.Maui.Controls.Command(() => { GoogleLogin(); });
                GoogleLogoutCommand = new Microsoft.Maui.Controls.Command(() => { GoogleLogout(); });
                AppleLoginCommand = new Microsoft.Maui.Controls.Command(() => { AppleLogin(); });
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Methods
        // ------------------------------------------------------------------------------------------------------------------------------------
        #region Methods

        void AppleLogin()
        {
            Helpers.Logger.Instance.Debug(this);

            try
            {
                // The login service is resolved through DependencyService on each call. Its
                // callback receives the profile, which is serialised to JSON and shown in an
                // alert. BeginInvokeOnMainThread ensures the alert is shown on the UI thread,
                // whichever thread invokes the callback.
                DependencyService.Get<Dependency.IPlatformLoginService>().Login((profile) =>
                {
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        string serialized = JsonConvert.SerializeObject(profile);
                        await UIHelper.DisplayAlert(serialized);
                    });
                });
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }

        void GoogleLogin()
        {
            Helpers.Logger.Instance.Debug(this);

            try
            {
                // Uses the same service as AppleLogin, but the alert is awaited directly inside
                // the callback without switching to the main thread.
                DependencyService.Get<Dependency.IPlatformLoginService>().Login(async (profile) =>
                {
                    string serialized = JsonConvert.SerializeObject(profile);
                    await UIHelper.DisplayAlert(serialized);
                });
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }

        void GoogleLogout()
        {
            Helpers.Logger.Instance.Debug(this);

            try
            {
                DependencyService.Get<Dependency.IPlatformLoginService>().Logout();
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }

        void ToggleIsLocal()
        {
            Helpers.Logger.Instance.Debug(this);

            try
            {
                // Goes through the IsLocal property, so the configuration is updated and the
                // toggle's binding is notified in one step.
                IsLocal = !IsLocal;
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }

        void ToggleIsDownload()
        {
            Helpers.Logger.Instance.Debug(this);

            try
            {
                IsDownload = !IsDownload;
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }

        void Start()
        {
            Helpers.Logger.Instance.Debug(this);

            try
            {
                Configuration.Instance.Url = Configuration.Instance.Url?.TrimEnd('/');

                if (IsLocal)
                {
                    // The download page is chosen when no index path is stored, when the stored
                    // file no longer exists, or when IsDownload forces a fresh download. MainPage
                    // opens directly only when the index file is present and IsDownload is off.
                    if (string.IsNullOrEmpty(Configuration.Instance.IndexPath) || !File.Exists(Configuration.Instance.IndexPath) || IsDownload)
                    {
                        // Application.Current is asserted non-null. If it is null, the resulting
                        // exception goes to the catch below and no page changes.
                        Application.Current!.MainPage = new DownloadPage();
                    }
                    else
                    {
                        Application.Current!.MainPage = new MainPage();
                    }
                }
                else
                {
                    // In remote mode, a WebPage on Constants.ROUTE_WIZARD replaces the main page
                    // while IsWizardEnabled is true and IsWizardShown is false.
                    if (Configuration.Instance.IsWizardEnabled && !Configuration.Instance.IsWizardShown)
                    {
                        Application.Current!.MainPage = new WebPage { Route = Constants.ROUTE_WIZARD };
                    }
                    else
                    {
                        Application.Current!.MainPage = new MainPage();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }
        #endregion
    }
}
