/*
 * Supplies the Android side of IDeviceService. It returns a device identifier whose source depends
 * on the OS level, and it opens a URL by sending a view intent from the main activity.
 */
using Android.Content;
using QuaveVan.Dependency;
using System;

namespace QuaveVan.Droid.Dependency
{
    public class DeviceService : IDeviceService
    {
        public string GetDeviceId()
        {
            // Build.Serial answers "unknown" from Android 8 on, where the Android ID tells the
            // devices apart.
            if (global::Android.OS.Build.VERSION.SdkInt < global::Android.OS.BuildVersionCodes.O)
                return global::Android.OS.Build.Serial;
            // From Android 8 on, the identifier is read from Settings.Secure through the
            // application context's content resolver, so no activity is needed.
            return global::Android.Provider.Settings.Secure.GetString(global::Android.App.Application.Context.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId);
        }

        public void OpenUrl(string url)
        {
            var urlIntent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(url));
            // When MainActivity.Instance is null, no activity is started and the call returns
            // without any effect.
            MainActivity.Instance?.StartActivity(urlIntent);
        }
    }
}
