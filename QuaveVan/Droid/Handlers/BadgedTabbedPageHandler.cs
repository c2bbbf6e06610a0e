/*
 * Keeps each tab page's TabBadge text and colors on the matching item of the Android bottom
 * navigation view. ConnectHandler subscribes to the tabbed page's Appearing event and to each
 * child's PropertyChanged event, and DisconnectHandler undoes both before the base disconnect. The
 * navigation view is fetched only on Appearing, and UpdateBadge does nothing until then. Appearing
 * then pushes every child's badge at once, and after that a badge property change updates only
 * that child's item.
 */
using System.ComponentModel;
using Google.Android.Material.BottomNavigation;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using QuaveVan.Helpers;
using QuaveVan.Platforms.Android.Handlers;
using QuaveVan.Views.Badge;

namespace QuaveVan.Droid.Handlers
{
    /// <summary>
    /// [BadgedTabbedPageHandler]
    /// Tabbed page handler that shows each tab's TabBadge on its bottom navigation item, and sends a
    /// tap on the selected tab to UIHelper.TabReselected.
    /// </summary>
    public class BadgedTabbedPageHandler : TabbedViewHandler
    {
        /// <summary>
        /// Null until the page first appears; UpdateBadge returns early while it is null.
        /// </summary>
        private BottomNavigationView bottomNavigationView;

        private TabbedPage TabbedPage => (TabbedPage)VirtualView;

        protected override void ConnectHandler(global::Android.Views.View platformView)
        {
            Logger.Instance.Debug(this);

            base.ConnectHandler(platformView);

            TabbedPage.Appearing += TabbedPage_Appearing;
            // Only the children present at connect time are subscribed, and DisconnectHandler
            // walks the same list to unsubscribe.
            foreach (var page in TabbedPage.Children)
            {
                page.PropertyChanged += Tab_PropertyChanged;
            }
        }

        protected override void DisconnectHandler(global::Android.Views.View platformView)
        {
            Logger.Instance.Debug(this);

            TabbedPage.Appearing -= TabbedPage_Appearing;
            foreach (var page in TabbedPage.Children)
            {
                page.PropertyChanged -= Tab_PropertyChanged;
            }

            base.DisconnectHandler(platformView);
        }

        /// <summary>
        /// The tabbed page's manager holds the bottom navigation view once the page appears.
        /// </summary>
        private void TabbedPage_Appearing(object sender, EventArgs e)
        {
            Logger.Instance.Debug(this);

            bottomNavigationView = TabbedPage.TabbedPageManager?.BottomNavigationView;
            bottomNavigationView?.SetOnItemReselectedListener(new NavigationItemReselectedListener(TabbedPage));

            // Badges set before the view was known are applied here, because the earlier
            // UpdateBadge calls returned early.
            foreach (var page in TabbedPage.Children)
            {
                UpdateBadge(page);
            }
        }

        private void Tab_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the three TabBadge attached properties cause an update; other page property
            // changes are ignored.
            if (e.PropertyName == TabBadge.BadgeTextProperty.PropertyName
                || e.PropertyName == TabBadge.BadgeColorProperty.PropertyName
                || e.PropertyName == TabBadge.BadgeTextColorProperty.PropertyName)
            {
                UpdateBadge((Page)sender);
            }
        }

        private void UpdateBadge(Page page)
        {
            // Pages are matched to menu items by position: the third child maps to
            // Menu.GetItem(2). A page that is not in Children gives -1 and is skipped, as is an
            // index past the menu's size.
            var index = TabbedPage.Children.IndexOf(page);
            if (bottomNavigationView == null || index < 0 || index >= bottomNavigationView.Menu.Size())
            {
                return;
            }

            var itemId = bottomNavigationView.Menu.GetItem(index).ItemId;
            var text = TabBadge.GetBadgeText(page);
            // Null or empty text removes the badge instead of showing an empty one.
            if (string.IsNullOrEmpty(text))
            {
                bottomNavigationView.RemoveBadge(itemId);
                return;
            }

            // Reuses the item's existing badge if there is one, so later updates change it in
            // place.
            var badge = bottomNavigationView.GetOrCreateBadge(itemId);
            badge.Text = text;
            // MAUI colors are converted to Android colors and then to the packed ARGB int that the
            // badge takes.
            badge.BackgroundColor = TabBadge.GetBadgeColor(page).ToPlatform().ToArgb();
            badge.BadgeTextColor = TabBadge.GetBadgeTextColor(page).ToPlatform().ToArgb();
        }
    }
}
