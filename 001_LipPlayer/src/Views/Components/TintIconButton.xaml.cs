/*
 * An icon button built from two named XAML children: an icon and a transparent button over it.
 * Icon, IconMargin and Command are forwarded into those children from propertyChanged callbacks.
 * The button's Clicked is raised again as this control's Clicked. A tap therefore reaches both a
 * bound Command and any Clicked handlers.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    /// <summary>
    /// An icon tinted with the colour the style class gives the hidden "icon" label, under a
    /// transparent button that takes the taps.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TintIconButton : ContentView
    {
        /// <summary>
        /// The string is handed to the icon child's Resource, which resolves it to an image.
        /// </summary>
        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(string), typeof(TintIconButton), default(string),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((TintIconButton)bindable).icon.Resource = (string)newValue;
                });

        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        /// <summary>
        /// The default is a zero Thickness on every side. Setting that value triggers no callback,
        /// so the icon keeps its XAML margin until a different Thickness is assigned.
        /// </summary>
        public static readonly BindableProperty IconMarginProperty =
            BindableProperty.Create(nameof(IconMargin), typeof(Thickness), typeof(TintIconButton), default(Thickness),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((TintIconButton)bindable).icon.Margin = (Thickness)newValue;
                });

        public Thickness IconMargin
        {
            get => (Thickness)GetValue(IconMarginProperty);
            set => SetValue(IconMarginProperty, value);
        }

        /// <summary>
        /// Forwarded to the transparent button, so taps and enabling follow the command's
        /// CanExecute.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TintIconButton), default(ICommand),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((TintIconButton)bindable).button.Command = (ICommand)newValue;
                });

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Raised from button_Clicked, so handlers see this control rather than the inner button as
        /// sender.
        /// </summary>
        public event EventHandler Clicked;

        public TintIconButton()
        {
            // Must run first, since the callbacks above write to icon and button.
            InitializeComponent();
        }

        /// <summary>
        /// Re-raised with this control as sender.
        /// </summary>
        void button_Clicked(object sender, EventArgs e)
        {
            // With no subscriber nothing is raised; the original EventArgs are passed on
            // unchanged.
            Clicked?.Invoke(this, e);
        }
    }
}
