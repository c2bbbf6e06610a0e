using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using QuaveVan.Helpers;
using QuaveVan.Models;
using QuaveVan.ViewModels;
using Plugin.FirebasePushNotifications;
using Plugin.FirebasePushNotifications.Model;

namespace QuaveVan.Pages
{
    public partial class MainPage : TabbedPage
    {
        public MainViewModel ViewModel => BindingContext as MainViewModel;

        // For Push Notifications authorization
        public AuthorizationStatus AuthorizationStatus { get; set; }

        // ===============================================
        // E V E N T S
        // ===============================================

        #region Events

        public MainPage()
        {
            Logger.Instance.Debug(this);

            InitializeComponent();

            // Permission and push registration are async, so they are queued on the main thread
            // instead of blocking the constructor; tab registration below runs before they finish.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                var authorized = true;
                AuthorizationStatus = await INotificationPermissions.Current.GetAuthorizationStatusAsync();
                // The user is prompted only when no decision exists yet; any other status leaves
                // authorized true and registration is still attempted.
                if (AuthorizationStatus == AuthorizationStatus.NotDetermined)
                    authorized = await INotificationPermissions.Current.RequestPermissionAsync();

                if (authorized)
                {
                    // Register for push
                    await IFirebasePushNotification.Current.RegisterForPushNotificationsAsync();
                    Logger.Instance.Debug(this, "Firebase Token: " + IFirebasePushNotification.Current.Token);
                }
            });

            // Register pages on the tabbar
            RegisterPages();

            // Logs the starting state, since the handler below fires only on later changes.
            Logger.Instance.Debug(this, string.Format("NetworkAccess: {0}", Connectivity.NetworkAccess));

            // Adds a connectivity handler
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
        }

        #endregion

        // ===============================================
        // I M P L E M E N T A T I O N S
        // ===============================================

        #region Implementations

        private void RegisterPages()
        {
            Logger.Instance.Debug(this);

            // Initializes the main view model
            ViewModel.TabbedPage = this;
            // Both dictionaries are keyed by tabInfo.Name, so they are cleared first; a duplicate
            // Name in the configuration still makes Add throw.
            ViewModel.TabPages.Clear();
            ViewModel.WebPages.Clear();

            // With no tabs configured the alert is shown and registration stops, leaving the view
            // model's page dictionaries empty.
            if (Configuration.Instance.Tabs == null || Configuration.Instance.Tabs.Count == 0)
            {
                // Alerts are queued on the main thread because this runs from the constructor,
                // before the page is shown.
                MainThread.BeginInvokeOnMainThread(async () => await UIHelper.DisplayAlert("You must specify at least one tab in the configuration file.", "Configuration Error"));
                return;
            }

            // The XAML declares a fixed set of NavigationPage tabs; configuration can only use or
            // hide them, never add more, so more tabs than children is rejected.
            if (Configuration.Instance.Tabs.Count > Children.Count)
            {
                MainThread.BeginInvokeOnMainThread(async () => await UIHelper.DisplayAlert($"You cannot specify more than {Children.Count} tabs in the configuration file.", "Configuration Error"));
                return;
            }

            // Remove extra pages
            if (Configuration.Instance.Tabs.Count < Children.Count)
            {
                // Trims the XAML-declared tabs from the end down to the configured count, so tab i
                // always lines up with Tabs[i]. With 4 children and 2 tabs, indices 3 and 2 are
                // removed.
                for (var ci = Children.Count - 1; ci > Configuration.Instance.Tabs.Count - 1; ci--)
                    Children.RemoveAt(ci);
            }

            // Run throghout all the tabs in confiration file
            for (var i = 0; i < Configuration.Instance.Tabs.Count; i++)
            {
                // Our tab
                var tabInfo = Configuration.Instance.Tabs[i];

                // Our tab navigation page
                var tabPage = (NavigationPage)Children[i];

                // Set page title and icon
                tabPage.IconImageSource = tabInfo.Icon;
                // Title is a resource key looked up in AppResources; a key with no entry leaves
                // the tab without a title.
                tabPage.Title = QuaveVan.Resources.AppResources.ResourceManager.GetString(tabInfo.Title);

                // Our web page
                var webPage = (WebPage)tabPage.RootPage;
                webPage.Route = tabInfo.Route;

                // Whether the tab has a badge to display
                if (tabInfo.HasBadge)
                {
                    // Adds the binding to reflect changes on the badge: the cart tab shows the cart
                    // count, any other tab the badge its own web app sets.
                    tabPage.SetBinding(Views.Badge.TabBadge.BadgeTextProperty, tabInfo.Name == "cart" ? new Binding(nameof(ViewModel.CartBadge)) : new Binding(nameof(WebViewModel.Badge), source: webPage.ViewModel));
                    // Badge bindings resolve against the page's binding context, the
                    // MainViewModel, so color changes there update the badge.
                    tabPage.SetBinding(Views.Badge.TabBadge.BadgeColorProperty, new Binding(nameof(ViewModel.ColorBadgeBackground)));
                    tabPage.SetBinding(Views.Badge.TabBadge.BadgeTextColorProperty, new Binding(nameof(ViewModel.ColorBadgeText)));
                }

                // Adds the tab page to the view model
                ViewModel.TabPages.Add(tabInfo.Name, tabPage);

                // Adds the web page
                ViewModel.WebPages.Add(tabInfo.Name, webPage);
            }
        }

        #region Connectivity

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            Logger.Instance.Debug(this);

            // Exceptions are routed to ErrorHelper so a failure while logging does not escape the
            // event handler.
            try
            {
                var access = e.NetworkAccess;
                Logger.Instance.Debug(this, $"NetworkAccess: {access}");

                // Available network profiles
                var profiles = e.ConnectionProfiles;
                if (profiles is not null)
                    foreach (var profile in profiles)
                        Logger.Instance.Debug(this, $"ConnectionProfile: {profile}");

                // Connection available: Internet
                if (e.NetworkAccess == NetworkAccess.Internet)
                    Logger.Instance.Debug(this, "Internet available");
                else
                    Logger.Instance.Debug(this, "Internet unavailable");
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }

        #endregion

        #endregion
    }
}
