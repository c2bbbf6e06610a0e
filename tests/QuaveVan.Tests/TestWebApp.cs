using Newtonsoft.Json.Linq;
using QuaveVan.Models;
using QuaveVan.Pages;

namespace QuaveVan.Tests;

/// <summary>
/// A main page whose tabs load a test web app: it calls the bridge as a web app does, records each
/// window.NG call it receives and each promise the shell resolves.
/// </summary>
public abstract class TestWebApp : IDisposable
{
    const string Page = @"<html><body><script>
var calls = [];
var results = {};
window.NG = {};
['GoBack', 'NavigateRoot', 'ScrollTop', 'Navigate', 'UpdateCart', 'UpdateLoginInfo', 'BroadcastReceive', 'KeyboardShown',
    'KeyboardHidden', 'PushNotificationReceived', 'SetGoogleLogin', 'SetAppleLogin', 'OnButton'].forEach(function (name) {
    window.NG[name] = function (data) { calls.push(data === undefined ? name : name + ' ' + JSON.stringify(data)); };
});
window.ngResolvePromise = function (id, result, error) { results[id] = { result: result, error: error }; };
var next = 0;
function send(key, payload) {
    var id = String(++next);
    jsBridge.invokeAction(JSON.stringify({ key: key, payload: payload, promiseId: id }));
    return id;
}
send('SetWebAppReady', null);
</script></body></html>";

    protected readonly PhoneFixture phone;
    protected MainPage main;

    protected TestWebApp(PhoneFixture phone)
    {
        this.phone = phone;
        phone.Server.Files["/bridge/"] = System.Text.Encoding.UTF8.GetBytes(Page);
        Configuration.Instance.Url = phone.Server.Url + "bridge/";
    }

    public virtual void Dispose() => Configuration.Instance.Url = phone.Server.Url;

    protected WebPage Tab(int index) => (WebPage)((NavigationPage)main.Children[index]).RootPage;

    protected async Task ShowMainPage()
    {
        await phone.Show(() => new MainPage());
        main = (MainPage)phone.Phone.Window.Page;
        for (var i = 0; i < main.Children.Count; i++)
        {
            var page = Tab(i);
            await PhoneFixture.WaitFor(() => page.ViewModel.IsWebAppReady);
        }
    }

    /// <summary>Runs a script in the page's web app; the JSON text of its value.</summary>
    protected Task<string> Js(WebPage page, string script) => phone.Run(() => page.WebView.EvaluateJavaScriptAsync(script));

    /// <summary>Calls a native function from the web app and waits for its promise: result and error.</summary>
    protected async Task<JObject> Call(WebPage page, string key, string payload = "null")
    {
        var id = await Js(page, $"send('{key}', {payload})");
        string answer;
        for (var waited = 0; (answer = await Js(page, $"results['{id}']")) == null; waited += 20)
        {
            if (waited > 10000)
                throw new TimeoutException(key);
            await Task.Delay(20);
        }
        return JObject.Parse(answer);
    }

    /// <summary>The window.NG calls the page's web app received, once the main thread is idle.</summary>
    protected async Task<List<string>> Calls(WebPage page)
    {
        await phone.Run(() => { });
        return JArray.Parse(await Js(page, "calls")).Select(call => (string)call).ToList();
    }
}
