// Stand-in for the phone: what Android and MAUI's Android layer do to start the app and show its
// pages. It registers the device stand-ins as MainApplication registers the Droid services, builds
// the app with MauiProgram, creates its window and gives the window, its pages and its web views
// the plain handlers that let them run here.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using QuaveVan;
using QuaveVan.Views;

namespace AndroidHost;

public class Phone
{
    public MainLooper MainThread { get; } = new();
    public DeviceService Device { get; } = new();
    public KeyboardService Keyboard { get; } = new();
    public PhoneConnectivity Network { get; } = new();
    public Application App { get; private set; }
    public Window Window { get; private set; }
    IMauiContext context;

    /// <summary>The dialogs shown, each as its title, message and buttons.</summary>
    public List<string> Dialogs { get; } = new();

    /// <summary>The button a dialog is answered with: the cancel one, as a user who closes it.</summary>
    public bool AcceptDialogs { get; set; }

    public Phone(string dataDirectory)
    {
        Directory.CreateDirectory(dataDirectory);
        SetEssential(typeof(Preferences), "SetDefault", new FilePreferences(Path.Combine(dataDirectory, "preferences.json")));
        SetEssential(typeof(FileSystem), "SetCurrent", new AppFileSystem(dataDirectory));
        SetEssential(typeof(DeviceInfo), "SetCurrent", new PhoneDeviceInfo());
        SetEssential(typeof(Connectivity), "SetCurrent", Network);
        SetEssential(typeof(AppInfo), "SetCurrent", new PhoneAppInfo());
        DispatcherProvider.SetCurrent(MainThread);
    }

    static void SetEssential(Type type, string method, object implementation) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { implementation });

    /// <summary>Starts the app on the main thread, as the phone does when it is launched.</summary>
    public Task Start() => MainThread.Run(() =>
    {
        DependencyService.RegisterSingleton<IFontNamedSizeService>(new FontNamedSizeService());
        DependencyService.RegisterSingleton<QuaveVan.Dependency.IDeviceService>(Device);
        DependencyService.RegisterSingleton<QuaveVan.Dependency.IKeyboardService>(Keyboard);
        DependencyService.Register<QuaveVan.Dependency.IPlatformLoginService, PlatformLoginService>();

        var mauiApp = MauiProgram.CreateMauiApp();
        context = new MauiContext(new Services(mauiApp.Services, this));
        App = (Application)mauiApp.Services.GetRequiredService<IApplication>();
        App.DescendantAdded += (_, e) =>
        {
            if (e.Element is DorbeRioWebView webView && webView.Handler == null)
                Attach(webView, new SystemWebView());
        };
        Window = (Window)((IApplication)App).CreateWindow(new ActivationState(context));
        Window.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(Window.Page))
                Show(Window.Page);
        };
        Attach(Window, new WindowHandler());
        Show(Window.Page);
        ((IWindow)Window).Created();
        ((IWindow)Window).Activated();
        return Task.CompletedTask;
    });

    void Attach(IElement element, IElementHandler handler)
    {
        handler.SetMauiContext(context);
        element.Handler = handler;
    }

    void Show(Page page)
    {
        Console.WriteLine("Window shows " + page.GetType().FullName);
        if (page is TabbedPage tabbedPage)
            Console.WriteLine("Tabs: " + string.Join(", ", tabbedPage.Children.Select(tab => tab.Title)));
        var appeared = false;
        void OnAppearing(object sender, EventArgs e) => appeared = true;
        page.Appearing += OnAppearing;
        if (page.Handler == null)
            Attach(page, new PageHandler());
        page.Appearing -= OnAppearing;
        if (!appeared)
            page.SendAppearing();
    }

    Task<bool> ShowDialog(Page page, AlertArguments alert)
    {
        var text = $"{alert.Title}: {alert.Message} [{alert.Accept}] [{alert.Cancel}]";
        Console.WriteLine("Dialog " + text);
        lock (Dialogs)
            Dialogs.Add(text);
        return Task.FromResult(AcceptDialogs && alert.Accept != null);
    }

    /// <summary>The app's services, with the dialog that the phone shows.</summary>
    class Services : IServiceProvider, IKeyedServiceProvider
    {
        readonly IServiceProvider app;
        readonly Func<Page, AlertArguments, Task<bool>> dialog;

        public Services(IServiceProvider app, Phone phone)
        {
            this.app = app;
            dialog = phone.ShowDialog;
        }

        public object GetService(Type serviceType) => app.GetService(serviceType);

        public object GetKeyedService(Type serviceType, object serviceKey) =>
            serviceType == dialog.GetType() && "Microsoft.Maui.Controls.DisplayAlert".Equals(serviceKey)
                ? dialog
                : ((IKeyedServiceProvider)app).GetKeyedService(serviceType, serviceKey);

        public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException(serviceType.FullName);
    }

    class WindowHandler : ElementHandler<IWindow, object>
    {
        public WindowHandler() : base(new PropertyMapper<IWindow, WindowHandler>())
        {
        }

        protected override object CreatePlatformElement() => new object();
    }

    class PageHandler : ViewHandler<IView, object>
    {
        public PageHandler() : base(new PropertyMapper<IView, PageHandler>())
        {
        }

        protected override object CreatePlatformView() => new object();
    }
}
