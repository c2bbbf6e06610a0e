/*
 * Empty XAML page whose constructor logs itself at debug level before loading its markup.
 */
using QuaveVan.Helpers;

namespace QuaveVan.Pages
{
    public partial class EmptyPage : ContentPage
    {
        public EmptyPage()
        {
            Logger.Instance.Debug(this);

            InitializeComponent();
        }
    }
}
