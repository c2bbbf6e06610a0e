/*
 * Provides the Android handler for DorbeRioWebView, together with the web view client and the
 * JavaScript bridge object it installs. CreatePlatformView turns on JavaScript. ConnectHandler
 * then reads the view's WebViewModel, subscribes to the reload message, adds JSBridge as
 * window.jsBridge and loads the view's Uri, and DisconnectHandler drops the subscription. The
 * property mapper puts CustomWebViewClient in place, and that client reports the route of a web
 * view whose render process died through WeakReferenceMessenger. JSBridge passes calls from page
 * script to DorbeRioWebView.InvokeFunction on the main thread and holds the handler only weakly.
 */
using Android.Webkit;
using CommunityToolkit.Mvvm.Messaging;
using Java.Interop;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using QuaveVan.Helpers;
using QuaveVan.Models;
using QuaveVan.ViewModels;
using System;

namespace QuaveVan.Droid.Handlers
{
    /// <summary>
    /// Keeps the handler so it can read the route of the bound view model when the renderer dies.
    /// </summary>
    public class CustomWebViewClient : MauiWebViewClient
    {
        private readonly WebViewHandler handler;

        public CustomWebViewClient(WebViewHandler handler) : base(handler)
        {
            Logger.Instance.Debug(this);
            this.handler = handler;
        }

        /// <summary>
        /// The web view's render process is gone: its route is reported, so that the next resume
        /// rebuilds MainPage.
        /// </summary>
        public override bool OnRenderProcessGone(global::Android.Webkit.WebView view, RenderProcessGoneDetail detail)
        {
            // Route is null when the virtual view is not bindable or its binding context is not a
            // WebViewModel.
            var route = ((handler.VirtualView as BindableObject)?.BindingContext as WebViewModel)?.Route;
            Logger.Instance.Debug(this, "route: " + route);

            // Receivers registered for the content-process-terminated token get the route string.
            WeakReferenceMessenger.Default.Send(route, Constants.MESSAGING_CENTER_CONTENT_PROCESS_DID_TERMINATE);
            // Returning true tells Android the loss was handled, so the app process is not killed
            // along with the renderer.
            return true;
        }
    }

    /// <summary>
    /// [DorbeRioHandler]
    /// that overrides a specific Handler.
    /// With handlers we can affect the view and behavior of a control at the native level.
    /// https://docs.microsoft.com/en-us/dotnet/maui/user-interface/handlers/customize
    /// </summary>
    public class DorbeRioWebViewHandler : WebViewHandler
    {
        /// <summary>
        /// WebViewHandler's mapper sets its own web view client after ConnectHandler: this entry
        /// sets the CustomWebViewClient in its place.
        /// </summary>
        public static readonly IPropertyMapper<IWebView, DorbeRioWebViewHandler> DorbeRioMapper = new PropertyMapper<IWebView, DorbeRioWebViewHandler>(Mapper)
        {
            [nameof(WebViewClient)] = (handler, view) => handler.PlatformView.SetWebViewClient(new CustomWebViewClient(handler)),
        };

        /// <summary>
        /// Set in ConnectHandler; reload messages that carry any other view model are ignored.
        /// </summary>
        private WebViewModel webViewModel;

        public DorbeRioWebViewHandler() : base(DorbeRioMapper)
        {
        }

        /// <summary>
        /// Create the native web view
        /// https://learn.microsoft.com/it-it/dotnet/api/android.webkit.webview
        /// https://learn.microsoft.com/it-it/dotnet/api/microsoft.maui.handlers.viewhandler-2.createplatformview
        /// </summary>
        /// <returns></returns>
        protected override global::Android.Webkit.WebView CreatePlatformView()
        {
            Logger.Instance.Debug(this);

            var nativeWebView = base.CreatePlatformView();

            // JavaScript is needed for the jsBridge callbacks, and script may also call
            // window.open without a user gesture.
            nativeWebView.Settings.JavaScriptEnabled = true;
            nativeWebView.Settings.JavaScriptCanOpenWindowsAutomatically = true;

            return nativeWebView;
        }

        /// <summary>
        /// Connect events
        /// </summary>
        /// <param name="platformView"></param>
        protected override void ConnectHandler(global::Android.Webkit.WebView platformView)
        {
            Logger.Instance.Debug(this);

            base.ConnectHandler(platformView);

            // Without a virtual view nothing is subscribed or loaded.
            if (VirtualView != null)
            {
                // Captured once at connect, so a later BindingContext change is not seen by the
                // reload filter.
                this.webViewModel = (VirtualView as QuaveVan.Views.DorbeRioWebView).BindingContext as WebViewModel;
                // Every handler registers under the same token, so each reload message reaches all
                // of them; the equality check keeps the reload to the view whose model was sent.
                WeakReferenceMessenger.Default.Register<WebViewModel, string>(this,
                    Constants.MESSAGING_CENTER_WEB_VIEW_RELOAD, (sender, viewModel) =>
                    {
                        if (this.webViewModel == viewModel)
                        {
                            ClearCache(platformView);
                            // Reloads the current address after the cache is cleared, so the page
                            // and its resources are fetched again.
                            platformView.LoadUrl(platformView.Url);
                        }
                    });

                // callbacks from javascript
                platformView.AddJavascriptInterface(new JSBridge(this), "jsBridge");

                var uri = (VirtualView as QuaveVan.Views.DorbeRioWebView).Uri;

                if (!string.IsNullOrEmpty(uri))
                {
                    if (!uri.StartsWith("http"))
                    {
                        platformView.Settings.AllowFileAccess = true;
                        platformView.Settings.AllowContentAccess = true;
                        platformView.Settings.AllowFileAccessFromFileURLs = true;
                        platformView.Settings.AllowUniversalAccessFromFileURLs = true;
                        platformView.LoadUrl("file://" + uri);
                    }
                    else
                    {
                        platformView.LoadUrl(uri);
                    }
                }
            }
        }

        /// <summary>
        /// Clear the cache
        /// </summary>
        /// <param name="webView"></param>
        private void ClearCache(global::Android.Webkit.WebView webView)
        {
            Logger.Instance.Debug(this);

            webView.ClearCache(true);
        }

        /// <summary>
        /// Unback events
        /// </summary>
        /// <param name="platformView"></param>
        protected override void DisconnectHandler(global::Android.Webkit.WebView platformView)
        {
            Logger.Instance.Debug(this);

            // Stops reload messages from reaching this handler once its view is disconnected.
            WeakReferenceMessenger.Default.Unregister<WebViewModel, string>(this, Constants.MESSAGING_CENTER_WEB_VIEW_RELOAD);

            base.DisconnectHandler(platformView);
        }
    }

    /// <summary>
    ///  JavaScript interface.
    /// </summary>
    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// Weak, so the bridge object held on the Java side does not keep the handler alive.
        /// </summary>
        readonly WeakReference<WebViewHandler> handlerReference;

        public JSBridge(WebViewHandler webViewHandler)
        {
            Logger.Instance.Debug(this);
            handlerReference = new WeakReference<WebViewHandler>(webViewHandler);
        }

        /// <summary>
        /// JavascriptInterface makes the method callable from page script, and Export gives it the
        /// Java name invokeAction.
        /// </summary>
        [global::Android.Webkit.JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string data)
        {
            Logger.Instance.Debug(this, "data: " + data);

            // If the handler has already been collected, the call is dropped.
            if (handlerReference != null && handlerReference.TryGetTarget(out WebViewHandler handler))
            {
                // Android calls JavaScript interface methods on a background thread, so the view
                // is used only on the main thread.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        if (handler != null && handler.VirtualView != null)
                        {
                            // Exceptions, including those from InvokeFunction, go to
                            // ErrorHelper.ManageException instead of being lost in the
                            // fire-and-forget lambda.
                            await (handler.VirtualView as Views.DorbeRioWebView).InvokeFunction(data);
                        }
                    }
                    catch (Exception exc)
                    {
                        ErrorHelper.ManageException(this, exc);
                    }
                });
            }
        }
    }
}
