/*
 * Wraps a tinted icon, a text label and a button into one reusable Xamarin.Forms view whose Icon,
 * Text, Command, CommandParameter and IconSize can be bound from outside. Each bindable property's
 * changed callback first writes the new value back through its CLR setter, then copies it onto a
 * named child from the XAML: icon, label, button or rootGrid. Taps on the inner button are
 * re-raised as Clicked with this view as sender. The named children only exist after
 * InitializeComponent has run in the constructor.
 */
using System;
using System.Windows.Input;
using Lip.Player.Views.TypeConverters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelTintIconButton : ContentView
    {
        /// <summary>
        /// The callback turns the icon string into an image source through
        /// SkinImageSourceConverter.Convert and assigns it to the inner icon image.
        /// </summary>
        public static readonly BindableProperty IconProperty
            = BindableProperty.Create(nameof(Icon),
                                    typeof(string),
                                    typeof(LabelTintIconButton),
                                    default(string),
                                    BindingMode.TwoWay,
                                    propertyChanged: (bindable, oldValue, newValue) =>
                                    {
                                        ((LabelTintIconButton)bindable).Icon = (string)newValue;
                                        ((LabelTintIconButton)bindable).icon.Source = SkinImageSourceConverter.Convert((string)newValue);
                                    });
        public string Icon
        {
            set
            {
                // This setter has no equality check, so every assignment calls OnPropertyChanged
                // for Icon, including the write-back made by the callback.
                SetValue(IconProperty, value);
                OnPropertyChanged(nameof(Icon));
            }
            get => (string)GetValue(IconProperty);
        }

        /// <summary>
        /// The callback mirrors the new value onto the inner label, so the label always shows
        /// whatever Text was last bound or set.
        /// </summary>
        public static readonly BindableProperty TextProperty
            = BindableProperty.Create(nameof(Text),
                                    typeof(string),
                                    typeof(LabelTintIconButton),
                                    default(string),
                                    BindingMode.TwoWay,
                                    propertyChanged: (bindable, oldValue, newValue) =>
                                    {
                                        ((LabelTintIconButton)bindable).Text = (string)newValue;
                                        ((LabelTintIconButton)bindable).label.Text = (string)newValue;
                                    });
        public string Text
        {
            set
            {
                // Stops the callback's write-back from raising PropertyChanged a second time: when
                // a binding sets "Play", the callback assigns Text = "Play", Text already equals
                // "Play", and the setter returns.
                if (string.Equals(Text, value))
                {
                    return;
                }

                SetValue(TextProperty, value); 
                OnPropertyChanged(nameof(Text));
            }
            get => (string)GetValue(TextProperty);
        }

        /// <summary>
        /// The command goes onto the inner button, so its execution and enabled state are handled
        /// by that button rather than by Clicked.
        /// </summary>
        public static readonly BindableProperty CommandProperty
          = BindableProperty.Create(nameof(Command),
                                  typeof(ICommand),
                                  typeof(LabelTintIconButton),
                                  default(ICommand),
                                  BindingMode.TwoWay,
                                  propertyChanged: (bindable, oldValue, newValue) =>
                                  {
                                      ((LabelTintIconButton)bindable).Command = (ICommand)newValue;
                                      ((LabelTintIconButton)bindable).button.Command = (ICommand)newValue;
                                  });
        public ICommand Command
        {
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise uses the command's
                // own Equals, so resetting the same instance or clearing an already null command
                // is skipped.
                if (Equals(Command, value))
                {
                    return;
                }
                
                SetValue(CommandProperty, value);
                OnPropertyChanged(nameof(Command));
            }
            get => (ICommand)GetValue(CommandProperty);
        }

        public static readonly BindableProperty CommandParameterProperty
            = BindableProperty.Create(nameof(CommandParameter),
                                      typeof(object),
                                      typeof(LabelTintIconButton),
                                      default(object),
                                      BindingMode.TwoWay,
                                      propertyChanged: (bindable, oldValue, newValue) =>
                                      {
                                          ((LabelTintIconButton)bindable).CommandParameter = newValue;
                                          ((LabelTintIconButton)bindable).button.CommandParameter = newValue;
                                      });
        public object CommandParameter
        {
            set
            {
                // Same early-return guard as Command, applied to the arbitrary parameter object
                // passed to the inner button.
                if (Equals(CommandParameter, value))
                {
                    return;
                }

                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
            get => GetValue(CommandParameterProperty);
        }

        /// <summary>
        /// The callback sets the height of rootGrid's first row; the double converts to an absolute
        /// GridLength, so IconSize 24 gives row 0 a fixed height of 24 units. rootGrid must
        /// therefore define at least one row.
        /// </summary>
        public static readonly BindableProperty IconSizeProperty
            = BindableProperty.Create(nameof(IconSize),
                            typeof(double),
                            typeof(LabelTintIconButton),
                            default(double),
                             BindingMode.TwoWay,
                            propertyChanged: (bindable, oldValue, newValue) =>
                            {
                                ((LabelTintIconButton)bindable).IconSize = (double)newValue;
                                ((LabelTintIconButton)bindable).rootGrid.RowDefinitions[0].Height = (double)newValue;
                            });
        public double IconSize
        {
            set
            {
                // Exact double comparison; an equal value returns early, ending the callback's
                // write-back.
                if (IconSize == value)
                {
                    return;
                }

                SetValue(IconSizeProperty, value);
                OnPropertyChanged(nameof(IconSize));
            }
            get => (double)GetValue(IconSizeProperty);
        }   

        /// <summary>
        /// Raised only from button_Clicked, in addition to any Command the inner button runs.
        /// </summary>
        public event EventHandler Clicked;

        public LabelTintIconButton()
        {
            // Creates the named children that every property callback dereferences.
            InitializeComponent();
        }

        void button_Clicked(object sender, EventArgs e)
        {
            // Passes this view rather than the inner button as sender, so handlers see the
            // LabelTintIconButton; with no subscribers nothing happens.
            Clicked?.Invoke(this, e);
        }
    }
}
