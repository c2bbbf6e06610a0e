using System.Diagnostics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using QuaveVan.Models;

namespace QuaveVan.Pages
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(Route), nameof(Route))]

    public partial class WebPage : ContentPage
    {
        public WebPage()
        {
            InitializeComponent();
        }

        public async Task InitializeAsync()
        {
            try
            {

            }
            catch (Exception ex)
            {
                Debug.WriteLine($"WebPage InitializeAsync Error: {ex.Message}");
            }
        }

        /// <summary>
        /// Builds the label used as each header button; every created label reads its item fields
        /// from its own binding context, while colour and command come from the page.
        /// </summary>
        private DataTemplate CreateHeaderButtonTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();

                object? style = null;
                // Looks in the page's resources first and falls back to the application's
                // resources, so a page-level style overrides the app-wide one; if neither has it,
                // the style stays null.
                if (!Resources.TryGetValue("LabelNavigationAction", out style))
                {
                    Application.Current?.Resources.TryGetValue("LabelNavigationAction", out style);
                }
                label.Style = style as Style;

                // Bound with the page as source, so colour follows the page's view model rather
                // than the item.
                label.SetBinding(Label.TextColorProperty, new Binding("BindingContext.ColorBarItem", source: this));
                label.SetBinding(Label.FontFamilyProperty, nameof(HeaderButton.FontFamily));
                label.SetBinding(Label.TextProperty, nameof(HeaderButton.Text));

                var tapGesture = new TapGestureRecognizer();
                // The command comes from the page's view model, and the item's Callback is what it
                // receives when tapped.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.HeaderButtonCommand", source: this));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(HeaderButton.Callback));
                label.GestureRecognizers.Add(tapGesture);

                return label;
            });
        }
    }
}
