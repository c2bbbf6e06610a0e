namespace QuaveVan.Resources
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class AppResources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal AppResources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("QuaveVan.Resources.AppResources", typeof(AppResources).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string Booking => ResourceManager.GetString("Booking", resourceCulture);

        public static string Cancel => ResourceManager.GetString("Cancel", resourceCulture);

        public static string Card => ResourceManager.GetString("Card", resourceCulture);

        public static string Cart => ResourceManager.GetString("Cart", resourceCulture);

        public static string Categories => ResourceManager.GetString("Categories", resourceCulture);

        public static string Configuration => ResourceManager.GetString("Configuration", resourceCulture);

        public static string Delivery => ResourceManager.GetString("Delivery", resourceCulture);

        public static string Details => ResourceManager.GetString("Details", resourceCulture);

        public static string Download => ResourceManager.GetString("Download", resourceCulture);

        public static string Error => ResourceManager.GetString("Error", resourceCulture);

        public static string Fidelity => ResourceManager.GetString("Fidelity", resourceCulture);

        public static string GenericError => ResourceManager.GetString("GenericError", resourceCulture);

        public static string Hello => ResourceManager.GetString("Hello", resourceCulture);

        public static string Home => ResourceManager.GetString("Home", resourceCulture);

        public static string Information => ResourceManager.GetString("Information", resourceCulture);

        public static string Loading => ResourceManager.GetString("Loading", resourceCulture);

        public static string Local => ResourceManager.GetString("Local", resourceCulture);

        public static string Menu => ResourceManager.GetString("Menu", resourceCulture);

        public static string NavigationFailed => ResourceManager.GetString("NavigationFailed", resourceCulture);

        public static string No => ResourceManager.GetString("No", resourceCulture);

        public static string Ok => ResourceManager.GetString("Ok", resourceCulture);

        public static string Other => ResourceManager.GetString("Other", resourceCulture);

        public static string Profile => ResourceManager.GetString("Profile", resourceCulture);

        public static string Question => ResourceManager.GetString("Question", resourceCulture);

        public static string Recharge => ResourceManager.GetString("Recharge", resourceCulture);

        public static string Reload => ResourceManager.GetString("Reload", resourceCulture);

        public static string Reservations => ResourceManager.GetString("Reservations", resourceCulture);

        public static string Search => ResourceManager.GetString("Search", resourceCulture);

        public static string Shops => ResourceManager.GetString("Shops", resourceCulture);

        public static string Sites => ResourceManager.GetString("Sites", resourceCulture);

        public static string Start => ResourceManager.GetString("Start", resourceCulture);

        public static string Yes => ResourceManager.GetString("Yes", resourceCulture);
    }
}
