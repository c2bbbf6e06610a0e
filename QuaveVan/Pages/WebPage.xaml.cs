/*
 * Shows a DorbeRioWebView under a title bar that the page builds in code. The constructor builds
 * the tree, takes the WebViewModel that InitializeComponent sets as binding context and hands it
 * the web view. Appearing and the hardware back button are then forwarded to that view model. The
 * left and right header lists are bindable layouts over the view model's LeftButtons and
 * RightButtons, and each item is shown as a label from CreateHeaderButtonTemplate. A loading
 * overlay and a navigation-failure panel fill the same absolute layout above the web view and show
 * while IsBusy or IsNavigationFailed is true.
 */
using QuaveVan.Helpers;
using QuaveVan.ViewModels;
using QuaveVan.Views;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using QuaveVan.Resources;
using System.Diagnostics;
using QuaveVan.Models;
using System.Net.Mail;
using Microsoft.Maui.Storage;
using System.Collections.Generic;
using Plugin.FirebasePushNotifications;
using System.Web;
using System.Runtime.CompilerServices;
using QuaveVan.Dependency;
using QuaveVan.Extensions;
using static QuaveVan.Models.DorbeRioWebViewMessage;
using Plugin.FirebasePushNotifications.Model;
using CommunityToolkit.Mvvm.Messaging;
using System.Text.Json;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.Maui.Platform;

namespace QuaveVan.Pages
{
    [QueryProperty(nameof(Route), nameof(Route))]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebPage : ContentPage
    {
        private List<HeaderButton> _headerList;

        private WebPage page;

        /// <summary>
        /// Created in InitializeComponent; the view model receives this same instance in the
        /// constructor and again on every appearing.
        /// </summary>
        private DorbeRioWebView webView;

        #region ViewModel
        /// <summary>
        /// Assigned only in the constructor, so it does not follow later changes to BindingContext.
        /// </summary>
        public WebViewModel ViewModel { get; set; }
        #endregion

        #region WebView
        public DorbeRioWebView WebView => webView;
        #endregion

        #region Route
        public string Route
        {
            get => ViewModel.Route;
            set
            {
                // Shell applies the query property after construction, so the view model already
                // exists here.
                ViewModel.Route = value;
            }
        }
        #endregion

        public WebPage()
        {
            Logger.Instance.Debug(this);
            InitializeComponent();

            // BindingContext is set by InitializeComponent, so the view model is read only after
            // it runs.
            ViewModel = BindingContext as WebViewModel;
            // Runs once per page instance; OnAppearing passes the same web view again each time
            // the page is shown.
            ViewModel.InitWebView(webView);
        }

        protected override void OnAppearing()
        {
            Logger.Instance.Debug(this);
            base.OnAppearing();

            // Called on every appearance, not only the first, so whatever the view model does here
            // repeats when the user returns to the page.
            ViewModel.OnAppearing(webView);
        }

        protected override bool OnBackButtonPressed()
        {
            Logger.Instance.Debug(this);

            try
            {
                // Returning true consumes the back press so the page stays open while the browser
                // steps back; false lets the default navigation pop the page.
                if (ViewModel.CanGoBack)
                {
                    // The back step is queued on the main thread instead of awaited, because this
                    // override must return synchronously.
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        // The surrounding try only covers queuing this call; the awaited GoBack
                        // runs later, outside it.
                        await ViewModel.GoBack();
                    });

                    return true;
                }
                else
                {
                    return base.OnBackButtonPressed();
                }
            }
            catch (Exception e)
            {
                // If reading CanGoBack or queuing fails, the error is handled and the default back
                // behaviour still runs instead of the press being swallowed.
                ErrorHelper.ManageException(this, e);
                return base.OnBackButtonPressed();
            }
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
            // The factory runs once per created item, so each header button gets its own label and
            // its own tap recognizer.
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
                // Without a source, these paths resolve against the label's own binding context,
                // which the bindable layout sets to the HeaderButton item.
                label.SetBinding(Label.FontFamilyProperty, nameof(HeaderButton.FontFamily));
                label.SetBinding(Label.TextProperty, nameof(HeaderButton.Text));

                var tapGesture = new TapGestureRecognizer();
                // The command comes from the page's view model, and the item's Callback is what it
                // receives when tapped.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.HeaderButtonCommand", source: this));
                // This parameter path also resolves against the item, so the shared command
                // receives the tapped item's Callback.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(HeaderButton.Callback));
                label.GestureRecognizers.Add(tapGesture);

                return label;
            });
        }

        /// <summary>
        /// Builds the page in code and sets the WebViewModel as binding context; the MemberNotNull
        /// attributes tell the compiler that page and webView are assigned here.
        /// </summary>
        [MemberNotNull(nameof(page))]
        [MemberNotNull(nameof(webView))]
        private void InitializeComponent() {
            var dorbeRioWebView = new DorbeRioWebView();
            page = this;
            webView = dorbeRioWebView;
            this.SetValue(BindableObject.BindingContextProperty, new WebViewModel());

            var titleView = new Grid();
            var titleGrid = new Grid();
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // Left part of the title bar: back action and page-provided buttons
            var leftSection = new StackLayout {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetColumn(leftSection, 0);

            var backLabel = new Label();
            backLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("LabelNavigationAction"));
            backLabel.SetBinding(Label.TextColorProperty, new Binding("BindingContext.ColorBarItem", source: this));
            backLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(WebViewModel.CanGoBack));
            backLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("FontAwesomeSolid"));
            backLabel.SetValue(Label.TextProperty, FindStaticResource("IconBack"));
            backLabel.HorizontalOptions = LayoutOptions.Start;
            backLabel.VerticalOptions = LayoutOptions.Center;
            AddTapCommand(backLabel, nameof(WebViewModel.GoBackCommand));
            leftSection.Children.Add(backLabel);

            var leftButtons = new StackLayout {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
            };
            leftButtons.SetBinding(BindableLayout.ItemsSourceProperty, nameof(WebViewModel.LeftButtons));
            var leftButtonsTemplate = new DataTemplate();
            var leftButtonLoader = new LeftButtonTemplate {
                parentValues = new object[] { leftButtonsTemplate, leftButtons, leftSection, titleGrid, titleView, this },
                root = this,
            };
            leftButtonsTemplate.LoadTemplate = leftButtonLoader.LoadDataTemplate;
            leftButtons.SetValue(BindableLayout.ItemTemplateProperty, leftButtonsTemplate);
            leftSection.Children.Add(leftButtons);
            titleGrid.Children.Add(leftSection);

            // Title; tapping it scrolls the page to the top
            var titleLabel = new Label();
            Grid.SetColumn(titleLabel, 1);
            titleLabel.SetBinding(Label.TextProperty, nameof(WebViewModel.Title));
            titleLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("LabelNavigationTitle"));
            titleLabel.SetBinding(Label.TextColorProperty, nameof(WebViewModel.ColorBarText));
            titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
            titleLabel.VerticalOptions = LayoutOptions.Center;
            AddTapCommand(titleLabel, nameof(WebViewModel.ScrollTopCommand));
            titleGrid.Children.Add(titleLabel);

            // Right part of the title bar: page-provided buttons and development actions
            var rightSection = new StackLayout {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetColumn(rightSection, 2);

            var rightButtons = new StackLayout {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
            };
            rightButtons.SetBinding(BindableLayout.ItemsSourceProperty, nameof(WebViewModel.RightButtons));
            var rightButtonsTemplate = new DataTemplate();
            var rightButtonLoader = new RightButtonTemplate {
                parentValues = new object[] { rightButtonsTemplate, rightButtons, rightSection, titleGrid, titleView, this },
                root = this,
            };
            rightButtonsTemplate.LoadTemplate = rightButtonLoader.LoadDataTemplate;
            rightButtons.SetValue(BindableLayout.ItemTemplateProperty, rightButtonsTemplate);
            rightSection.Children.Add(rightButtons);

            var reloadLabel = new Label();
            reloadLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("LabelNavigationAction"));
            reloadLabel.SetBinding(Label.TextColorProperty, nameof(WebViewModel.ColorBarItem));
            reloadLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("FontAwesomeSolid"));
            reloadLabel.SetValue(Label.TextProperty, FindStaticResource("IconRefresh"));
            reloadLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(WebViewModel.IsDevelopment));
            AddTapCommand(reloadLabel, nameof(WebViewModel.ReloadCommand));
            rightSection.Children.Add(reloadLabel);

            var configurationLabel = new Label();
            configurationLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("LabelNavigationAction"));
            configurationLabel.SetBinding(Label.TextColorProperty, nameof(WebViewModel.ColorBarItem));
            configurationLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("FontAwesomeSolid"));
            configurationLabel.SetValue(Label.TextProperty, FindStaticResource("IconBug"));
            configurationLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(WebViewModel.IsDevelopment));
            AddTapCommand(configurationLabel, nameof(WebViewModel.OpenConfigurationPageCommand));
            rightSection.Children.Add(configurationLabel);

            titleGrid.Children.Add(rightSection);
            titleView.Children.Add(titleGrid);
            this.SetValue(NavigationPage.TitleViewProperty, titleView);

            // Page content
            var pageContent = new AbsoluteLayout {
                BackgroundColor = Colors.White,
            };

            dorbeRioWebView.SetBinding(DorbeRioWebView.UriProperty, nameof(WebViewModel.Uri));
            AbsoluteLayout.SetLayoutBounds(dorbeRioWebView, new Rect(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(dorbeRioWebView, AbsoluteLayoutFlags.All);
            dorbeRioWebView.HorizontalOptions = LayoutOptions.FillAndExpand;
            dorbeRioWebView.VerticalOptions = LayoutOptions.FillAndExpand;
            dorbeRioWebView.BackgroundColor = Colors.White;
            pageContent.Children.Add(dorbeRioWebView);

            // Loading overlay
            var loadingFrame = new Frame();
            loadingFrame.SetBinding(VisualElement.IsVisibleProperty, nameof(WebViewModel.IsBusy));
            loadingFrame.Padding = new Thickness(0);
            loadingFrame.Margin = new Thickness(0);
            loadingFrame.CornerRadius = 0f;
            loadingFrame.HasShadow = false;
            loadingFrame.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("ColorLoadingBackground"));
            AbsoluteLayout.SetLayoutBounds(loadingFrame, new Rect(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(loadingFrame, AbsoluteLayoutFlags.All);

            var activityIndicator = new ActivityIndicator();
            activityIndicator.SetValue(ActivityIndicator.ColorProperty, FindStaticResource("ColorLoadingForeground"));
            AbsoluteLayout.SetLayoutBounds(activityIndicator, new Rect(0.5, 0.5, -1, -1));
            AbsoluteLayout.SetLayoutFlags(activityIndicator, AbsoluteLayoutFlags.PositionProportional);
            activityIndicator.IsRunning = true;
            activityIndicator.IsVisible = true;
            activityIndicator.HorizontalOptions = LayoutOptions.Center;
            activityIndicator.VerticalOptions = LayoutOptions.Center;
            activityIndicator.WidthRequest = 32;
            activityIndicator.HeightRequest = 32;
            loadingFrame.Content = activityIndicator;
            pageContent.Children.Add(loadingFrame);

            // Navigation failure panel
            var failedFrame = new Frame();
            failedFrame.SetBinding(VisualElement.IsVisibleProperty, nameof(WebViewModel.IsNavigationFailed));
            failedFrame.Padding = new Thickness(0);
            failedFrame.Margin = new Thickness(0);
            failedFrame.CornerRadius = 0f;
            failedFrame.HasShadow = false;
            failedFrame.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("ColorLoadingBackground"));
            AbsoluteLayout.SetLayoutBounds(failedFrame, new Rect(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(failedFrame, AbsoluteLayoutFlags.All);

            var failedContent = new StackLayout {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 20,
                Padding = new Thickness(50),
            };

            var wifiLabel = new Label();
            wifiLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("FontAwesomeSolid"));
            wifiLabel.SetValue(Label.TextProperty, FindStaticResource("IconWifi"));
            wifiLabel.HorizontalTextAlignment = TextAlignment.Center;
            wifiLabel.FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label));
            failedContent.Children.Add(wifiLabel);

            var failedLabel = new Label {
                Text = AppResources.NavigationFailed,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            failedContent.Children.Add(failedLabel);

            var reloadButton = new Button {
                Text = AppResources.Reload,
            };
            reloadButton.SetBinding(Button.CommandProperty, nameof(WebViewModel.ReloadCommand));
            reloadButton.HorizontalOptions = LayoutOptions.Center;
            reloadButton.Padding = new Thickness(10);
            failedContent.Children.Add(reloadButton);

            failedFrame.Content = failedContent;
            pageContent.Children.Add(failedFrame);

            this.SetValue(ContentPage.ContentProperty, pageContent);
        }

        /// <summary>
        /// Reads only application-level resources; a missing key makes the dictionary indexer throw.
        /// </summary>
        private static object FindStaticResource(string key) => Application.Current!.Resources[key];

        /// <summary>
        /// Used for the back, title, reload and configuration labels. For example, commandPath
        /// "ReloadCommand" binds the tap to WebViewModel.ReloadCommand.
        /// </summary>
        private static void AddTapCommand(View view, string commandPath) {
            var tapGestureRecognizer = new TapGestureRecognizer();
            // The path resolves against the recognizer's inherited binding context, normally the
            // WebViewModel.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            view.GestureRecognizers.Add(tapGestureRecognizer);
        }

        private sealed partial class bp
        {
            /// <summary>
            /// Returns its argument unchanged as an object; the button is neither copied nor
            /// inspected.
            /// </summary>
            private static object rm(HeaderButton button)
            {
                return button;
            }
        }

        /// <summary>
        /// Loads one header button of the left list: the label that CreateHeaderButtonTemplate builds.
        /// </summary>
        private class LeftButtonTemplate
        {
            internal object[] parentValues;
            /// <summary>
            /// The page whose CreateHeaderButtonTemplate builds each label, so the page's resources
            /// and the page's view model are used.
            /// </summary>
            internal WebPage root;

            /// <summary>
            /// Each time the layout loads an item, this builds a fresh DataTemplate and takes its
            /// content, returning one new label per item.
            /// </summary>
            internal object LoadDataTemplate() => root.CreateHeaderButtonTemplate().CreateContent();
        }

        /// <summary>
        /// Adds nothing, so right-hand buttons are built exactly like left-hand ones; only the
        /// bound ItemsSource differs.
        /// </summary>
        private sealed class RightButtonTemplate : LeftButtonTemplate
        {
        }
    }
}
