/*
 * Java-bridged listener for an Android TabbedPage that implements both the TabLayout callbacks and
 * the bottom navigation callbacks, so one instance can serve either style of tab bar. Reselecting
 * the already active item through either path runs UIHelper.TabReselected for the held page.
 * Ordinary selection and unselection are only logged.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Navigation;
using Google.Android.Material.Tabs;
using Java.Lang;
using Microsoft.Maui.Controls;
using QuaveVan.Helpers;

namespace QuaveVan.Platforms.Android.Handlers
{
    /// <summary>
    /// [Tab Reselected / TabBar Index Retap]
    /// https://stackoverflow.com/questions/55083306/jump-to-the-top-of-the-list-of-listview-page-when-selecting-tab-page/55097774#55097774
    /// </summary>
    public class NavigationItemReselectedListener : Java.Lang.Object,
        TabLayout.IOnTabSelectedListener,
        BottomNavigationView.IOnNavigationItemReselectedListener,
        NavigationBarView.IOnItemReselectedListener
    {
        /// <summary>
        /// Set once by the constructor and passed to UIHelper.TabReselected on every reselection.
        /// </summary>
        private TabbedPage tabbedPage;

        public NavigationItemReselectedListener(TabbedPage tabbedPage)
        {
            this.tabbedPage = tabbedPage;
        }

        /// <summary>
        /// Used for NavigationItemReselected.
        /// </summary>
        /// <param name="p0"></param>
        public async void OnNavigationItemReselected(IMenuItem p0)
        {
            // This single public method serves both the BottomNavigationView and the
            // NavigationBarView reselect interfaces, since they share this callback name.
            Logger.Instance.Debug(this);

            // Being async void, the callback returns control to Android before TabReselected
            // finishes.
            await UIHelper.TabReselected(tabbedPage);
        }

        /// <summary>
        /// Used for TabReselected
        /// </summary>
        /// <param name="tab"></param>
        async void TabLayout.IOnTabSelectedListener.OnTabReselected(TabLayout.Tab tab)
        {
            Logger.Instance.Debug(this);

            // This is an explicit interface implementation, so only the TabLayout path reaches it.
            await UIHelper.TabReselected(tabbedPage);
        }

        /// <summary>
        /// Used for TabSelected.
        /// </summary>
        /// <param name="tab"></param>
        public void OnTabSelected(TabLayout.Tab tab)
        {
            // Switching to a different tab needs no action here; only a reselection triggers the
            // helper.
            Logger.Instance.Debug(this);
        }

        /// <summary>
        /// Used for TabUnselected.
        /// </summary>
        /// <param name="tab"></param>
        public void OnTabUnselected(TabLayout.Tab tab)
        {
            Logger.Instance.Debug(this);
        }
    }
}
