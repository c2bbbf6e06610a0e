using System.Diagnostics;
using System.Reflection;
using QuaveVan.Helpers;
using QuaveVan.Models;
using Newtonsoft.Json;

#if ANDROID
using QuaveVan.Platforms.Android;
#endif

namespace QuaveVan.Views
{
    public class DorbeRioWebView : WebView
    {
        /// <summary>
        /// Bindable Property
        /// </summary>
        public static readonly BindableProperty UriProperty = BindableProperty.Create(
          nameof(Uri),
          typeof(string),
          typeof(DorbeRioWebView),
          defaultValue: null,
          defaultBindingMode: BindingMode.TwoWay,
          propertyChanged: OnUriPropertyChanged);

        private static void OnUriPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            Logger.Instance.Debug(bindable, $"oldValue: {oldValue}, newValue: {newValue}");

            if (bindable is DorbeRioWebView webView)
            {
                webView.Source = (string)newValue;
            }
        }

        /// <summary>
        /// Bindable Property
        /// </summary>
        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }

        #region Private properties
        private Dictionary<string, object> functions = new Dictionary<string, object>();
        #endregion Private properties

        public void RegisterFunction<T, TResult>(string key, Func<T, TResult> callback)
        {
            if (functions.ContainsKey(key))
            {
                functions.Remove(key);
            }

            functions.Add(key, callback);
        }

        public void Cleanup()
        {
            Logger.Instance.Debug(this);

            functions.Clear();
        }

        public async Task InvokeFunction(string data)
        {
            DorbeRioWebViewMessage? msg = null;
            try
            {
                msg = JsonConvert.DeserializeObject<DorbeRioWebViewMessage>(data);

                if (msg!.Key != "LogDebug" && msg.Key != "LogInfo" && msg.Key != "LogWarn" && msg.Key != "LogError")
                {
                    Logger.Instance.Debug(this, data);
                }

                var func = functions[msg.Key];
                var invokeFunction = func.GetType().GetMethod("Invoke")!;
                var functionResult = invokeFunction.Invoke(func, new object[] { msg.Payload! });

                if (!String.IsNullOrEmpty(msg.PromiseId))
                {
                    var functionResultSerialize = functionResult == null ? null : JsonConvert.SerializeObject(functionResult);
                    var js = $"window.ngResolvePromise(\"{msg.PromiseId}\",{functionResultSerialize})";
                    await EvaluateJavaScriptAsync(js);
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);

                try
                {
                    if (!String.IsNullOrEmpty(msg?.PromiseId))
                    {
                        var exceptionResult = JsonConvert.SerializeObject(ex.Message);
                        var js = $"window.ngResolvePromise(\"{msg.PromiseId}\",null,{exceptionResult});";
                        Logger.Instance.Debug(this, "EvaluateJavaScriptAsync: " + js);
                        await EvaluateJavaScriptAsync(js);
                    }
                }
                catch (Exception ex2)
                {
                    ErrorHelper.ManageException(this, ex2);
                }
            }
        }

        public async Task<string> InvokeWebApp(string functionName)
        {
            Logger.Instance.Debug(this, "functionName: " + functionName);

            var fullFunctionName = "window.NG." + functionName;
            var functionExists = false;
            var functionExistsResult = await EvaluateJavaScriptAsync($"{fullFunctionName} !== undefined");
            if (!String.IsNullOrEmpty(functionExistsResult))
            {
                functionExists = JsonConvert.DeserializeObject<bool>(functionExistsResult);
            }
            if (!functionExists)
            {
                throw new MissingMethodException("DorbeRioWebView.InvokeWebApp: " + fullFunctionName + " does not exists!");
            }

            var js = $"{fullFunctionName}();";
            Logger.Instance.Debug(this, "EvaluateJavaScriptAsync: " + js);

            var result = await EvaluateJavaScriptAsync(js);
            if (result == null)
            {
                Logger.Instance.Debug(this, "result is null");
            }
            else if (result.Length == 0)
            {
                Logger.Instance.Debug(this, "result is empty");
            }
            else
            {
                Logger.Instance.Debug(this, "result: " + result);
            }

            return result!;
        }

        public async Task<string> InvokeWebApp<T>(string functionName, T data)
        {
            Logger.Instance.Debug(this, "functionName: " + functionName);

            string serializedData = data == null ? string.Empty : JsonConvert.SerializeObject(data);
            Logger.Instance.Debug(this, "serializedData: " + serializedData);

            var js = $"window.NG.{functionName}({serializedData});";
            Logger.Instance.Debug(this, "EvaluateJavaScriptAsync: " + js);

            var result = await EvaluateJavaScriptAsync(js);
            if (result == null)
            {
                Logger.Instance.Debug(this, "result is null");
            }
            else if (result.Length == 0)
            {
                Logger.Instance.Debug(this, "result is empty");
            }
            else
            {
                Logger.Instance.Debug(this, "result: " + result);
            }

            return result!;
        }
    }
}
