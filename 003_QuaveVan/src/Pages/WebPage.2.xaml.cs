using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using QuaveVan.Resources;
using QuaveVan.ViewModels;
using QuaveVan.Views;

namespace QuaveVan.Pages;

[QueryProperty(nameof(Route), nameof(Route))]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WebPage : ContentPage {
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

    private static void AddTapCommand(View view, string commandPath) {
        var tapGestureRecognizer = new TapGestureRecognizer();
        // The path resolves against the recognizer's inherited binding context, normally the
        // WebViewModel.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
        view.GestureRecognizers.Add(tapGestureRecognizer);
    }
}
