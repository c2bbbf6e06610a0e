/*
 * Holds the string keys, names and defaults that other classes share. The PREFS keys are the
 * Preferences names used by Configuration, and LOCAL_APP_FOLDER is the folder DownloadHelper
 * writes into.
 */
using System.Collections.Generic;
namespace QuaveVan.Models
{
	public static class Constants
	{
		/// <summary>
		/// AssemblyHelper matches this name as a suffix of the manifest resource name, not as the
		/// full name.
		/// </summary>
		public const string CONFIG_FILE_NAME = "Configuration.json";
        public const string FILES = "Files.aspx";
        public const string INDEX_HTML = "index.html";
        public const string LOCAL_APP_FOLDER = "app";
        public const string ZIP_EXT = ".zip";
        public const string MACOSX_FOLDER = "__MACOSX";
        public const string PUSH_APPLE = "APPLE";
        public const string PUSH_ANDROID = "ANDROID";

        /// <summary>
        /// Each key holds one Configuration property, and changing a key loses the value saved
        /// under its old name.
        /// </summary>
        public const string PREFS_CONFIGURATION_URL = "PREFS_CONFIGURATION_URL";
        public const string PREFS_CONFIGURATION_LICENSE_DOMAIN = "PREFS_CONFIGURATION_LICENSE_DOMAIN";
        public const string PREFS_CONFIGURATION_INDEX_PATH = "PREFS_CONFIGURATION_INDEX_PATH";
        public const string PREFS_CONFIGURATION_IS_WIZARD_SHOWN = "PREFS_CONFIGURATION_IS_WIZARD_SHOWN";
        public const string PREFS_CONFIGURATION_IS_LOCAL = "PREFS_CONFIGURATION_IS_LOCAL";
        public const string PREFS_CONFIGURATION_IS_DOWNLOAD = "PREFS_CONFIGURATION_IS_DOWNLOAD";

        public const string DEFAULT_COLOR_BAR_BACKGROUND = "#ffffff";
        public const string DEFAULT_COLOR_BAR_TEXT = "#000000";
        public const string DEFAULT_COLOR_BAR_ITEM = "#000000";
        public const string DEFAULT_COLOR_BAR_ITEM_SELECTED = "#f04033";

        public const string ROUTE_WIZARD = "wizard";

        public const string MESSAGING_CENTER_TAB_SELECT = "MESSAGING_CENTER_TAB_SELECT";
        public const string MESSAGING_CENTER_CONTENT_PROCESS_DID_TERMINATE = "MESSAGING_CENTER_CONTENT_PROCESS_DID_TERMINATE";
        public const string MESSAGING_CENTER_WEB_VIEW_RELOAD = "MESSAGING_CENTER_WEB_VIEW_RELOAD";

        public const string DEFAULT_ROUTE = "home";
        /// <summary>
        /// Only the field is readonly: items can still be added to or removed from the list at
        /// runtime.
        /// </summary>
        public static readonly List<string> ROUTES = new List<string>() { "home", "article-categories", "cart", "profile" };

        /// <summary>
        /// These four are static fields rather than const, so code can reassign them at runtime.
        /// </summary>
        public static string FACEBOOK_PERMISSIONS = "public_profile,email";
        /// <summary>
        /// The first_name and last_name fields requested here match the JSON keys that
        /// SocialLoginInfo maps.
        /// </summary>
        public static string FACEBOOK_INFO = "me?fields=id,first_name,last_name,email";

        public static string LICENSE_KEY_CONFIGURATION = "configuration";

        public static string CONFIGURATION_KEY_INTERNAL_URLS = "internalUrls";
    }
}
