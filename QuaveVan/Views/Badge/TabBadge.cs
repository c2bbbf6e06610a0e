namespace QuaveVan.Views.Badge;

/// <summary>
/// Badge of a tab, attached to the tab's page: MainPage binds it, the tabbed page handler draws it.
/// </summary>
public static class TabBadge
{
    public static readonly BindableProperty BadgeTextProperty = BindableProperty.CreateAttached("BadgeText", typeof(string), typeof(TabBadge), default(string));

    public static readonly BindableProperty BadgeColorProperty = BindableProperty.CreateAttached("BadgeColor", typeof(Color), typeof(TabBadge), Colors.Red);

    public static readonly BindableProperty BadgeTextColorProperty = BindableProperty.CreateAttached("BadgeTextColor", typeof(Color), typeof(TabBadge), Colors.White);

    public static string GetBadgeText(BindableObject view) => (string)view.GetValue(BadgeTextProperty);

    public static Color GetBadgeColor(BindableObject view) => (Color)view.GetValue(BadgeColorProperty);

    public static Color GetBadgeTextColor(BindableObject view) => (Color)view.GetValue(BadgeTextColorProperty);
}
