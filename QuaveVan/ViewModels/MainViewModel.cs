/*
 * Holds the state of the main tabbed screen: dictionaries of navigation and web pages keyed by
 * string, the TabbedPage itself, a readiness flag and the cart badge text. Only CartBadge and the
 * inherited properties raise PropertyChanged. The others are plain auto-properties whose changes
 * bindings will not see.
 */
using QuaveVan.Helpers;
using QuaveVan.Pages;
using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace QuaveVan.ViewModels
{
    public class MainViewModel : BaseViewModel
    {
        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Variables
        // ------------------------------------------------------------------------------------------------------------------------------------
        protected string _cartBadge = string.Empty;

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Properties
        // ------------------------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Store all TabPages
        /// </summary>
        public Dictionary<string, NavigationPage> TabPages { get; set; } = new Dictionary<string, NavigationPage>();

        /// <summary>
        /// Store all pages that are navigated to
        /// </summary>
        public Dictionary<string, WebPage> WebPages { get; set; } = new Dictionary<string, WebPage>();

        /// <summary>
        /// This property is null until something outside this class assigns it.
        /// </summary>
        public TabbedPage TabbedPage { get; set; }

        /// <summary>
        /// Defaults to false. Changing it raises no event, so a binding would keep showing its
        /// first value.
        /// </summary>
        public bool IsWebAppReady { get; set; }

        /// <summary>
        /// Cart badge
        /// </summary>
        public string CartBadge { get { return _cartBadge; } set { SetProperty(ref _cartBadge, value); } }

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Constructors
        // ------------------------------------------------------------------------------------------------------------------------------------
        public MainViewModel() : base()
        {
            Logger.Instance.Debug(this);
        }
    }
}
