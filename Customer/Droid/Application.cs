/*
 * Android application class that sets English resource strings and initializes app configuration
 * when the app starts.
 */
using System;
using System.Globalization;
using Android.App;
using QuaveVan.Droid;
using QuaveVan.Resx;

namespace Customer.Droid
{
    [Application]
    public class Application : QuaveVanApplication
    {
        public Application(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }


        public override void OnCreate()
        {
            // The culture and config are set before base.OnCreate, so both are already in place
            // when the base startup runs.
            AppResources.Culture = new CultureInfo("en");
            AppConfig.Init();
            base.OnCreate();
        }
    }
}
