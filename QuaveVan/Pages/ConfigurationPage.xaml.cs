/*
 * Content page whose constructor logs the page instance and then builds its XAML-defined layout.
 */
using QuaveVan.Helpers;
using QuaveVan.ViewModels;

namespace QuaveVan.Pages
{
    public partial class ConfigurationPage : ContentPage
    {
        public ConfigurationPage()
        {
            Logger.Instance.Debug(this);
            
            InitializeComponent();
        }
    }
}
