// The start on this machine, standing in for launching the app on the phone: the app's data
// folder is QUAVEVAN_DATA, else a folder of the user's local data.
namespace AndroidHost;

public static class Program
{
    public static async Task Main()
    {
        var data = Environment.GetEnvironmentVariable("QUAVEVAN_DATA")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuaveVan");
        await new Phone(data).Start();
        await Task.Delay(Timeout.Infinite);
    }
}
