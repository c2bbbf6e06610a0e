/*
 * Static helpers that send alerts, confirmations, action sheets and page navigation through the
 * Shell when one is active, and otherwise through the application's main page. Every method first
 * logs a debug entry, and most then pick the navigation host by testing Shell.Current, so callers
 * work in both Shell and non-Shell layouts. NavigateTo and NavigateBack rely on Shell routing
 * alone. IsInternalUrl uses the shared Configuration to decide whether a URL belongs to the app's
 * own web content.
 */
using QuaveVan.Resources;
using QuaveVan.Helpers;
using QuaveVan.Models;
using QuaveVan.Pages;
using QuaveVan.ViewModels;

namespace QuaveVan.Helpers;

public static class UIHelper
    {
        /// <summary>
        /// A null title or cancel falls back to a localized default. Any exception is logged and
        /// swallowed, so a failure never reaches the caller.
        /// </summary>
        public static async Task DisplayAlert(string message, string title = null, string cancel = null)
        {
            try
            {
                Logger.Instance.Debug("UIHelper");

                if (title == null)
                    title = AppResources.Information;
                if (cancel == null)
                    cancel = AppResources.Ok;

                // With no main page, the null-conditional yields a null task, and awaiting it
                // throws. The catch below then logs that exception.
                await Application.Current.MainPage?.DisplayAlert(title, message, cancel);
            }
            catch (Exception e)
            {
                Logger.Instance.Error("UIHelper", e);
            }
        }

        /// <summary>
        /// Unlike DisplayAlert, this has no try/catch, so exceptions reach the caller. The result
        /// is true when the accept button is chosen.
        /// </summary>
        public static async Task<bool> DisplayConfirm(string message, string title = null, string accept = null, string cancel = null)
        {
            Logger.Instance.Debug("UIHelper");
            if (title == null)
                title = AppResources.Question;
            if (accept == null)
                accept = AppResources.Yes;
            if (cancel == null)
                cancel = AppResources.No;

            return await Application.Current.MainPage?.DisplayAlert(title, message, accept, cancel);
        }

        /// <summary>
        /// Passes the buttons straight through and returns whatever the chosen host's
        /// DisplayActionSheet returns.
        /// </summary>
        public static async Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            Logger.Instance.Debug("UIHelper");
            if (Shell.Current != null)
                return await Shell.Current.DisplayActionSheet(title, cancel, destruction, buttons);
            else
                return await Application.Current.MainPage.DisplayActionSheet(title, cancel, destruction, buttons);
        }

        /// <summary>
        /// When a Shell is active, uses the navigation of the Shell's current page; otherwise uses
        /// the main page's navigation.
        /// </summary>
        public static async Task PushAsync(ContentPage page, bool animate = true)
        {
            Logger.Instance.Debug("UIHelper");
            if (Shell.Current != null)
                await Shell.Current.CurrentPage.Navigation.PushAsync(page, animate);
            else
                await Application.Current.MainPage.Navigation.PushAsync(page, animate);
        }

        public static async Task PopAsync(bool animate = true)
        {
            Logger.Instance.Debug("UIHelper");
            if (Shell.Current != null)
                await Shell.Current.CurrentPage.Navigation.PopAsync(animate);
            else
                await Application.Current.MainPage.Navigation.PopAsync(animate);
        }

        public static async Task PopToRootAsync(bool animate = true)
        {
            Logger.Instance.Debug("UIHelper");
            if (Shell.Current != null)
                await Shell.Current.CurrentPage.Navigation.PopToRootAsync(animate);
            else
                await Application.Current.MainPage.Navigation.PopToRootAsync(animate);
        }

        /// <summary>
        /// Returns at once and queues the pop on the main thread without waiting for it. Failures
        /// go to ErrorHelper instead of the caller. Unlike PopAsync, this method defaults to no
        /// animation.
        /// </summary>
        public static void PopDeferred(bool animate = false)
        {
            Logger.Instance.Debug("UIHelper");
            // Navigation is captured here, so the queued pop acts on the stack that was current at
            // call time.
            var navigation = GetCurrentNavigation();
            if (navigation != null)
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await navigation.PopAsync(animate);
                    }
                    catch (Exception e)
                    {
                        ErrorHelper.ManageException("UIHelper", e);
                    }
                });
            }
            else
            {
                Logger.Instance.Warn("UIHelper", "navigation is null");
            }
        }

        public static async Task PushModalAsync(ContentPage page, bool animate = true)
        {
            Logger.Instance.Debug("UIHelper");
            if (Shell.Current != null)
                await Shell.Current.CurrentPage.Navigation.PushModalAsync(page, animate);
            else
                await Application.Current.MainPage.Navigation.PushModalAsync(page, animate);
        }

        public static async Task PopModalAsync(bool animate = true)
        {
            Logger.Instance.Debug("UIHelper");
            if (Shell.Current != null)
                await Shell.Current.CurrentPage.Navigation.PopModalAsync(animate);
            else
                await Application.Current.MainPage.Navigation.PopModalAsync(animate);
        }

        /// <summary>
        /// Needs an active Shell: unlike the push and pop helpers, it has no main-page fallback.
        /// </summary>
        public static async Task NavigateTo(string route, bool animate = true)
        {
            Logger.Instance.Debug("UIHelper");
            await Shell.Current.GoToAsync(route, animate);
        }

        public static async Task NavigateBack(bool animate = true)
        {
            Logger.Instance.Debug("UIHelper");
            // ".." is the Shell relative route that goes back one level.
            await Shell.Current.GoToAsync("..", animate);
        }

        /// <summary>
        /// Runs a Button's command with a null parameter. Any other object is ignored.
        /// </summary>
        public static void ReturnCommand(object obj)
        {
            Logger.Instance.Debug("UIHelper");
            if (obj is Button b)
            {
                b.Command.Execute(null);
            }
        }

        public static INavigation GetCurrentNavigation()
        {
            Logger.Instance.Debug("UIHelper");
            if (Shell.Current != null)
                return Shell.Current.CurrentPage.Navigation;
            else
                return Application.Current.MainPage.Navigation;
        }

        /// <summary>
        /// Returns the top of the navigation stack. Last throws if the stack is empty.
        /// </summary>
        public static Page GetCurrentPage()
        {
            Logger.Instance.Debug("UIHelper");
            if (Shell.Current != null)
                return Shell.Current.CurrentPage.Navigation.NavigationStack.Last();
            else
                return Application.Current.MainPage.Navigation.NavigationStack.Last();
        }

        /// <summary>
        /// Acts only when the selected tab is a NavigationPage showing a WebPage bound to a
        /// WebViewModel; every other case does nothing.
        /// </summary>
        public static async Task TabReselected(TabbedPage tabbedPage)
        {
            Logger.Instance.Debug("UIHelper");
            if (tabbedPage != null)
            {
                if (tabbedPage.CurrentPage is NavigationPage navigationPage)
                {
                    if (navigationPage.CurrentPage is WebPage page)
                    {
                        if (page.BindingContext is WebViewModel model)
                        {
                            // Example: a history count of 1 skips, while 2 or more calls
                            // NavigateRoot.
                            if (model.History.Count > 1)
                                await model.NavigateRoot();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks in order: the configured base Url, then IndexPath in local mode, then each
        /// InternalUrls entry. The first prefix match returns true. The empty check on IndexPath
        /// matters because every string starts with an empty one, so an unset path would otherwise
        /// match any URL.
        /// </summary>
        public static bool IsInternalUrl(string url)
        {
            Logger.Instance.Debug("UIHelper", "url: " + url);
            if (url.StartsWith(Configuration.Instance.Url))
            {
                Logger.Instance.Debug("UIHelper", "result: true (" + Configuration.Instance.Url + ")");
                return true;
            }

            // In local mode the web app is the copy at IndexPath, loaded from disk.
            if (Configuration.Instance.IsLocal && !string.IsNullOrEmpty(Configuration.Instance.IndexPath) && url.StartsWith(Configuration.Instance.IndexPath))
            {
                Logger.Instance.Debug("UIHelper", "result: true (" + Configuration.Instance.IndexPath + ")");
                return true;
            }

            // Scans in stored order and stops at the first entry that is a prefix of the URL.
            foreach (var internalUrl in Configuration.Instance.InternalUrls)
            {
                if (url.StartsWith(internalUrl))
                {
                    Logger.Instance.Debug("UIHelper", "result: true (" + internalUrl + ")");
                    return true;
                }
            }

            Logger.Instance.Debug("UIHelper", "result: false");
            return false;
        }
    }
