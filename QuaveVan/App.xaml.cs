/*
 * Starts logging, hooks global exception handlers and push notification events, then shows
 * StartPage. A messenger handler records each web view route whose content process terminated in
 * the shared static dictionary. OnResume reads that dictionary, and if any route was recorded it
 * clears it and replaces the root page with a new MainPage.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace QuaveVan;

public partial class App : Application
{
    /// <summary>
    /// Keys are the routes reported through the messenger; the handler below only ever writes true,
    /// so OnResume looks only at whether any key exists.
    /// </summary>
    public static Dictionary<string, bool> TerminatedWebViewRoutes = new Dictionary<string, bool>();

    public App()
    {
        Helpers.Logger.ConfigureLogger();

        Helpers.Logger.Instance.Debug(this);

        InitializeComponent();

        // Le nuove gestione degli eventi non gestiti
        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

        Helpers.PushNotificationHelper.InitCrossFirebaseEventHandlers();

        // The string token selects the channel, and the message itself is the route; the lambda's
        // first parameter is the recipient, not the sender. A route reported twice keeps a single
        // entry.
        WeakReferenceMessenger.Default.Register<string, string>(this, Models.Constants.MESSAGING_CENTER_CONTENT_PROCESS_DID_TERMINATE, (sender, route) =>
        {
            Helpers.Logger.Instance.Debug(this, "TerminatedWebViewRoutes: " + route);

            if (!TerminatedWebViewRoutes.ContainsKey(route))
            {
                TerminatedWebViewRoutes.Add(route, true);
            }
            else
            {
                TerminatedWebViewRoutes[route] = true;
            }
        });

        // This is the page shown at launch; OnResume may later replace it.
        MainPage = new StartPage();
    }

    private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
    {
        Helpers.Logger.Instance.Debug(this);

        Helpers.ErrorHelper.ManageException(this, e.Exception);
    }

    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        Helpers.Logger.Instance.Debug(this);

        Helpers.ErrorHelper.ManageException(this, (Exception)e.ExceptionObject);
    }

    protected override void OnStart()
    {
        base.OnStart();

        Helpers.Logger.Instance.Debug(this);
    }

    protected override void OnSleep()
    {
        base.OnSleep();

        Helpers.Logger.Instance.Debug(this);
    }

    protected override void OnResume()
    {
        base.OnResume();

        Helpers.Logger.Instance.Debug(this);

        try
        {
            // With no recorded routes nothing happens. With, say, two routes, both are logged, the
            // dictionary is emptied and a fresh MainPage replaces the current one. Because Clear
            // runs first, an exception from the page constructor still leaves the dictionary
            // empty.
            if (TerminatedWebViewRoutes.Keys.Count > 0)
            {
                foreach (var route in TerminatedWebViewRoutes.Keys)
                {
                    Helpers.Logger.Instance.Debug(this, "App.TerminatedWebViewRoutes.ContainsKey: " + route);
                }

                TerminatedWebViewRoutes.Clear();
                MainPage = new Pages.MainPage();
            }
        }
        catch (Exception ex)
        {
            Helpers.ErrorHelper.ManageException(this, ex);
        }
    }
}
