/*
 * Tests app-wide behavior on the shared Phone fixture. One test checks that MainPage is rebuilt on
 * resume after a web view's render process is reported gone. Others check the error dialog for
 * unobserved task exceptions and its details, and the NLog setup. Resume drives the window's
 * Stopped and then Resumed events through phone.Run, in the order that leaving and returning to
 * the app produces.
 */
using CommunityToolkit.Mvvm.Messaging;
using NLog.Targets;
using QuaveVan.Helpers;
using QuaveVan.Pages;
using QuaveVan.ViewModels;

namespace QuaveVan.Tests;

[Collection("Phone")]
public class AppTests
{
    readonly PhoneFixture phone;

    public AppTests(PhoneFixture phone) => this.phone = phone;

    async Task Resume()
    {
        await phone.Run(() => ((IWindow)phone.Phone.Window).Stopped());
        await phone.Run(() => ((IWindow)phone.Phone.Window).Resumed());
    }

    [Fact]
    public async Task ResumeRebuildsTheMainPageOnlyAfterAReportedRoute()
    {
        await phone.Show(() => new MainPage());
        var before = phone.Phone.Window.Page;
        // With no route reported, resuming keeps the same page.
        await Resume();
        Assert.Same(before, phone.Phone.Window.Page);

        // The route is sent twice: the duplicates still lead to a single rebuild and leave
        // App.TerminatedWebViewRoutes empty.
        WeakReferenceMessenger.Default.Send("cart", "MESSAGING_CENTER_CONTENT_PROCESS_DID_TERMINATE");
        WeakReferenceMessenger.Default.Send("cart", "MESSAGING_CENTER_CONTENT_PROCESS_DID_TERMINATE");
        await Resume();
        Assert.IsType<MainPage>(phone.Phone.Window.Page);
        Assert.NotSame(before, phone.Phone.Window.Page);
        Assert.Empty(App.TerminatedWebViewRoutes);
    }

    [Fact]
    public async Task UnobservedExceptionsAreLoggedAndOfferedInADialog()
    {
        var shown = phone.Phone.Dialogs.Count;
        // The inner task throws and is dropped. TaskScheduler.UnobservedTaskException fires only
        // once that task is garbage collected and finalized, hence the GC calls while waiting.
        await Task.Run(() => { _ = Task.Run(() => throw new InvalidOperationException("lost")); Thread.Sleep(100); });
        await PhoneFixture.WaitFor(() =>
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return phone.Phone.Dialogs.Count > shown;
        });
        Assert.Equal("Error: An error occurred. [Details] [Ok]", phone.Phone.Dialogs[shown]);
    }

    [Fact]
    public async Task ErrorDialogShowsTheDetailsOnRequest()
    {
        var shown = phone.Phone.Dialogs.Count;
        // Accepting the first dialog's Details choice makes the app show a second dialog with the
        // exception text.
        phone.Phone.AcceptDialogs = true;
        try
        {
            await phone.Run(() => new WebViewModel().ErrorCommand.Execute(null));
            await PhoneFixture.WaitFor(() => phone.Phone.Dialogs.Count == shown + 2);
            Assert.StartsWith("Details: System.Exception: Lorem ipsum", phone.Phone.Dialogs[shown + 1]);
        }
        finally
        {
            phone.Phone.AcceptDialogs = false;
        }
    }

    [Fact]
    public void LoggerIsConfiguredFromTheEmbeddedFileAndNamesClassMethodAndLine()
    {
        Assert.NotNull(NLog.LogManager.Configuration.FindTargetByName<ConsoleTarget>("console"));
        // Captures formatted entries in memory so their text can be compared.
        var log = new MemoryTarget("test") { Layout = "${level} ${logger} ${message}" };
        // Only this test's loggers: web apps of earlier tests may still be logging.
        NLog.LogManager.Configuration.AddRuleForAllLevels(log, "QuaveVan.Tests.AppTests");
        NLog.LogManager.Configuration.AddRuleForAllLevels(log, "Download");
        NLog.LogManager.ReconfigExistingLoggers();
        try
        {
            Logger.Instance.Debug(this, "hello");
            // Logged under the name Download, which the rule above also captures.
            Logger.Instance.Warn("Download", null, "Fetch", "", 0);
            Logger.Instance.Error(this, new InvalidOperationException("broken"));
            // The value in parentheses is the caller's source position as Logger reports it, so
            // moving the Debug or Error call changes the expected text.
            Assert.Equal(new[]
            {
                "Debug QuaveVan.Tests.AppTests LoggerIsConfiguredFromTheEmbeddedFileAndNamesClassMethodAndLine (80): hello",
                "Warn Download Fetch",
                "Error QuaveVan.Tests.AppTests LoggerIsConfiguredFromTheEmbeddedFileAndNamesClassMethodAndLine (82): broken",
            }, log.Logs);
        }
        finally
        {
            // Removing the target again keeps later tests' logs out of this memory target.
            NLog.LogManager.Configuration.RemoveTarget(log.Name);
        }
    }
}
