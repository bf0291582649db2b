using System;
using Lip.Player.Views.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    /// <summary>
    /// The bar of a page's TopView: a centred title, an optional back button on the left and an
    /// optional view on the right. Its background is the page's "top" container, so it sets none.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TopBar : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(TopBar), default(string),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((TopBar)bindable).titleLabel.Text = (string)newValue;
                });

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public static readonly BindableProperty BackButtonEnabledProperty =
            BindableProperty.Create(nameof(BackButtonEnabled), typeof(bool), typeof(TopBar), false,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((TopBar)bindable).backButton.IsVisible = (bool)newValue;
                });

        public bool BackButtonEnabled
        {
            get => (bool)GetValue(BackButtonEnabledProperty);
            set => SetValue(BackButtonEnabledProperty, value);
        }

        public static readonly BindableProperty RightViewProperty =
            BindableProperty.Create(nameof(RightView), typeof(View), typeof(TopBar), default(View),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((TopBar)bindable).rightContainer.Content = (View)newValue;
                });

        public View RightView
        {
            get => (View)GetValue(RightViewProperty);
            set => SetValue(RightViewProperty, value);
        }

        public TopBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Back behaves as the device back button on the page that holds the bar.
        /// </summary>
        void onBackClicked(object sender, EventArgs e)
        {
            Element parent = this.Parent;
            while (parent != null && !(parent is BaseContentPage))
            {
                parent = parent.Parent;
            }
            (parent as BaseContentPage)?.RaiseBackButtonPressed();
        }
    }
}
