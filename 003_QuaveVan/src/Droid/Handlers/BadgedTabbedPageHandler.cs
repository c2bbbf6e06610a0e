using System.ComponentModel;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.BottomNavigation;
using Microsoft.Maui.Controls.Handlers;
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
    public class BadgedTabbedPageHandler : TabbedPageHandler
    {
        private BottomNavigationView bottomNavigationView;

        protected override void ConnectHandler(ViewPager2 platformView)
        {
            Logger.Instance.Debug(this);

            base.ConnectHandler(platformView);

            VirtualView.Appearing += TabbedPage_Appearing;
            foreach (var page in VirtualView.Children)
            {
                page.PropertyChanged += Tab_PropertyChanged;
            }
        }

        protected override void DisconnectHandler(ViewPager2 platformView)
        {
            Logger.Instance.Debug(this);

            VirtualView.Appearing -= TabbedPage_Appearing;
            foreach (var page in VirtualView.Children)
            {
                page.PropertyChanged -= Tab_PropertyChanged;
            }

            base.DisconnectHandler(platformView);
        }

        /// <summary>
        /// The bottom navigation view is in the window once the tabbed page appears.
        /// </summary>
        private void TabbedPage_Appearing(object sender, EventArgs e)
        {
            Logger.Instance.Debug(this);

            bottomNavigationView = FindBottomNavigationView(MainActivity.Instance?.Window?.DecorView);
            bottomNavigationView?.SetOnItemReselectedListener(new NavigationItemReselectedListener(VirtualView));

            foreach (var page in VirtualView.Children)
            {
                UpdateBadge(page);
            }
        }

        private void Tab_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == TabBadge.BadgeTextProperty.PropertyName
                || e.PropertyName == TabBadge.BadgeColorProperty.PropertyName
                || e.PropertyName == TabBadge.BadgeTextColorProperty.PropertyName)
            {
                UpdateBadge((Page)sender);
            }
        }

        private void UpdateBadge(Page page)
        {
            var index = VirtualView.Children.IndexOf(page);
            if (bottomNavigationView == null || index < 0 || index >= bottomNavigationView.Menu.Size())
            {
                return;
            }

            var itemId = bottomNavigationView.Menu.GetItem(index).ItemId;
            var text = TabBadge.GetBadgeText(page);
            if (string.IsNullOrEmpty(text))
            {
                bottomNavigationView.RemoveBadge(itemId);
                return;
            }

            var badge = bottomNavigationView.GetOrCreateBadge(itemId);
            badge.Text = text;
            badge.BackgroundColor = TabBadge.GetBadgeColor(page).ToPlatform().ToArgb();
            badge.BadgeTextColor = TabBadge.GetBadgeTextColor(page).ToPlatform().ToArgb();
        }

        private static BottomNavigationView FindBottomNavigationView(global::Android.Views.View view)
        {
            if (view is BottomNavigationView bottomNavigationView)
            {
                return bottomNavigationView;
            }

            if (view is global::Android.Views.ViewGroup viewGroup)
            {
                for (var i = 0; i < viewGroup.ChildCount; i++)
                {
                    var found = FindBottomNavigationView(viewGroup.GetChildAt(i));
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            return null;
        }
    }
}
