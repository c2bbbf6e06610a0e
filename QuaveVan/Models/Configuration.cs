/*
 * Holds the app configuration as a lazily created singleton, read from an embedded
 * Configuration.json through AssemblyHelper and Newtonsoft.Json. Six properties are stored in
 * device Preferences instead of fields, so they keep their values across launches and any write,
 * including one made by the deserializer, changes what is saved. For that reason Instance reads
 * the saved values first and puts some of them back after the JSON is loaded: IsWizardShown in
 * every case, and the URL, domain, path and flags only when the JSON sets isDevelopment. Tabs and
 * the colours come only from the JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web;
using QuaveVan.Helpers;
using Newtonsoft.Json;

namespace QuaveVan.Models
{
    public class Configuration
    {
        private static Configuration _instance;

        /// <summary>
        /// Both the getter and the setter go straight to Preferences, so deserializing "url"
        /// replaces the saved value.
        /// </summary>
        [JsonProperty("url")]
        public string Url 
        {
            get => Preferences.Get(Constants.PREFS_CONFIGURATION_URL, null);
            set => Preferences.Set(Constants.PREFS_CONFIGURATION_URL, value);
        }

        [JsonProperty("licenseDomain")]
        public string LicenseDomain
        {
            get => Preferences.Get(Constants.PREFS_CONFIGURATION_LICENSE_DOMAIN, null);
            set => Preferences.Set(Constants.PREFS_CONFIGURATION_LICENSE_DOMAIN, value);
        }

        [JsonProperty("indexPath")]
        public string IndexPath
        {
            get => Preferences.Get(Constants.PREFS_CONFIGURATION_INDEX_PATH, null);
            set => Preferences.Set(Constants.PREFS_CONFIGURATION_INDEX_PATH, value);
        }

        [JsonProperty("isWizardShown")]
        public bool IsWizardShown
        {
            get => Preferences.Get(Constants.PREFS_CONFIGURATION_IS_WIZARD_SHOWN, false);
            set => Preferences.Set(Constants.PREFS_CONFIGURATION_IS_WIZARD_SHOWN, value);
        }

        [JsonProperty("isLocal")]
        public bool IsLocal 
        {
            get => Preferences.Get(Constants.PREFS_CONFIGURATION_IS_LOCAL, false);
            set => Preferences.Set(Constants.PREFS_CONFIGURATION_IS_LOCAL, value);
        }

        [JsonProperty("isDownload")]
        public bool IsDownload
        {
            get => Preferences.Get(Constants.PREFS_CONFIGURATION_IS_DOWNLOAD, false);
            set => Preferences.Set(Constants.PREFS_CONFIGURATION_IS_DOWNLOAD, value);
        }

        /// <summary>
        /// Plain auto-properties from here on live only in this object and are filled from the JSON
        /// on each launch.
        /// </summary>
        [JsonProperty("isWizardEnabled")]
        public bool IsWizardEnabled { get; set; }

        [JsonProperty("isHashRoute")]
        public bool IsHashRoute { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("colorBarBackground")]
        public string ColorBarBackground { get; set; }

        [JsonProperty("colorBarText")]
        public string ColorBarText { get; set; }

        [JsonProperty("ColorBarItem")]
        public string ColorBarItem { get; set; }

        [JsonProperty("colorBarItemSelected")]
        public string ColorBarItemSelected { get; set; }

        [JsonProperty("colorBadgeBackground")]
        public string ColorBadgeBackground { get; set; }

        [JsonProperty("colorBadgeText")]
        public string ColorBadgeText { get; set; }

        [JsonProperty("googleClientId")]
        public string GoogleClientId { get; set; }

        [JsonProperty("isDevelopment")]
        public bool IsDevelopment { get; set; }

        [JsonProperty("tabs")]
        public List<TabInfo> Tabs { get; set; } = new List<TabInfo>();

        /// <summary>
        /// Marked JsonIgnore, so the JSON file never fills it; it starts empty until code sets it.
        /// </summary>
        [JsonIgnore]
        public string[] InternalUrls { get; set; } = Array.Empty<string>();

        private Configuration()
        {
        }

        public static Configuration Instance
        {
            get
            {
                if (_instance == null)
                {
                    try
                    {
                        // These saved values must be read before deserialization, because the
                        // Preferences-backed setters overwrite them as the JSON is applied.
                        string url = Preferences.Get(Constants.PREFS_CONFIGURATION_URL, null);
                        string licenseDomain = Preferences.Get(Constants.PREFS_CONFIGURATION_LICENSE_DOMAIN, null);
                        string indexPath = Preferences.Get(Constants.PREFS_CONFIGURATION_INDEX_PATH, null);
                        var isWizardShown = Preferences.Get(Constants.PREFS_CONFIGURATION_IS_WIZARD_SHOWN, false);
                        var isLocal = Preferences.Get(Constants.PREFS_CONFIGURATION_IS_LOCAL, false);
                        var isDownload = Preferences.Get(Constants.PREFS_CONFIGURATION_IS_DOWNLOAD, false);

                        // A blank instance is assigned before loading. If the load then fails,
                        // this object remains the singleton, it is never loaded again, and its
                        // Preferences-backed properties still return the saved values.
                        _instance = new Configuration();

                        Logger.Instance.Debug("Configuration", "Creating configuration");

                        // When no resource matches, the stream is null and the StreamReader
                        // constructor throws, so the catch below runs.
                        using (var stream = AssemblyHelper.GetEmbeddedResourceStream(Constants.CONFIG_FILE_NAME, typeof(Configuration).Assembly))
                        {
                            using (var reader = new StreamReader(stream))
                            {
                                Logger.Instance.Debug("Configuration", "Loading configuration");

                                var jsonString = reader.ReadToEnd();

                                Logger.Instance.Debug("Configuration", jsonString);

                                _instance = JsonConvert.DeserializeObject<Configuration>(jsonString);

                                Logger.Instance.Debug("Configuration", "Configuration loaded");

                                Logger.Instance.Debug("Configuration", JsonConvert.SerializeObject(_instance));
                            }
                        }

                        // IsWizardShown is always restored from the saved value, so the JSON
                        // default cannot reset a wizard the user has already seen.
                        if (_instance?.IsWizardShown != isWizardShown)
                        {
                            _instance.IsWizardShown = isWizardShown;
                        }

                        // The saved values win only in a development build and only where they
                        // were set. For example, with "A" saved and "B" in the JSON, Url reads "B"
                        // when isDevelopment is false and "A" when it is true.
                        if (_instance.IsDevelopment)
                        {
                            if (!String.IsNullOrEmpty(url))
                            {
                                _instance.Url = url;
                            }
                            if (!String.IsNullOrEmpty(licenseDomain))
                            {
                                _instance.LicenseDomain = licenseDomain;
                            }
                            if (!String.IsNullOrEmpty(indexPath))
                            {
                                _instance.IndexPath = indexPath;
                            }
                            if (_instance.IsLocal != isLocal)
                            {
                                _instance.IsLocal = isLocal;
                            }
                            if (_instance.IsDownload != isDownload)
                            {
                                _instance.IsDownload = isDownload;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHelper.ManageException(_instance, ex);
                    }
                }
                return _instance;
            }
        }
    }
}
