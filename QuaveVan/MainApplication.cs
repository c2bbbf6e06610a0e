/*
 * Android application entry point: the constructor registers three platform services with
 * DependencyService, and CreateMauiApp then builds the app through MauiProgram.
 */
using Android.App;
using Android.Runtime;
using Microsoft.Maui.Controls;
using QuaveVan.Droid.Dependency;
using Plugin.FirebasePushNotifications;

namespace QuaveVan;

[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
        DependencyService.Register<DeviceService>();
        DependencyService.Register<KeyboardService>();
        DependencyService.Register<PlatformLoginService>();
    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
