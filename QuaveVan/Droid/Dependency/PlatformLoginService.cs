/*
 * Maps the shared login interface onto Google sign-in in the main activity. Login hands the
 * caller's callback to the activity's GoogleSignIn. Logout schedules the activity's async sign-out
 * on the UI thread and returns at once.
 */
using Microsoft.Maui.ApplicationModel;
using QuaveVan.Dependency;
using QuaveVan.Helpers;
using QuaveVan.Models;
using System;

namespace QuaveVan.Droid.Dependency
{
    /// <summary>
    /// Class for Google login service methods
    /// https://github.com/xamarin/Xamarin.Forms-Samples/blob/master/Authentication/XFormsAuthenticationSample/XFormsAuthenticationSample/
    /// </summary>
    public class PlatformLoginService : IPlatformLoginService
    {
        /// <summary>
        /// Call for the google mode
        /// </summary>
        /// <param name="callback"></param>
        public void Login(Action<SocialLoginInfo> callback)
        {
            Logger.Instance.Debug(this);

            // When no activity instance exists, nothing happens and the callback is never invoked.
            MainActivity.Instance?.GoogleSignIn(callback);
        }

        /// <summary>
        /// Call for the logout service
        /// </summary>
        public void Logout()
        {
            Logger.Instance.Debug(this);

            // Logout returns before sign-out completes, because the awaited call runs later on the
            // main thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await MainActivity.Instance.GoogleSignOut();
            });
        }
    }
}
