// Stand-ins for the app's Droid services: the device, the soft keyboard and the Google sign-in,
// which cannot be had on this machine.
using QuaveVan.Dependency;
using QuaveVan.Models;

namespace AndroidHost;

public class DeviceService : IDeviceService
{
    /// <summary>The urls the phone was asked to open, in order.</summary>
    public List<string> OpenedUrls { get; } = new();

    public string GetDeviceId() => Environment.MachineName;

    public void OpenUrl(string url)
    {
        Console.WriteLine("Phone opens " + url);
        OpenedUrls.Add(url);
    }
}

public class KeyboardService : IKeyboardService
{
    public event KeyboardServiceEventHandler KeyboardIsShown;
    public event KeyboardServiceEventHandler KeyboardIsHidden;

    /// <summary>What the phone reports when the soft keyboard opens.</summary>
    public void Show(int height) => KeyboardIsShown?.Invoke(this, new KeyboardServiceEventArgs(height));

    public void Hide() => KeyboardIsHidden?.Invoke(this, new KeyboardServiceEventArgs(0));
}

/// <summary>Google sign-in cannot be had here: every sign-in ends as a cancelled one does.</summary>
public class PlatformLoginService : IPlatformLoginService
{
    public void Login(Action<SocialLoginInfo> callback) => callback(null);

    public void Logout()
    {
    }
}
