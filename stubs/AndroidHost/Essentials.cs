// Stand-ins for what Android gives MAUI Essentials on the phone: preferences kept in a file of
// the app's data folder, the app's folders, the device, the network and the installed app.
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.Controls.Internals;

namespace AndroidHost;

public class FilePreferences : IPreferences
{
    readonly string file;
    readonly Dictionary<string, string> values;

    public FilePreferences(string file)
    {
        this.file = file;
        values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new();
    }

    static string Key(string key, string sharedName) => sharedName == null ? key : sharedName + "/" + key;

    public bool ContainsKey(string key, string sharedName = null)
    {
        lock (values)
            return values.ContainsKey(Key(key, sharedName));
    }

    public void Remove(string key, string sharedName = null)
    {
        lock (values)
        {
            values.Remove(Key(key, sharedName));
            Save();
        }
    }

    public void Clear(string sharedName = null)
    {
        lock (values)
        {
            foreach (var key in values.Keys.Where(k => sharedName == null ? !k.Contains('/') : k.StartsWith(sharedName + "/")).ToList())
                values.Remove(key);
            Save();
        }
    }

    public void Set<T>(string key, T value, string sharedName = null)
    {
        // As on Android, a null value removes the key.
        if (value == null)
        {
            Remove(key, sharedName);
            return;
        }
        lock (values)
        {
            values[Key(key, sharedName)] = Convert.ToString(value, CultureInfo.InvariantCulture);
            Save();
        }
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        lock (values)
        {
            if (!values.TryGetValue(Key(key, sharedName), out var text))
                return defaultValue;
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }
    }

    void Save() => File.WriteAllText(file, JsonSerializer.Serialize(values));
}

public class AppFileSystem : IFileSystem
{
    readonly string dataDirectory;

    public AppFileSystem(string dataDirectory) => this.dataDirectory = dataDirectory;

    public string AppDataDirectory => Directory.CreateDirectory(Path.Combine(dataDirectory, "files")).FullName;

    public string CacheDirectory => Directory.CreateDirectory(Path.Combine(dataDirectory, "cache")).FullName;

    // The app has no packaged files.
    public Task<Stream> OpenAppPackageFileAsync(string filename) => throw new FileNotFoundException(filename);

    /// <summary>
    /// Always false here, while MAUI checks the app package for the file.
    /// </summary>
    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(false);
}

public class PhoneDeviceInfo : IDeviceInfo
{
    /// <summary>
    /// Model, manufacturer and Android version are fixed here; MAUI reads them from the device.
    /// </summary>
    public string Model => "AndroidHost";
    public string Manufacturer => "AndroidHost";
    public string Name => Environment.MachineName;
    public string VersionString => "14";
    public Version Version => new(14, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

public class PhoneConnectivity : IConnectivity
{
    public NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Internet;

    public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };

    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

    /// <summary>What the phone does when the network comes or goes.</summary>
    public void Change(NetworkAccess access)
    {
        NetworkAccess = access;
        ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs(access, ConnectionProfiles));
    }
}

public class PhoneAppInfo : IAppInfo
{
    readonly AssemblyName app = typeof(QuaveVan.App).Assembly.GetName();

    public string PackageName => app.Name;
    public string Name => app.Name;
    public string VersionString => app.Version.ToString(3);
    public Version Version => app.Version;
    public string BuildString => app.Version.Revision.ToString();
    /// <summary>
    /// Only writes to the console, where MAUI opens the app's system settings page.
    /// </summary>
    public void ShowSettingsUI() => Console.WriteLine("ShowSettingsUI");
    /// <summary>
    /// Always Light, while MAUI follows the system theme.
    /// </summary>
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}

/// <summary>Android's named font sizes.</summary>
public class FontNamedSizeService : IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10,
        NamedSize.Small => 14,
        NamedSize.Medium => 17,
        NamedSize.Large => 22,
        NamedSize.Title => 24,
        NamedSize.Header => 96,
        NamedSize.Caption => 12,
        _ => 14,
    };
}
