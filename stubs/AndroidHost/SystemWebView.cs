// Stand-in for Android's system web view behind a MAUI WebView: it loads the page, runs its
// scripts in Jint with a jsBridge object as the app's Android handler adds one, raises Navigating
// and Navigated, answers EvaluateJavaScriptAsync and GoBack, follows the web app's own navigation
// (location.href, assign, replace) and, as DorbeRioWebViewHandler, loads its page again on the
// reload message for its view model.
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.Messaging;
using Jint;
using Jint.Native;
using Microsoft.Maui.Handlers;

namespace AndroidHost;

public class SystemWebView : ViewHandler<IWebView, object>, IWebViewDelegate
{
    static readonly HttpClient http = new();

    static readonly PropertyMapper<IWebView, SystemWebView> Mapper = new()
    {
        [nameof(IWebView.Source)] = (handler, view) => view.Source?.Load(handler),
    };

    static readonly CommandMapper<IWebView, SystemWebView> Commands = new()
    {
        [nameof(IWebView.EvaluateJavaScriptAsync)] = (handler, view, request) =>
            ((EvaluateJavaScriptAsyncRequest)request).SetResult(handler.Evaluate(((EvaluateJavaScriptAsyncRequest)request).Script)),
        [nameof(IWebView.GoBack)] = (handler, view, _) => handler.GoBack(),
    };

    readonly Stack<string> history = new();
    Engine engine = new();

    public SystemWebView() : base(Mapper, Commands)
    {
    }

    protected override object CreatePlatformView() => new object();

    protected override void ConnectHandler(object platformView)
    {
        base.ConnectHandler(platformView);
        WeakReferenceMessenger.Default.Register<QuaveVan.ViewModels.WebViewModel, string>(this, "MESSAGING_CENTER_WEB_VIEW_RELOAD", (_, viewModel) =>
        {
            if (viewModel == ((BindableObject)VirtualView).BindingContext && history.Count > 0)
                Load(history.Peek(), WebNavigationEvent.Refresh);
        });
    }

    protected override void DisconnectHandler(object platformView)
    {
        WeakReferenceMessenger.Default.Unregister<QuaveVan.ViewModels.WebViewModel, string>(this, "MESSAGING_CENTER_WEB_VIEW_RELOAD");
        base.DisconnectHandler(platformView);
    }

    void IWebViewDelegate.LoadUrl(string url) => Load(url, WebNavigationEvent.NewPage);

    /// <summary>
    /// Loading raw HTML throws here, whereas the MAUI web view on Android renders the given HTML
    /// with the base URL.
    /// </summary>
    void IWebViewDelegate.LoadHtml(string html, string baseUrl) => throw new NotSupportedException("LoadHtml");

    async void Load(string url, WebNavigationEvent navigationEvent)
    {
        if (string.IsNullOrEmpty(url) || VirtualView.Navigating(navigationEvent, url))
            return;
        if (navigationEvent == WebNavigationEvent.NewPage)
            history.Push(url);
        Console.WriteLine("WebView loads " + url);
        // As on the phone, the page loads in a later turn of the main loop, even when its fetch
        // is already done.
        await Task.Yield();
        var result = WebNavigationResult.Success;
        try
        {
            var hash = url.Contains('#') ? url.Substring(url.IndexOf('#')) : "";
            // The page's address is the one a redirect ended at.
            var (page, address) = await Read(url.Split('#')[0]);
            engine = new Engine();
            engine.SetValue("__print", new Action<string>(text => Console.WriteLine("console.log: " + text)));
            engine.SetValue("__invokeAction", new Action<string>(data =>
                MainThread.BeginInvokeOnMainThread(async () => await ((QuaveVan.Views.DorbeRioWebView)VirtualView).InvokeFunction(data))));
            engine.SetValue("__href", address + hash);
            engine.SetValue("__hash", hash);
            engine.SetValue("__navigate", new Action<string>(target =>
                MainThread.BeginInvokeOnMainThread(() => Load(Resolve(address, target), WebNavigationEvent.NewPage))));
            engine.Execute(@"var window = this;
                var location = { hash: __hash, assign: function (url) { __navigate(String(url)); }, replace: function (url) { __navigate(String(url)); } };
                Object.defineProperty(location, 'href', { get: function () { return __href; }, set: function (url) { __navigate(String(url)); } });
                var console = { log: function () { __print(Array.prototype.map.call(arguments, function (a) { return typeof a === 'object' ? JSON.stringify(a) : String(a); }).join(' ')); } };
                var jsBridge = { invokeAction: function (data) { __invokeAction(String(data)); } };");
            // Only script elements run, in order, in a Jint engine with a few globals and no DOM.
            // A script that touches document throws, so the navigation is reported as failed.
            // Android's web view instead renders the page and provides the full browser API.
            foreach (Match script in Regex.Matches(page, @"<script\b([^>]*)>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                var src = Regex.Match(script.Groups[1].Value, @"src\s*=\s*[""']([^""']+)[""']");
                var code = src.Success ? (await Read(Resolve(address, src.Groups[1].Value))).Text : script.Groups[2].Value;
                engine.Execute(code);
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("WebView failed to load " + url + ": " + e.Message);
            result = WebNavigationResult.Failure;
        }
        VirtualView.Navigated(navigationEvent, url, result);
    }

    /// <summary>The text at an address, and the address that it came from after any redirect.</summary>
    static async Task<(string Text, string Address)> Read(string address)
    {
        if (address.StartsWith("http://") || address.StartsWith("https://"))
        {
            using var response = (await http.GetAsync(address)).EnsureSuccessStatusCode();
            return (await response.Content.ReadAsStringAsync(), response.RequestMessage.RequestUri.ToString());
        }
        return (await File.ReadAllTextAsync(address.StartsWith("file://") ? new Uri(address).LocalPath : address), address);
    }

    static string Resolve(string address, string src)
    {
        if (address.StartsWith("http://") || address.StartsWith("https://") || address.StartsWith("file://"))
            return new Uri(new Uri(address), src).ToString();
        if (Regex.IsMatch(src, "^[a-zA-Z][a-zA-Z0-9+.-]*:"))
            return src;
        return src.StartsWith('#') ? address + src : Path.Combine(Path.GetDirectoryName(address), src);
    }

    /// <summary>As Android's evaluateJavascript: the JSON text of the value, "null" for undefined or an error.</summary>
    string Evaluate(string script)
    {
        try
        {
            var value = engine.Evaluate(script);
            var json = engine.Invoke(engine.GetValue("JSON").AsObject().Get("stringify"), value);
            return json.IsUndefined() ? "null" : json.AsString();
        }
        catch (Exception e)
        {
            Console.WriteLine("WebView script failed: " + e.Message);
            return "null";
        }
    }

    void GoBack()
    {
        if (history.Count < 2)
            return;
        history.Pop();
        Load(history.Peek(), WebNavigationEvent.Back);
    }
}
