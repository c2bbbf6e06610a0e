/*
 * Exercises DownloadViewModel and DownloadPage against the fixture's HTTP server. It covers
 * unzipping a served archive into app data, reporting a failed fetch, and fetching a listed set of
 * files one by one. The tests point Configuration.Instance.Url at a server sub-path and seed app
 * data with stale files, to show what is replaced and what is kept. Dispose clears IsLocal and
 * IndexPath and restores Url, so the shared singleton is back at the fixture server.
 */
using QuaveVan.Models;
using QuaveVan.Pages;
using QuaveVan.ViewModels;

namespace QuaveVan.Tests;

[Collection("Phone")]
public class DownloadTests : IDisposable
{
    readonly PhoneFixture phone;

    public DownloadTests(PhoneFixture phone) => this.phone = phone;

    public void Dispose()
    {
        Configuration.Instance.IsLocal = false;
        Configuration.Instance.IndexPath = null;
        Configuration.Instance.Url = phone.Server.Url;
    }

    [Fact]
    public async Task DownloadPageUnzipsTheLocalCopyAndTheTabsLoadItFromDisk()
    {
        phone.ServeAppZip();
        Configuration.Instance.Url = phone.Server.Url + "app";
        Configuration.Instance.IsLocal = true;
        var data = FileSystem.AppDataDirectory;
        // The stale __MACOSX and app folders let the test check that extraction clears them before
        // writing the new copy.
        Directory.CreateDirectory(Path.Combine(data, "__MACOSX", "stale"));
        Directory.CreateDirectory(Path.Combine(data, "app"));
        File.WriteAllText(Path.Combine(data, "app", "old.txt"), "old copy");

        DownloadPage downloadPage = null;
        // The page is captured in the factory because the window moves on to MainPage once the
        // download ends.
        await phone.Show(() => downloadPage = new DownloadPage());
        var main = await phone.WaitForPage<MainPage>();

        var viewModel = (DownloadViewModel)downloadPage.BindingContext;
        // Progress runs from 0 to 1 and is formatted with two decimals, so 1 reads 100.00%.
        Assert.Equal(1, viewModel.ProgressValue);
        Assert.Equal("100.00%", viewModel.ProgressAsString);
        var index = Path.Combine(data, "app", "index.html");
        Assert.Equal(index, Path.GetFullPath(Configuration.Instance.IndexPath));
        Assert.Equal("<html><head><base href=\"./\"/></head><body><script type=\"text/javascript\" src=\"app.js\"></script></body></html>", File.ReadAllText(index));
        Assert.False(File.Exists(Path.Combine(data, "app", "old.txt")));
        Assert.False(Directory.Exists(Path.Combine(data, "__MACOSX", "stale")));
        // The downloaded archive is deleted once it has been extracted.
        Assert.False(File.Exists(Path.Combine(data, "app.zip")));

        var home = (WebPage)((NavigationPage)main.Children[0]).RootPage;
        // Each tab loads the index file path with its route appended as a hash route.
        Assert.Equal(Configuration.Instance.IndexPath + "#/home", home.WebView.Uri);
        await PhoneFixture.WaitFor(() => home.ViewModel.IsWebAppReady);
        Assert.Equal("home", home.ViewModel.Title);
    }

    [Fact]
    public async Task DownloadAppZipAnswersNullWhenTheServerFails()
    {
        // Nothing is served under this sub-path, so the fetch fails. DownloadAppZip then shows an
        // error alert and answers null.
        Configuration.Instance.Url = phone.Server.Url + "missing";
        var oldCopy = Path.Combine(FileSystem.AppDataDirectory, "missing", "index.html");
        // An old copy sits where the download would extract, to show that a failed fetch leaves it
        // in place.
        Directory.CreateDirectory(Path.GetDirectoryName(oldCopy));
        File.WriteAllText(oldCopy, "old copy");
        var shown = phone.Phone.Dialogs.Count;
        var path = await phone.Run(() => new DownloadViewModel().DownloadAppZip());
        Assert.Null(path);
        await PhoneFixture.WaitFor(() => phone.Phone.Dialogs.Count > shown);
        Assert.StartsWith("Error: An error occurred.", phone.Phone.Dialogs[shown]);
        // The server's error page is not taken for the archive, so the local copy stays.
        Assert.True(File.Exists(oldCopy));
    }

    [Fact]
    public async Task DownloadFilesFetchesEachListedFileAndRewritesTheIndex()
    {
        Configuration.Instance.Url = phone.Server.Url + "site";
        // The list is split into lines, and the trailing newline leaves an empty fourth line.
        // Progress before line i is i/4, so the last line leaves 3/4 = 0.75.
        phone.Server.Files["/site/Files.aspx"] = "index.html\r\n\r\nscripts/app.js\n"u8.ToArray();
        // The served index has a root-relative base and a module script. The download rewrites the
        // base to ./ and the type to text/javascript.
        phone.Server.Files["/site/index.html"] = "<base href=\"/site/\"><script type=\"module\" src=\"scripts/app.js\"></script>"u8.ToArray();
        phone.Server.Files["/site/scripts/app.js"] = "var loaded = true;"u8.ToArray();
        // The view model is built on the UI loop, but DownloadFiles is awaited directly from the
        // test thread.
        var viewModel = await phone.Run(() => Task.FromResult(new DownloadViewModel()));

        var index = await viewModel.DownloadFiles();

        Assert.Equal(Path.Combine(FileSystem.AppDataDirectory, "app", "index.html"), Path.GetFullPath(index));
        Assert.Equal("<base href=\"./\"/><script type=\"text/javascript\" src=\"scripts/app.js\"></script>", File.ReadAllText(index));
        Assert.Equal("var loaded = true;", File.ReadAllText(Path.Combine(FileSystem.AppDataDirectory, "app", "scripts", "app.js")));
        // Progress is set before each of the four lines, blank ones included.
        Assert.Equal(0.75, viewModel.ProgressValue);

        // Without a list, the local copy stays and no index is answered.
        phone.Server.Files.Remove("/site/Files.aspx");
        // Called again on the same view model with the list removed, it answers null and leaves
        // the earlier index on disk.
        Assert.Null(await viewModel.DownloadFiles());
        Assert.True(File.Exists(index));
    }
}
