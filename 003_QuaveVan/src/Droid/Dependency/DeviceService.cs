using Android.Content;
using QuaveVan.Dependency;
using System;

namespace QuaveVan.Droid.Dependency
{
    public class DeviceService : IDeviceService
    {
        public string GetDeviceId()
        {
            return global::Android.OS.Build.Serial;
        }

        public void OpenUrl(string url)
        {
            var urlIntent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(url));
            MainActivity.Instance?.StartActivity(urlIntent);
        }
    }
}
