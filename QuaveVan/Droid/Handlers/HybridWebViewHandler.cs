/*
 * Android handler for HybridWebView that does the same work as DorbeRioWebViewHandler. It turns on
 * JavaScript, adds a reload subscription filtered by the view's WebViewModel and the jsBridge
 * interface, and loads the Uri as a web address or a local file. Unlike that handler, it sets
 * CustomWebViewClient directly in ConnectHandler instead of through a property mapper.
 */
using Android.Webkit;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Handlers;
using QuaveVan.Helpers;
using QuaveVan.Models;
using QuaveVan.ViewModels;
using HybridWebView = QuaveVan.Views.HybridWebView;

namespace QuaveVan.Droid.Handlers
{
    public class HybridWebViewHandler : WebViewHandler
    {
        /// <summary>
        /// Compared by reference with the model carried by each reload message.
        /// </summary>
        private WebViewModel? webViewModel;

        protected override Android.Webkit.WebView CreatePlatformView()
        {
            Logger.Instance.Debug(this);

            var webView = base.CreatePlatformView();
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.JavaScriptCanOpenWindowsAutomatically = true;

            return webView;
        }

        protected override void ConnectHandler(Android.Webkit.WebView platformView)
        {
            Logger.Instance.Debug(this);

            base.ConnectHandler(platformView);

            if (VirtualView is not null)
            {
                webViewModel = (VirtualView as HybridWebView).BindingContext as WebViewModel;
                WeakReferenceMessenger.Default.Register<WebViewModel, string>(this, Constants.MESSAGING_CENTER_WEB_VIEW_RELOAD, (sender, viewModel) =>
                {
                    if (this.webViewModel == viewModel)
                    {
                        this.ClearCache(platformView);
                        // Reloads the current URL after ClearCache(true), which also clears the
                        // disk cache, so everything is fetched again.
                        platformView.LoadUrl(platformView.Url);
                    }

                    return;
                });

                // CustomWebViewClient and JSBridge both accept any WebViewHandler, so this handler
                // uses them too; page script reaches the bridge as window.jsBridge.
                platformView.SetWebViewClient(new CustomWebViewClient(this));
                platformView.AddJavascriptInterface(new JSBridge(this), "jsBridge");

                var uri = (VirtualView as HybridWebView).Uri;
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

        private void ClearCache(Android.Webkit.WebView webView)
        {
            Logger.Instance.Debug(this);
            webView.ClearCache(true);
        }

        protected override void DisconnectHandler(Android.Webkit.WebView platformView)
        {
            Logger.Instance.Debug(this);
            WeakReferenceMessenger.Default.Unregister<WebViewModel, string>(this, Constants.MESSAGING_CENTER_WEB_VIEW_RELOAD);
            base.DisconnectHandler(platformView);
        }
    }
}
