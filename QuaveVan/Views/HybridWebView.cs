/*
 * A WebView subclass that links native C# code and the JavaScript of the loaded page in both
 * directions. Setting Uri loads the page through the property-changed callback. Native callbacks
 * are stored by key with RegisterFunction. InvokeFunction receives a JSON message from the page,
 * runs the matching callback and, when a promise id is given, answers through
 * window.ngResolvePromise. The InvokeWebApp overloads go the other way and call functions under
 * window.NG by evaluating script.
 */
using QuaveVan.Helpers;
using QuaveVan.Models;
using Newtonsoft.Json;

namespace QuaveVan.Views
{
	public class HybridWebView: WebView
	{
		public static readonly BindableProperty UriProperty = BindableProperty.Create(propertyName: nameof(Uri),
																					returnType: typeof(string),
																					declaringType: typeof(HybridWebView),
																					defaultValue: default(string),
																					propertyChanged: OnUriPropertyChanged);

		/// <summary>
		/// Copies the new Uri into Source, so changing the bound string navigates the view.
		/// </summary>
		private static void OnUriPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			Logger.Instance.Debug(bindable, $"oldValue: {oldValue}, newValue: {newValue}");
			var hWebView = bindable as HybridWebView;
			if (hWebView is not null)
			{
				hWebView.Source = (string)newValue;
			}

			return;
		}

		public string Uri
		{
			get => (string)GetValue(UriProperty);
			set => SetValue(UriProperty, value);
		}

		/// <summary>
		/// Maps each key to a Func&lt;T, TResult&gt; stored as dynamic, so callbacks with different
		/// type arguments can share one table.
		/// </summary>
		private Dictionary<string, dynamic> functions = new();

		public HybridWebView()
		{
		}

        public void RegisterFunction<T, TResult>(string key, Func<T, TResult> callback)
        {
            // Registering an existing key replaces the earlier callback instead of throwing on the
            // duplicate.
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
			HybridWebViewMessage? msg = null;
			try
			{
				msg = JsonConvert.DeserializeObject<HybridWebViewMessage>(data);
				// Messages with one of the four log keys are not echoed to the debug log.
				if (msg.Key != "LogDebug" && msg.Key != "LogInfo" && msg.Key != "LogWarn" && msg.Key != "LogError")
				{
					Logger.Instance.Debug(this, data);
				}

				// Calls the stored delegate's Invoke by reflection with the raw payload. An
				// unknown key or a payload the callback cannot take throws, and the catch below
				// handles it.
				dynamic functionResult = functions[msg.Key].GetType().GetMethod("Invoke").Invoke(functions[msg.Key], new[] { msg.Payload });

				// resolve promise
				if (!string.IsNullOrEmpty(msg.PromiseId))
				{
                    // A null result leaves the second argument empty. For promise "p1" and result
                    // 5 the script is window.ngResolvePromise("p1",5).
                    var resultAsString = functionResult is null ? null :
                        Newtonsoft.Json.JsonConvert.SerializeObject(functionResult);

					var promiseIdString = Newtonsoft.Json.JsonConvert.SerializeObject(msg.PromiseId);
					string js = $"window.ngResolvePromise({promiseIdString},{resultAsString})";
					await EvaluateJavaScriptAsync(js);
				}
			}
			catch(Exception ex)
			{
				ErrorHelper.ManageException(this, ex);
				try
				{
					// msg is still null if deserializing failed, so the page is only told of the
					// error when a promise id was read.
					if (!string.IsNullOrEmpty(msg?.PromiseId))
					{
						var errorString = Newtonsoft.Json.JsonConvert.SerializeObject(ex.Message);
						var promiseIdString = Newtonsoft.Json.JsonConvert.SerializeObject(msg.PromiseId);
						string js = $"window.ngResolvePromise({promiseIdString},null,{errorString});";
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

		public async Task<string?> InvokeWebApp(string functionName)
		{
			Logger.Instance.Debug(this, "functionName: " + functionName);
			var fullFunctionName = "window.NG." + functionName;

			bool functionExists = false;
			// The existence check evaluates to "true" or "false". An empty or missing answer
			// counts as false, so the call below is skipped and MissingMethodException is thrown.
			var existsResultAsString = await EvaluateJavaScriptAsync(fullFunctionName + " !== undefined");
			if (!string.IsNullOrEmpty(existsResultAsString))
			{
				functionExists = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(existsResultAsString);
			}

			if (!functionExists)
			{
				throw new System.MissingMethodException("HybridWebView.InvokeWebApp: " + fullFunctionName + " does not exists!");
			}

			string js = fullFunctionName + "();";
			Logger.Instance.Debug(this, "EvaluateJavaScriptAsync: " + js);
			var result = await EvaluateJavaScriptAsync(js);
			if (result is null)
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

			return result;
		}

		public async Task<string?> InvokeWebApp<T>(string functionName, T data)
		{
			Logger.Instance.Debug(this, "functionName: " + functionName);
			// Null data produces an empty argument list, giving window.NG.name(). Unlike the
			// overload above, this one does not check that the function exists first.
			var serializedData = data is null ? string.Empty : Newtonsoft.Json.JsonConvert.SerializeObject(data);
			Logger.Instance.Debug(this, "serializedData: " + serializedData);
			string js = $"window.NG.{functionName}({serializedData});";
			Logger.Instance.Debug(this, "EvaluateJavaScriptAsync: " + js);
			var result = await EvaluateJavaScriptAsync(js);
			if (result is null)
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

			return result;
		}
	}
}
