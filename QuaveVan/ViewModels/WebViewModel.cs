/*
 * Backs a page that hosts a web app in a native web view and bridges the two sides in both
 * directions. Once OnAppearing hands over the view, InitWebView hooks its navigation events and
 * RegisterWebActions exposes named native functions that the page's script can call, mostly
 * returning true on success and false after an exception. Native events such as keyboard changes,
 * header button taps, barcode results and push notifications travel the other way through
 * InvokeWebApp on the UI thread. Login info, the device code and cross-tab broadcasts are shared
 * through Preferences, a static lock and the MainViewModel's collection of web pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Timers;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using System.Windows.Input;
using QuaveVan.Dependency;
using QuaveVan.Pages;
using QuaveVan.Views;
using QuaveVan.Helpers;
using QuaveVan.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CommunityToolkit.Mvvm.Messaging;
using System.Reflection;
using System.Resources;
using System.Diagnostics.Metrics;
using System.Web;
using Microsoft.Maui.Storage;

namespace QuaveVan.ViewModels
{
    /// <summary>
    /// Each instance drives one DorbeRioWebView. Several instances can live side by side, one per
    /// tab page in MainViewModel.WebPages, and they reach each other only through
    /// InvokeOnOtherWebviews.
    /// </summary>
    public class WebViewModel : BaseViewModel
    {
        private const string SPINNER_RESOURCE_NAME = "QuaveVan.Assets.Spinner.html";
        private const int AUTOFOCUS_INTERVAL_SECS = 2;
        private const string PREFS_LOGIN_INFO = "LoginInfo";
        private const string PREFS_UNIQUE_DEVICE_CODE = "UniqueDeviceCode";
        private const string UPDATE_LOGIN_INFO = "UpdateLoginInfo";
        private const string UPDATE_CART = "UpdateCart";
        private const string NAVIGATE = "Navigate";
        private const string KEYBOARD_SHOWN = "KeyboardShown";
        private const string KEYBOARD_HIDDEN = "KeyboardHidden";
        private const string SCROLL_TOP = "ScrollTop";
        private const string BROADCAST_RECEIVE = "BroadcastReceive";
        private const string BARCODE_SCANNED = "BarcodeScanned";

        /// <summary>
        /// Static, so it is shared by every WebViewModel. This makes the read-then-write of the
        /// device code atomic across all tabs, not only within one instance.
        /// </summary>
        private static readonly object uniqueDeviceCodeLock = new object();
        private bool _isAutoFocusEnabled;
        #region INotifyPropertyChanged Implementation
        public ICommand GoBackCommand { get; }
        public ICommand NavigateRootCommand { get; }
        public ICommand MenuToggleCommand { get; }
        public ICommand ReloadCommand { get; }
        public ICommand ErrorCommand { get; }
        public ICommand HeaderButtonCommand { get; }
        public ICommand OpenConfigurationPageCommand { get; }
        public ICommand ScrollTopCommand { get; }
        public bool IsWebAppReady { get; set; } = false;
        /// <summary>
        /// Looked up again on every access rather than cached, so it follows whatever page is
        /// currently the application's root. It is null whenever that root page's binding context
        /// is not a MainViewModel, which is why callers check it before use.
        /// </summary>
        public MainViewModel MainViewModel
        {
            get
            {
                return Application.Current.MainPage.BindingContext as MainViewModel;
            }
        }
        protected string _badge = string.Empty;
        protected string _route;
        /// <summary>
        /// Setting a route rebuilds Uri, which raises a change notification through SetProperty.
        /// The getter returns the bare route, and SetWebAppReady compares it with "home".
        /// </summary>
        public string Route
        {
            get { return _route; }
            set 
            { 
                _route = value;

                // In local mode the URL is built by plain concatenation. For example, IndexPath
                // "index.html", hash routing on and route "home" give "index.html#/home"; with
                // hash routing off the result is "index.html/home".
                if (Configuration.Instance.IsLocal)
                {
                    Uri = Configuration.Instance.IndexPath + (Configuration.Instance.IsHashRoute ? "#" : "") + "/" + _route;
                }
                else
                {
                    // In remote mode the route is resolved against the configured URL with
                    // standard relative-URI rules. With a base ending in "/app/", route "home"
                    // becomes ".../app/home", or ".../app/#/home" with hash routing. If the base
                    // lacks a trailing slash, its last segment is replaced rather than extended.
                    Uri = new Uri(new Uri(Configuration.Instance.Url), (Configuration.Instance.IsHashRoute ? "#/" : "") + _route).ToString();
                }                
            }
        }
        
        protected string _uri;
        public string Uri        
        { 
            get 
            { 
                return _uri;
            }
            set
            {
                SetProperty(ref _uri, value);
                Logger.Instance.Debug(this, "WebView.Uri = " + _uri);
            }
        }

        /// <summary>
        /// Holds the names of the web app's views in the order ViewInit reports them; ViewDestroy
        /// pops them. Reload clears it.
        /// </summary>
        public Stack<string> History { get; } = new Stack<string>();

        protected bool isNavigationFailed;
        /// <summary>
        /// Set by WebView_Navigated when a load does not succeed, and cleared by Reload.
        /// </summary>
        public bool IsNavigationFailed
        {
            get { return isNavigationFailed; }
            set
            {
                SetProperty(ref isNavigationFailed, value);
            }
        }

        public string Badge
        {
            get { return _badge; }
            set { SetProperty(ref _badge, value); }
        }
        /// <summary>
        /// Both button collections stay the same ObservableCollection instances when
        /// SetHeaderButtons runs, because it clears and refills them in place. Bound views
        /// therefore receive item notifications instead of a property change.
        /// </summary>
        protected ObservableCollection<HeaderButton> _leftButtons = new ObservableCollection<HeaderButton>();
        public ObservableCollection<HeaderButton> LeftButtons 
        { 
            get 
            {
                return _leftButtons; 
            }
            set
            {
                SetProperty(ref _leftButtons, value);
            }
        }
        protected ObservableCollection<HeaderButton> _rightButtons = new ObservableCollection<HeaderButton>();
        public ObservableCollection<HeaderButton> RightButtons 
        { 
            get 
            {
                return _rightButtons;
            }
            set
            {
                SetProperty(ref _rightButtons, value);
            }
        }
        public bool IsDevelopment
        {
            get
            {
                return Configuration.Instance.IsDevelopment;
            }
        }
        /// <summary>
        /// The bottom entry of History is the web app's first view, so going back is only possible
        /// with at least two entries. For example, ViewInit("home") then ViewInit("detail") gives a
        /// count of 2, so this is true.
        /// </summary>
        public bool CanGoBack
        {
            get
            {
                return History.Count > 1;
            }
        }

        #endregion INotifyPropertyChanged Implementation
        public DorbeRioWebView WebView { get; set; }
        /// <summary>
        /// Builds the commands and subscribes to keyboard events. The web view itself is not
        /// available yet: every handler that uses WebView depends on OnAppearing having passed it
        /// in first. A failure here is routed to ErrorHelper rather than thrown, so the instance
        /// can exist with some commands left null.
        /// </summary>
        public WebViewModel()
        {
            Logger.Instance.Debug(this);

            try
            {
                Logger.Instance.Debug(this, "Initialize commands");
                // These commands start their async work without the Command awaiting it. Each
                // target method catches its own exceptions, so faults never escape into the
                // command.
                NavigateRootCommand = new Command(async () => await NavigateRoot());
                ReloadCommand = new Command(async () => await Reload());
                GoBackCommand = new Command(async () => await GoBack());
                MenuToggleCommand = new Command(async () => await MenuToggle());
                ErrorCommand = new Command(() => { Error(); });
                // The command parameter is the name of a web app function, taken from the tapped
                // HeaderButton. HeaderButtonClicked calls it directly.
                HeaderButtonCommand = new Command<string>((callback) => HeaderButtonClicked(callback));
                OpenConfigurationPageCommand = new Command(() => OpenConfigurationPage());
                ScrollTopCommand = new Command(() => ScrollTop());
                Logger.Instance.Debug(this, "Commands initialized");

                Logger.Instance.Debug(this, "Initializing dependency services events");
                // Two separate DependencyService lookups are made. The handlers stay subscribed
                // for the life of the service instance, and nothing in this class removes them.
                DependencyService.Get<IKeyboardService>().KeyboardIsShown += WebViewModel_KeyboardIsShown;
                DependencyService.Get<IKeyboardService>().KeyboardIsHidden += WebViewModel_KeyboardIsHidden;
                Logger.Instance.Debug(this, "Dependency services events initialized");
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        /// <summary>
        /// Registered as the web app's "BarcodeScan" entry point. It returns true once the
        /// UI-thread work has been queued, not once any scan has finished.
        /// </summary>
        private bool BarcodeScan(JObject data)
        {
            Logger.Instance.Debug(this);

            try
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        Logger.Instance.Debug(this, "Scanning...");
                    }
                    catch(Exception e)
                    {
                        ErrorHelper.ManageException(this, e);
                    }
                });
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Forwards a scanned value to the web app's BarcodeScanned function on the UI thread. If
        /// the web app has no such function, the MissingMethodException is only logged at debug
        /// level; other errors go to ErrorHelper tagged with the same name.
        /// </summary>
        private void BarcodeScanned(string barcode)
        {
            Logger.Instance.Debug(this, "Barcode: " + barcode, BARCODE_SCANNED);
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await WebView.InvokeWebApp<string>(BARCODE_SCANNED, barcode);
                }
                catch (MissingMethodException e)
                {
                    Logger.Instance.Debug(this, e.Message, BARCODE_SCANNED);
                }
                catch (Exception e)
                {
                    ErrorHelper.ManageException(this, e, null, null, BARCODE_SCANNED);
                }
            });
        }

        /// <summary>
        /// Relays the hidden keyboard's height to the web app so it can restore its layout. The
        /// event may arrive on any thread, so the call is marshalled to the main thread first.
        /// </summary>
        private void WebViewModel_KeyboardIsHidden(object sender, KeyboardServiceEventArgs e)
        {
            Logger.Instance.Debug(this, $"KeyboardHeight: {e.KeyboardHeight}");

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await WebView.InvokeWebApp<int>(KEYBOARD_HIDDEN, e.KeyboardHeight);
                }
                catch (MissingMethodException ex)
                {
                    Logger.Instance.Debug(this, ex.Message);
                }
                catch (Exception ex)
                {
                    ErrorHelper.ManageException(this, ex);
                }
            });
        }

        /// <summary>
        /// Counterpart of the hidden handler. It sends the shown keyboard's height under
        /// KeyboardShown, with the same treatment of a missing web function.
        /// </summary>
        private void WebViewModel_KeyboardIsShown(object sender, KeyboardServiceEventArgs e)
        {
            Logger.Instance.Debug(this, $"KeyboardHeight: {e.KeyboardHeight}");

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await WebView.InvokeWebApp<int>(KEYBOARD_SHOWN, e.KeyboardHeight);
                }
                catch (MissingMethodException ex)
                {
                    Logger.Instance.Debug(this, ex.Message);
                }
                catch (Exception ex)
                {
                    ErrorHelper.ManageException(this, ex);
                }
            });
        }

        /// <summary>
        /// Asks the web app to scroll to the top. Because this is only dispatched, the command
        /// returns before the script has run.
        /// </summary>
        private void ScrollTop()
        {
            Logger.Instance.Debug(this);
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await WebView.InvokeWebApp(SCROLL_TOP);
                }
                catch(MissingMethodException e)
                {
                    Logger.Instance.Debug(this, e.Message, SCROLL_TOP);
                }
                catch (Exception e)
                {
                    ErrorHelper.ManageException(this, e, null, null, SCROLL_TOP);
                }
            });
        }

        /// <summary>
        /// Replaces the whole root page with a navigation page around the configuration screen.
        /// MainViewModel will therefore resolve to null until a page bound to a MainViewModel
        /// becomes the root again.
        /// </summary>
        private void OpenConfigurationPage()
        {
            Logger.Instance.Debug(this);

            try
            {
                Application.Current.MainPage = new NavigationPage(new ConfigurationPage());
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

        }

        /// <summary>
        /// Calls the script function named in the button's callback. Unlike most handlers here,
        /// unexpected errors are only logged as warnings rather than passed to ErrorHelper.
        /// </summary>
        private void HeaderButtonClicked(string callback)
        {
            Logger.Instance.Debug(this);

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await WebView.InvokeWebApp(callback);
                }
                catch (MissingMethodException e)
                {
                    Logger.Instance.Debug(this, e.Message);
                }
                catch (Exception e)
                {
                    Logger.Instance.Warn(this, e?.ToString());
                }
            });
        }

        /// <summary>
        /// Target of ErrorCommand. It throws and immediately catches an exception so that the
        /// ErrorHelper.ManageException path can be triggered from the UI.
        /// </summary>
        private void Error()
        {
            Logger.Instance.Debug(this);

            try
            {
                throw new Exception("Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua.");
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        /// <summary>
        /// Entry point for the hosting page each time it appears. It passes the page's web view on
        /// to InitWebView.
        /// </summary>
        public void OnAppearing(DorbeRioWebView webView)
        {
            Logger.Instance.Debug(this);
            try
            {
                InitWebView(webView);
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        /// <summary>
        /// Adopts the web view only on the first call that supplies a non-null one. Later calls
        /// neither replace it nor add duplicate navigation handlers. RegisterWebActions still runs
        /// on every call, so the function table is registered again each time the page appears.
        /// </summary>
        public void InitWebView(DorbeRioWebView webView)
        {
            try
            {
                if (WebView == null && webView != null)
                {
                    WebView = webView;
                    WebView.Navigating += WebView_Navigating;
                    WebView.Navigated += WebView_Navigated;
                }

                RegisterWebActions();
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        /// <summary>
        /// Publishes the names the web app can call, each mapped to a handler with its input and
        /// output types. Those types tell RegisterFunction how to convert arguments and results.
        /// Renaming any string here breaks the matching call in the web app, and WebView must
        /// already be set.
        /// </summary>
        private void RegisterWebActions()
        {
            Logger.Instance.Debug(this);

            WebView.RegisterFunction<string, object>("DisplayAlert", (msg) => DisplayAlert(msg));
            WebView.RegisterFunction<string, bool>("ViewInit", ViewInit);
            WebView.RegisterFunction<string, bool>("ViewDestroy", ViewDestroy);
            WebView.RegisterFunction<JObject, bool>("SetLoginInfo", SetLoginInfo);
            WebView.RegisterFunction<object, LoginInfo>("GetLoginInfo", GetLoginInfo);
            WebView.RegisterFunction<object, bool>("Logout", Logout);
            WebView.RegisterFunction<string, bool>("SetTitle", SetTitle);
            WebView.RegisterFunction<string, bool>("SetBadge", SetBadge);
            WebView.RegisterFunction<string, bool>("SetCartBadge", SetCartBadge);
            WebView.RegisterFunction<string, bool>("SetUniqueDeviceCode", SetUniqueDeviceCode);
            WebView.RegisterFunction<object, string>("GetUniqueDeviceCode", GetUniqueDeviceCode);
            WebView.RegisterFunction<object, bool>(UPDATE_CART, UpdateCart);
            WebView.RegisterFunction<object, bool>("Start", Start);
            WebView.RegisterFunction<object, bool>("Wizard", Wizard);
            WebView.RegisterFunction<object, bool>("IsNativeWebView", IsNativeWebView);
            WebView.RegisterFunction<JObject, bool>("NavigateTab", NavigateTab);
            WebView.RegisterFunction<JObject, bool>("LogDebug", LogDebug);
            WebView.RegisterFunction<JObject, bool>("LogInfo", LogInfo);
            WebView.RegisterFunction<JObject, bool>("LogWarn", LogWarn);
            WebView.RegisterFunction<JObject, bool>("LogError", LogError);
            WebView.RegisterFunction<object, PushInfo>("GetPushInfo", GetPushInfo);
            WebView.RegisterFunction<object, bool>("SetWebAppReady", SetWebAppReady);
            WebView.RegisterFunction<object, bool>("GoogleLogin", GoogleLogin);
            WebView.RegisterFunction<object, bool>("GoogleLogout", GoogleLogout);
            WebView.RegisterFunction<object, bool>("AppleLogin", AppleLogin);
            WebView.RegisterFunction<object, bool>("AppleLogout", AppleLogout);
            WebView.RegisterFunction<object, bool>("WebReload", WebReload);
            WebView.RegisterFunction<JArray, bool>("SetLeftButtons", SetLeftButtons);
            WebView.RegisterFunction<JArray, bool>("SetRightButtons", SetRightButtons);
            WebView.RegisterFunction<string, bool>("PhoneCall", PhoneCall);
            WebView.RegisterFunction<object, Configuration>("GetNativeConfiguration", GetNativeConfiguration);
            WebView.RegisterFunction<object, string>("GetNativeVersion", GetNativeVersion);
            WebView.RegisterFunction<JObject, bool>("SetLicense", SetLicense);
            WebView.RegisterFunction<JObject, bool>("BroadcastSend", BroadcastSend);
            WebView.RegisterFunction<JObject, bool>("BarcodeScan", BarcodeScan);
            WebView.RegisterFunction<string, bool>("OpenUrl", OpenUrl);
        }

        /// <summary>
        /// Parameterless form. Passing a null object makes the generic overload call the script
        /// function with no argument.
        /// </summary>
        private void InvokeOnOtherWebviews(string methodName)
        {
            Logger.Instance.Debug(this);
            InvokeOnOtherWebviews<object>(methodName, null);
        }

        /// <summary>
        /// Fans a call out to every other tab's web view, skipping this one by reference
        /// comparison. Each target gets its own main-thread dispatch, and a failure in one is
        /// logged as a warning without stopping the rest. A null obj switches to the no-argument
        /// InvokeWebApp, which is how Logout signals that login info is gone.
        /// </summary>
        private void InvokeOnOtherWebviews<T>(string methodName, T obj)
        {
            Logger.Instance.Debug(this);
            if (MainViewModel != null && MainViewModel.WebPages != null)
            {
                foreach (WebPage webPage in MainViewModel.WebPages.Values)
                {
                    if (webPage.WebView != WebView)
                    {
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {
                        try
                        {
                            if(obj != null)
                            {
                                // Each loop iteration has its own webPage variable under C#
                                // foreach rules, so every queued lambda targets the page it was
                                // created for.
                                await webPage.WebView.InvokeWebApp<T>(methodName, obj);
                            }
                            else
                            {
                                await webPage.WebView.InvokeWebApp(methodName);
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.Warn(this, e?.ToString());
                        }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Relays any JSON the web app sends to the BroadcastReceive function of every other tab.
        /// The sending tab never receives its own message.
        /// </summary>
        private bool BroadcastSend(JObject obj)
        {
            Logger.Instance.Debug(this);

            try
            {
                InvokeOnOtherWebviews<JObject>(BROADCAST_RECEIVE, obj);

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Looks for a configuration object inside the license payload and reads its internal-URLs
        /// entry as a JSON string, for example "[\"a\",\"b\"]", then deserializes that into a
        /// string array. A null payload, a missing configuration key or an empty value leaves the
        /// current InternalUrls untouched but still returns true.
        /// </summary>
        private bool SetLicense(JObject obj)
        {
            Logger.Instance.Debug(this);

            try
            {
                if (obj != null)
                {
                    if(obj.ContainsKey(Constants.LICENSE_KEY_CONFIGURATION))
                    {
                        // The inner value is itself serialized JSON text rather than a JSON array,
                        // which is why it is read as a string and parsed a second time.
                        string json = obj[Constants.LICENSE_KEY_CONFIGURATION].Value<string>(Constants.CONFIGURATION_KEY_INTERNAL_URLS);
                        if (!string.IsNullOrEmpty(json))
                        {
                            Configuration.Instance.InternalUrls = JsonConvert.DeserializeObject<string[]>(json);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Builds a tel: URI from the number exactly as given, with no validation or formatting,
        /// and hands it to the platform URL opener.
        /// </summary>
        private bool PhoneCall(string number)
        {
            Logger.Instance.Debug(this);

            try
            {
                DependencyService.Get<IDeviceService>().OpenUrl("tel:" + number);

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Opens any URL through the device service. Unlike in-page navigation, this path does not
        /// consult UIHelper.IsInternalUrl.
        /// </summary>
        private bool OpenUrl(string url)
        {
            Logger.Instance.Debug(this);

            try
            {
                DependencyService.Get<IDeviceService>().OpenUrl(url);

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Converts the JSON array into HeaderButton objects. A null array yields a null list,
        /// which SetHeaderButtons treats as "keep the current buttons".
        /// </summary>
        private bool SetLeftButtons(JArray list)
        {
            Logger.Instance.Debug(this);

            try
            {
                List<HeaderButton> buttons = list?.ToObject<List<HeaderButton>>();
                SetHeaderButtons(LeftButtons, buttons);

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        private bool SetRightButtons(JArray list)
        {
 
            Logger.Instance.Debug(this);

            try
            {
                List<HeaderButton> buttons = list?.ToObject<List<HeaderButton>>();
                SetHeaderButtons(RightButtons, buttons);

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Replaces the collection's contents only when at least one button arrives. A null or
        /// empty list leaves the existing buttons in place, so the web app cannot clear the header
        /// by sending an empty array.
        /// </summary>
        private void SetHeaderButtons(ObservableCollection<HeaderButton> list, List<HeaderButton> buttons)
        {
            Logger.Instance.Debug(this);

            if(buttons?.Count > 0)
            {
                list.Clear();
                foreach (HeaderButton button in buttons)
                {
                    // Text that is a single HTML entity is decoded before display. For example
                    // "&amp;" becomes "&". Other text, including entities embedded mid-string, is
                    // shown as given.
                    if (button.Text != null && button.Text.StartsWith("&") && button.Text.EndsWith(";"))
                    {
                        button.Text = HttpUtility.HtmlDecode(button.Text);
                    }

                    list.Add(button);
                }
            }
        }

        /// <summary>
        /// Switches the tabbed page to the named tab. The tab must exist in both TabPages and
        /// WebPages, which keeps NavigateTab's later WebPages lookup from missing. After switching,
        /// it broadcasts the page under the tab-select message. Returns false when any link in the
        /// chain is absent.
        /// </summary>
        private bool SelectTab(string tabName)
        {
            Logger.Instance.Debug(this, "tabName: " + tabName);

            try
            {
                if (MainViewModel != null)
                {
                    if (MainViewModel.TabbedPage != null)
                    {
                        if(MainViewModel.TabPages != null)
                        {
                            if(MainViewModel.TabPages.ContainsKey(tabName))
                            {
                                if (MainViewModel.WebPages.ContainsKey(tabName))
                                {
                                    Page page = MainViewModel.TabPages[tabName];
                                    if(page != null)
                                    {
                                        MainViewModel.TabbedPage.CurrentPage = page;
                                        try
                                        {
                                            // Delivery runs recipient handlers synchronously. A
                                            // TargetInvocationException from one of them is only
                                            // logged, so the tab switch still counts as
                                            // successful.
                                            WeakReferenceMessenger.Default.Send(page, Constants.MESSAGING_CENTER_TAB_SELECT);
                                        }
                                        catch (TargetInvocationException e)
                                        {
                                            Logger.Instance.Debug(this, e.Message);
                                        }
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Converts the raw JSON into a NavigateTabInfo and hands it to the typed overload, which
        /// selects the tab and forwards the request.
        /// </summary>
        private bool NavigateTab(JObject navigateTabInfo)
        {
            Logger.Instance.Debug(this);

            try
            {
                NavigateTabInfo navInfo = navigateTabInfo.ToObject<NavigateTabInfo>();
                return NavigateTab(navInfo);
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// If the tab is selected, the same navigation info is passed to that tab's Navigate
        /// function on the UI thread. The method returns true whether or not the tab was found;
        /// only an exception produces false.
        /// </summary>
        private bool NavigateTab(NavigateTabInfo navigateTabInfo)
        {
            Logger.Instance.Debug(this);

            try
            {
                string json = JsonConvert.SerializeObject(navigateTabInfo);
                Logger.Instance.Debug(this, json);

                if (SelectTab(navigateTabInfo.TabName))
                {
                    WebPage webPage = MainViewModel.WebPages[navigateTabInfo.TabName];
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await webPage.WebView.InvokeWebApp<NavigateTabInfo>(NAVIGATE, navigateTabInfo);
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.Warn(this, e?.ToString());
                        }
                    });
                }

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// The four log entry points share a shape. The payload is mapped onto LoggerInfo and
        /// re-serialized, so only that type's fields reach the native log. Failures are written
        /// directly with Logger.Error and returned as false rather than being passed to
        /// ErrorHelper.
        /// </summary>
        public bool LogDebug(JObject loggerInfo)
        {
            try
            {
                LoggerInfo logger = loggerInfo.ToObject<LoggerInfo>();
                Logger.Instance.Debug(this, JsonConvert.SerializeObject(logger));

                return true;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(this, e);
                return false;
            }
        }

        public bool LogInfo(JObject loggerInfo)
        {
            try
            {
                LoggerInfo logger = loggerInfo.ToObject<LoggerInfo>();
                Logger.Instance.Info(this, JsonConvert.SerializeObject(logger));
                return true;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(this, e);
                return false;
            }
        }

        public bool LogWarn(JObject loggerInfo)
        {
            try
            {
                LoggerInfo logger = loggerInfo.ToObject<LoggerInfo>();
                Logger.Instance.Warn(this, JsonConvert.SerializeObject(logger));
                return true;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(this, e);
                return false;
            }
        }

        public bool LogError(JObject loggerInfo)
        {
            try
            {
                LoggerInfo logger = loggerInfo.ToObject<LoggerInfo>();
                Logger.Instance.Error(this, JsonConvert.SerializeObject(logger));
                return true;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(this, e);
                return false;
            }
        }

        /// <summary>
        /// Always returns true. The web app can use a successful call to detect that it is running
        /// inside this native host.
        /// </summary>
        private bool IsNativeWebView(object data)
        {
            Logger.Instance.Debug(this);
            return true;
        }

        /// <summary>
        /// Called by the web app once it has started. It records readiness here and on
        /// MainViewModel when one is bound. Only the tab whose route is exactly "home" flushes
        /// queued push notifications, so those are delivered once, by that tab.
        /// </summary>
        private bool SetWebAppReady(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                IsWebAppReady = true;
                if(MainViewModel != null)
                {
                    MainViewModel.IsWebAppReady = IsWebAppReady;
                }

                if (Route == "home")
                {
                    PushNotificationHelper.NotifyQueuedNotifications();
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Starts the platform login. The result arrives later through the callback and is pushed
        /// to the web app by SetGoogleLogin, so true only means the login was started.
        /// </summary>
        private bool GoogleLogin(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                DependencyService.Get<IPlatformLoginService>().Login(socialLoginInfo =>
                {
                    SetGoogleLogin(socialLoginInfo);
                });

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// The login callback may run off the main thread, so the result is marshalled before
        /// calling the web app's SetGoogleLogin.
        /// </summary>
        private void SetGoogleLogin(SocialLoginInfo socialLoginInfo)
        {
            Logger.Instance.Debug(this);

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await WebView.InvokeWebApp<SocialLoginInfo>("SetGoogleLogin", socialLoginInfo);
                }
                catch (Exception e)
                {
                    Logger.Instance.Warn(this, e?.ToString());
                }
            });
        }

        /// <summary>
        /// Signs out through the same platform login service that GoogleLogin used.
        /// </summary>
        private bool GoogleLogout(object arg)
        {
            Logger.Instance.Debug(this);

            try
            {
                DependencyService.Get<IPlatformLoginService>().Logout();

                return true;
            }
            catch(Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Uses the same IPlatformLoginService.Login call as GoogleLogin. Only the callback
        /// differs, sending the result to the web app's SetAppleLogin.
        /// </summary>
        private bool AppleLogin(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                DependencyService.Get<IPlatformLoginService>().Login(socialLoginInfo =>
                {
                    SetAppleLogin(socialLoginInfo);
                });

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Same platform logout call as GoogleLogout.
        /// </summary>
        private bool AppleLogout(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                DependencyService.Get<IPlatformLoginService>().Logout();
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Marshals the login result to the main thread and passes it to the web app's
        /// SetAppleLogin.
        /// </summary>
        private void SetAppleLogin(SocialLoginInfo socialLoginInfo)
        {
            Logger.Instance.Debug(this);

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await WebView.InvokeWebApp<SocialLoginInfo>("SetAppleLogin", socialLoginInfo);
                }
                catch (Exception e)
                {
                    Logger.Instance.Warn(this, e?.ToString());
                }
            });
        }

        /// <summary>
        /// Marks the wizard as not shown and makes a standalone WebPage on the wizard route the
        /// application's root. While it is root, MainViewModel is null and the tab-related handlers
        /// do nothing.
        /// </summary>
        private bool Wizard(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                Configuration.Instance.IsWizardShown = false;
                Application.Current.MainPage = new WebPage()
                {
                    Route = Constants.ROUTE_WIZARD
                };
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }
        /// <summary>
        /// Marks the wizard as done and rebuilds the main page. The previous root page and its web
        /// views are dropped.
        /// </summary>
        private bool Start(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                Configuration.Instance.IsWizardShown = true;
                Application.Current.MainPage = new MainPage();
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Puts the cart count on MainViewModel so it is shared by the tab bar. A null badge
        /// becomes an empty string.
        /// </summary>
        private bool SetCartBadge(string badge)
        {
            Logger.Instance.Debug(this, badge);

            try
            {
                if (MainViewModel != null)
                {
                    MainViewModel.CartBadge = badge ?? string.Empty;
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Tells every other tab to refresh its cart. The sending tab is expected to have updated
        /// itself already.
        /// </summary>
        private bool UpdateCart(object data)
        {
            Logger.Instance.Debug(this, (string)null, UPDATE_CART);

            try
            {
                InvokeOnOtherWebviews(UPDATE_CART);

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e, null, null, UPDATE_CART);
            }

            return false;
        }

        /// <summary>
        /// Sets this tab's own badge. A null value is stored as an empty string so bindings never
        /// see null.
        /// </summary>
        private bool SetBadge(string badge)
        {
            Logger.Instance.Debug(this, badge);

            try
            {
                Badge = badge ?? string.Empty;
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Title comes from BaseViewModel; assigning it there is what updates the bound page title.
        /// </summary>
        private bool SetTitle(string title)
        {
            Logger.Instance.Debug(this, title);

            try
            {
                Title = title;
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// The alert is only queued on the main thread, so the value returned to the web app is
        /// sent before the user has dismissed the dialog.
        /// </summary>
        private object DisplayAlert(string msg)
        {
            Logger.Instance.Debug(this, msg);

            try
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await UIHelper.DisplayAlert(msg, "Native");

                });

                string arg1 = "Jane";
                string arg2 = "Doe";
                return new { arg1, arg2 };
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return null;
        }

        /// <summary>
        /// Normalizes the incoming JSON through LoginInfo before saving it, so only that type's
        /// fields are persisted. The saved object is also sent to every other tab's
        /// UpdateLoginInfo, which keeps all tabs logged in as the same user.
        /// </summary>
        private bool SetLoginInfo(JObject loginInfo)
        {
            Logger.Instance.Debug(this);

            try
            {
                LoginInfo newLoginInfo = loginInfo.ToObject<LoginInfo>();
                string json = JsonConvert.SerializeObject(newLoginInfo);

                Preferences.Set(PREFS_LOGIN_INFO, json);

                InvokeOnOtherWebviews(UPDATE_LOGIN_INFO, newLoginInfo);

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Returns null when nothing has been saved, when the saved text is empty, or when
        /// deserialization fails; the last case is also reported to ErrorHelper.
        /// </summary>
        private LoginInfo GetLoginInfo(object data)
        {
            Logger.Instance.Debug(this);
            try
            {
                string json = Preferences.Get(PREFS_LOGIN_INFO, null);
                if (!string.IsNullOrEmpty(json))
                {
                    return JsonConvert.DeserializeObject<LoginInfo>(json);
                }
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return null;
        }

        /// <summary>
        /// Write-once. The code is stored only if none exists yet, and later calls return false
        /// without overwriting it. The shared lock stops two tabs from both passing the emptiness
        /// check and writing different codes.
        /// </summary>
        private bool SetUniqueDeviceCode(string uniqueDeviceCode)
        {
            lock (uniqueDeviceCodeLock)
            {
                Logger.Instance.Debug(this, uniqueDeviceCode);
                try
                {
                    if (string.IsNullOrEmpty(Preferences.Get(PREFS_UNIQUE_DEVICE_CODE, null)))
                    {
                        Preferences.Set(PREFS_UNIQUE_DEVICE_CODE, uniqueDeviceCode);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    ErrorHelper.ManageException(this, e);
                }
                return false;
            }
        }

        /// <summary>
        /// Reads under the same lock as the setter. Returns null, not an empty string, when no code
        /// has been stored yet.
        /// </summary>
        private string GetUniqueDeviceCode(object data)
        {
            lock (uniqueDeviceCodeLock)
            {
                Logger.Instance.Debug(this);

                try
                {
                    string uniqueDeviceCode = Preferences.Get(PREFS_UNIQUE_DEVICE_CODE, null);
                    if (!string.IsNullOrEmpty(uniqueDeviceCode))
                    {
                        Logger.Instance.Debug(this, uniqueDeviceCode);
                        return uniqueDeviceCode;
                    }
                }
                catch (Exception e)
                {
                    ErrorHelper.ManageException(this, e);
                }
                return null;
            }
        }

        /// <summary>
        /// Deletes the saved login info, then calls UpdateLoginInfo with no argument on every other
        /// tab so they drop their session as well.
        /// </summary>
        private bool Logout(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                Preferences.Remove(PREFS_LOGIN_INFO);
                InvokeOnOtherWebviews(UPDATE_LOGIN_INFO);

                return true;
            }
            catch(Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Asks the web app to return to the root of this tab's route. Having no NavigateRoot
        /// function is treated as non-fatal.
        /// </summary>
        public async Task NavigateRoot()
        {
            Logger.Instance.Debug(this);

            try
            {
                await WebView.InvokeWebApp<string>("NavigateRoot", Route);
            }
            catch (MissingMethodException e)
            {
                Logger.Instance.Debug(this, e.Message);
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        /// <summary>
        /// Registered for the web app. The reload is queued on the main thread, so true means it
        /// was scheduled, not that it has finished.
        /// </summary>
        private bool WebReload(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await Reload();
                });

                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Clears the view history first because the web app will re-announce its views through
        /// ViewInit after navigating to the root. It then broadcasts the reload message so
        /// listeners can react, and finally clears the failure flag that WebView_Navigated may have
        /// set.
        /// </summary>
        public async Task Reload()
        {
            Logger.Instance.Debug(this);

            try
            {
                History.Clear();

                try
                {
                    await WebView.InvokeWebApp<string>("NavigateRoot", Route);
                }
                catch (MissingMethodException e)
                {
                    Logger.Instance.Debug(this, e.Message);
                }

                try
                {
                    WeakReferenceMessenger.Default.Send(this, Constants.MESSAGING_CENTER_WEB_VIEW_RELOAD);
                }
                catch (TargetInvocationException e)
                {
                    Logger.Instance.Debug(this, e.Message);
                }

                IsNavigationFailed = false;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        /// <summary>
        /// Prefers the web app's own GoBack so its router handles the step. Only when that function
        /// is missing does it fall back to the native web view's history.
        /// </summary>
        public async Task GoBack()
        {
            Logger.Instance.Debug(this);

            try
            {
                await WebView.InvokeWebApp("GoBack");
            }
            catch (MissingMethodException e)
            {
                Logger.Instance.Debug(this, e.Message);
                WebView.GoBack();
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        public async Task MenuToggle()
        {
            Logger.Instance.Debug(this);

            try
            {
                await WebView.InvokeWebApp("MenuToggle");
            }
            catch (MissingMethodException e)
            {
                Logger.Instance.Debug(this, e.Message);
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        /// <summary>
        /// Hands a received push notification straight to the web app. Any failure, including a
        /// missing function, goes to ErrorHelper.
        /// </summary>
        public async Task PushNotificationReceived(object notification)
        {
            Logger.Instance.Debug(this);

            try
            {
                await WebView.InvokeWebApp<object>("PushNotificationReceived", notification);
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
        }

        /// <summary>
        /// Wraps the current push token from PushNotificationHelper. The token may not be set yet
        /// if registration has not finished.
        /// </summary>
        private PushInfo GetPushInfo(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                PushInfo pushInfo = new PushInfo(PushNotificationHelper.Token);
                Logger.Instance.Debug(this, JsonConvert.SerializeObject(pushInfo));
                return pushInfo;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return null;
        }

        /// <summary>
        /// Returns the live singleton, not a copy. The bridge serializes it for the web app, so
        /// every public property of Configuration becomes visible to the page.
        /// </summary>
        private Configuration GetNativeConfiguration(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                Logger.Instance.Debug(this, JsonConvert.SerializeObject(Configuration.Instance));
                return Configuration.Instance;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
            return null;
        }

        /// <summary>
        /// Reports the app's version string as known to the platform.
        /// </summary>
        private string GetNativeVersion(object data)
        {
            Logger.Instance.Debug(this);

            try
            {
                return AppInfo.VersionString;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }
            return null;
        }

        /// <summary>
        /// Called by the web app each time a view is created. It pushes the name and raises
        /// CanGoBack, which depends on the stack's size.
        /// </summary>
        private bool ViewInit(string name)
        {
            Logger.Instance.Debug(this, name);

            try
            {
                History.Push(name);
                OnPropertyChanged(nameof(CanGoBack));
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// Pops the most recent entry whatever name is passed, so views must be destroyed in
        /// reverse order of creation. On an empty stack it only warns and still returns true.
        /// </summary>
        private bool ViewDestroy(string name)
        {
            Logger.Instance.Debug(this, name);

            try
            {
                if (History.Count > 0)
                {
                    History.Pop();
                }
                else
                {
                    Logger.Instance.Warn(this, "Stack is empty");
                }
                OnPropertyChanged(nameof(CanGoBack));
                return true;
            }
            catch (Exception e)
            {
                ErrorHelper.ManageException(this, e);
            }

            return false;
        }

        /// <summary>
        /// External URLs are cancelled in the web view and handed to the device instead, so the
        /// host page never leaves the web app. Internal ones turn on the busy indicator, which
        /// WebView_Navigated turns off.
        /// </summary>
        private void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            Logger.Instance.Debug(this, "Navigating to " + e.Url);

            try
            {
                if (!UIHelper.IsInternalUrl(e.Url))
                {
                    e.Cancel = true;
                    DependencyService.Get<IDeviceService>().OpenUrl(e.Url);
                }
                else 
                {
                    IsBusy = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }

        }

        /// <summary>
        /// Ends the busy state started in WebView_Navigating and flags any result other than
        /// Success as a failed navigation. Reload resets that flag.
        /// </summary>
        private void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            Logger.Instance.Debug(this, "Navigated to " + e.Url);

            try
            {
                OnPropertyChanged(nameof(CanGoBack));
                IsBusy = false;
                IsNavigationFailed = (e.Result != WebNavigationResult.Success);
            }
            catch(Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }
    }
}
