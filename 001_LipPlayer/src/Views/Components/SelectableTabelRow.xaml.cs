/*
 * A settings row whose bindable properties each push their new value straight into a named child
 * built from the XAML: mainLabel, subLabel, the indicator image and the button. Values flow one
 * way only, from property to child, in the propertyChanged callbacks. A callback runs only when
 * the value actually changes. Until a non-default value is set, each child keeps the state its
 * XAML gives it.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    /// <summary>
    /// A settings row: text, an optional sub text under it and an indicator icon on the right. A
    /// tap anywhere on the row runs Command.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectableTabelRow : ContentView
    {
        /// <summary>
        /// A null Text is written through, so mainLabel shows nothing.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(SelectableTabelRow), default(string),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((SelectableTabelRow)bindable).mainLabel.Text = (string)newValue;
                });

        /// <summary>
        /// Both bindings and code go through SetValue, and that call is what fires the callback
        /// above.
        /// </summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// The sub text line shows only while there is text for it.
        /// </summary>
        public static readonly BindableProperty SubTextProperty =
            BindableProperty.Create(nameof(SubText), typeof(string), typeof(SelectableTabelRow), default(string),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var row = (SelectableTabelRow)bindable;
                    row.subLabel.Text = (string)newValue;
                    // IsNullOrEmpty does not trim. SubText "" or null hides the line, but " "
                    // keeps it visible with blank text.
                    row.subLabel.IsVisible = !string.IsNullOrEmpty((string)newValue);
                });

        public string SubText
        {
            get => (string)GetValue(SubTextProperty);
            set => SetValue(SubTextProperty, value);
        }

        /// <summary>
        /// The string goes unchanged to the indicator child's Resource, which decides what image
        /// the name gives.
        /// </summary>
        public static readonly BindableProperty IndicatorProperty =
            BindableProperty.Create(nameof(Indicator), typeof(string), typeof(SelectableTabelRow), default(string),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((SelectableTabelRow)bindable).indicator.Resource = (string)newValue;
                });

        public string Indicator
        {
            get => (string)GetValue(IndicatorProperty);
            set => SetValue(IndicatorProperty, value);
        }

        /// <summary>
        /// The button's own Command handling runs the command on tap and follows its CanExecute.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(SelectableTabelRow), default(ICommand),
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ((SelectableTabelRow)bindable).button.Command = (ICommand)newValue;
                });

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public SelectableTabelRow()
        {
            // Creates mainLabel, subLabel, indicator and button, which every property callback
            // writes to.
            InitializeComponent();
        }
    }
}
