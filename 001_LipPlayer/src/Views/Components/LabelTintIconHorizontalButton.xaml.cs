/*
 * Wraps an icon, a text label and a button from the companion XAML into one reusable tappable
 * control. Each bindable property's change callback copies the new value onto the matching named
 * child element, so bindings set on this view reach the inner icon, label, button and grid. The
 * CLR setters store values through SetValue, which fires those callbacks. The callbacks then write
 * back through the same setters, where the value already equals the stored one. Taps on the inner
 * button come out as this view's Clicked event.
 */
using System;
using System.Windows.Input;
using Lip.Player.Views.TypeConverters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelTintIconHorizontalButton : ContentView
    {
        /// <summary>
        /// The icon name goes through SkinImageSourceConverter.Convert before it becomes the image
        /// element's Source, so consumers bind a plain string rather than an ImageSource.
        /// </summary>
        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(string), typeof(LabelTintIconHorizontalButton), null,
                BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
                {
                    ((LabelTintIconHorizontalButton) bindable).Icon = (string) newValue;
                    ((LabelTintIconHorizontalButton) bindable).icon.Source =
                        SkinImageSourceConverter.Convert((string) newValue);
                });

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string),
                typeof(LabelTintIconHorizontalButton), null,
                BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
                {
                    ((LabelTintIconHorizontalButton) bindable).Text = (string) newValue;
                    ((LabelTintIconHorizontalButton) bindable).label.Text = (string) newValue;
                });

        /// <summary>
        /// The command is handed straight to the inner button, which runs it when tapped; this view
        /// never invokes it itself.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(LabelTintIconHorizontalButton),
                null, BindingMode.OneWay, null,
                (bindable, oldValue, newValue) =>
                {
                    ((LabelTintIconHorizontalButton) bindable).Command = (ICommand) newValue;
                    ((LabelTintIconHorizontalButton) bindable).button.Command = (ICommand) newValue;
                }
            );

        /// <summary>
        /// The parameter travels with the command to the inner button and is passed to the command
        /// when the button runs it.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create("CommandParameter", typeof(object),
                typeof(LabelTintIconHorizontalButton), null, BindingMode.OneWay,
                null, (bindable, oldValue, newValue) =>
                {
                    ((LabelTintIconHorizontalButton) bindable).CommandParameter = newValue;
                    ((LabelTintIconHorizontalButton) bindable).button.CommandParameter = newValue;
                }
            );

        /// <summary>
        /// Only the width of the grid's first column changes, as an absolute length: 24.0 gives a
        /// 24-unit column. The default 0.0 leaves that column zero wide until a size is set or
        /// bound.
        /// </summary>
        public static readonly BindableProperty IconSizeProperty =
            BindableProperty.Create(nameof(IconSize), typeof(double),
                typeof(LabelTintIconHorizontalButton), 0.0,
                BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
                {
                    ((LabelTintIconHorizontalButton) bindable).IconSize = (double) newValue;
                    ((LabelTintIconHorizontalButton) bindable).rootGrid.ColumnDefinitions[0].Width =
                        (GridLength) (double) newValue;
                });


        public LabelTintIconHorizontalButton()
        {
            InitializeComponent();
        }

        public string Icon
        {
            get => (string) GetValue(IconProperty);
            set
            {
                // There is no equality check here, unlike the other setters. The callback's
                // write-back still ends, because SetValue with an unchanged value does not raise
                // the change callback again.
                SetValue(IconProperty, value);
                OnPropertyChanged();
            }
        }

        public string Text
        {
            get => (string) GetValue(TextProperty);
            set
            {
                // With ordinal comparison, an identical string returns before SetValue, which ends
                // the callback's write-back after one step.
                if (string.Equals(Text, value, StringComparison.Ordinal))
                    return;

                SetValue(TextProperty, value);
                OnPropertyChanged();
            }
        }

        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set
            {
                if (Equals(Command, value))
                    return;

                SetValue(CommandProperty, value);
                OnPropertyChanged();
            }
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set
            {
                if (Equals(CommandParameter, value))
                    return;

                SetValue(CommandParameterProperty, value);
                OnPropertyChanged();
            }
        }

        public double IconSize
        {
            get => (double) GetValue(IconSizeProperty);
            set
            {
                // This uses exact double equality, so any change, however small, updates the
                // column width.
                if (IconSize == value)
                    return;

                SetValue(IconSizeProperty, value);
                OnPropertyChanged();
            }
        }

        public event EventHandler Clicked;

        /// <summary>
        /// Handler for the inner button's Clicked event.
        /// </summary>
        private void button_Clicked(object sender, EventArgs e)
        {
            // Re-raises the event with this view as sender, so handlers see the composite control
            // rather than its inner button; nothing happens when no handler is attached.
            Clicked?.Invoke(this, e);
        }
    }
}
