using QuaveVan.ViewModels;
using System.Net.Mail;
using Microsoft.Maui.Storage;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using QuaveVan.Models;
using QuaveVan.Resources;
using QuaveVan.Services;
using Microsoft.Maui.Graphics;
using Plugin.FirebasePushNotifications;
using System.Web;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime.CompilerServices;
using NLog;

namespace QuaveVan.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(Route), nameof(Route))]
    public partial class WebPage : ContentPage
    {
        private List<HeaderButton> _headerList;

        private DataTemplate CreateHeaderButtonTemplate()
        {
            // The factory runs once per item, so each label gets its own recognizer and bindings.
            return new DataTemplate(() =>
            {
                var label = new Label();

                object style = null;
                // The page's own resource wins over the application-wide one; if neither defines
                // the key, style stays null and the label gets no explicit style.
                if (Resources.TryGetValue("LabelNavigationAction", out var pageStyle))
                    style = pageStyle;
                else
                    Application.Current?.Resources.TryGetValue("LabelNavigationAction", out style);
                label.Style = style as Style;

                // Source is the page, not the item, so every button follows the view model's
                // ColorBarItem; the item's own context would lack that property.
                label.SetBinding(Label.TextColorProperty, new Binding("BindingContext.ColorBarItem", source: this));
                label.SetBinding(Label.FontFamilyProperty, new Binding(nameof(HeaderButton.FontFamily)));
                label.SetBinding(Label.TextProperty, new Binding(nameof(HeaderButton.Text)));

                var tap = new TapGestureRecognizer();
                // Bound through the page so all buttons share one command, while the parameter
                // below comes from each HeaderButton's Callback.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.HeaderButtonCommand", source: this));
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(HeaderButton.Callback)));
                label.GestureRecognizers.Add(tap);

                return label;
            });
        }
    }
}
