/*
 * Shows a group heading as two labels, a main text and a sub text. Each is driven by a bindable
 * string property whose change callback copies the new value straight into its label.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TableGroupRow : ContentView
    {
        /// <summary>
        /// By the time the change callback runs, GetValue already returns the new value. The
        /// assignment to Text therefore exits at the setter's equality guard without recursing, and
        /// the label write does the visible work.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text),
            typeof(string),
            typeof(TableGroupRow),
            null,
            BindingMode.OneWay,
            null,
            (bindable, oldValue, newValue) =>
            {
                ((TableGroupRow)bindable).Text = (string)newValue;
                ((TableGroupRow)bindable).mainLabel.Text = (string)newValue;
            });
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // Ordinal comparison means strings that differ only in case, or only under culture
                // rules, still count as changes.
                if (string.Equals(Text, value, StringComparison.Ordinal))
                    return;
                SetValue(TextProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty SubTextProperty = BindableProperty.Create(
            nameof(SubText),
            typeof(string),
            typeof(TableGroupRow),
            null,
            BindingMode.OneWay,
            null,
            (bindable, oldValue, newValue) =>
            {
                ((TableGroupRow)bindable).SubText = (string)newValue;
                ((TableGroupRow)bindable).subLabel.Text = (string)newValue;
            });
        public string SubText
        {
            get { return (string)GetValue(SubTextProperty); }
            set
            {
                if (string.Equals(SubText, value, StringComparison.Ordinal))
                    return;
                SetValue(SubTextProperty, value);
                OnPropertyChanged();
            }
        }

        public TableGroupRow()
        {
            // Builds the named labels from the XAML before any property callback can write to
            // them.
            InitializeComponent();
        }
    }
}
