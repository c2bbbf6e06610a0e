using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using AndroidHost;
using QuaveVan.Models;
using QuaveVan.Pages;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaveVan.Tests;

[CollectionDefinition("Phone")]
public class PhoneCollection : ICollectionFixture<PhoneFixture>
{
}

/// <summary>
/// The app started once on the stand-in phone, as on a launch, with a web server on this machine
/// that serves the stand-in web app at its root and whatever a test adds.
/// </summary>
public class PhoneFixture : IDisposable
{
    public Phone Phone { get; }
    public WebServer Server { get; } = new();

    public PhoneFixture()
    {
        Phone = new Phone(Directory.CreateTempSubdirectory("quavevan").FullName);
        Phone.Start().GetAwaiter().GetResult();
        WaitFor(() => Phone.Window.Page is MainPage).GetAwaiter().GetResult();
        foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "webapp")))
            Server.Files["/" + Path.GetFileName(file)] = File.ReadAllBytes(file);
        Server.Files["/"] = Server.Files["/index.html"];
        Configuration.Instance.Url = Server.Url;
    }

    /// <summary>
    /// Serves the stand-in web app as the zip of the folder "app", as a local copy is published,
    /// with a base href and a module script as a built web app has them.
    /// </summary>
    public void ServeAppZip()
    {
        var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        {
            using (var writer = new StreamWriter(archive.CreateEntry("app/index.html").Open()))
                writer.Write("<html><head><base href=\"/app/\"></head><body><script type=\"module\" src=\"app.js\"></script></body></html>");
            using (var stream = archive.CreateEntry("app/app.js").Open())
                stream.Write(Server.Files["/app.js"]);
            archive.CreateEntry("__MACOSX/app/._index.html");
        }
        Server.Files["/app.zip"] = zip.ToArray();
    }

    public Task Run(Action action) => Phone.MainThread.Run(() => { action(); return Task.CompletedTask; });

    public async Task<T> Run<T>(Func<Task<T>> function)
    {
        T result = default;
        await Phone.MainThread.Run(async () => result = await function());
        return result;
    }

    /// <summary>Shows a page as the app's main page.</summary>
    public Task Show(Func<Page> page) => Run(() => Application.Current.MainPage = page());

    public static async Task WaitFor(Func<bool> condition, int seconds = 10)
    {
        for (var waited = 0; !condition(); waited += 20)
        {
            if (waited > seconds * 1000)
                throw new TimeoutException();
            await Task.Delay(20);
        }
    }

    /// <summary>Waits until the window shows a page of type T, and every web view in it has loaded.</summary>
    public async Task<T> WaitForPage<T>() where T : Page
    {
        await WaitFor(() => Phone.Window.Page is T);
        return (T)Phone.Window.Page;
    }

    public void Dispose() => Server.Dispose();
}

/// <summary>A web server on this machine: each path answers its bytes, else 404 with a short page.</summary>
public class WebServer : IDisposable
{
    readonly HttpListener listener = new();

    public Dictionary<string, byte[]> Files { get; } = new();

    public string Url { get; }

    public WebServer()
    {
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        Url = $"http://127.0.0.1:{((IPEndPoint)socket.LocalEndpoint).Port}/";
        socket.Stop();
        listener.Prefixes.Add(Url);
        listener.Start();
        Task.Run(Serve);
    }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            var context = await listener.GetContextAsync();
            lock (Files)
            {
                if (Files.TryGetValue(context.Request.Url.AbsolutePath, out var bytes))
                {
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes);
                }
                else
                {
                    context.Response.StatusCode = 404;
                    context.Response.ContentLength64 = 9;
                    context.Response.OutputStream.Write("Not found"u8);
                }
            }
            context.Response.Close();
        }
    }

    public void Dispose() => listener.Close();
}
