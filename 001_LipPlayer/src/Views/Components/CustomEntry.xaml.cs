/*
 * Wraps an inner Entry and two icon images in a Frame, and exposes the entry's settings as
 * bindable properties so a page can bind to them through this control. Most property-changed
 * callbacks call the matching CLR setter. That setter writes straight to the inner entry and
 * returns early when the value is unchanged, which stops the callback and the setter from calling
 * each other forever. Text flows both ways: the entry's TextChanged handler pushes typed text back
 * into TextProperty for two-way bindings. When the user completes input, the return command runs
 * first and the Completed event is raised after it.
 */
using System;
using System.Windows.Input;
using Lip.Player.Views.TypeConverters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomEntry : Frame
    {
        /// <summary>
        /// A binding's change reaches the entry through the Text setter. Text the user types comes
        /// back through entry_TextChanged, and the ordinal check in the setter ends that round
        /// trip.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            "Text", typeof(string), typeof(CustomEntry), null, BindingMode.TwoWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).Text = (string)nv);

        public static readonly BindableProperty PlaceHolderProperty = BindableProperty.Create(
            "Placeholder", typeof(string), typeof(CustomEntry), null, BindingMode.OneWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).Placeholder = (string)nv);

        public static readonly BindableProperty ReturnCommandProperty = BindableProperty.Create(
            "ReturnCommand", typeof(ICommand), typeof(CustomEntry), null, BindingMode.OneWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).ReturnCommand = (ICommand)nv);

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
            "CommandParameter", typeof(object), typeof(CustomEntry), null, BindingMode.OneWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).CommandParameter = nv);

        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(
            "Keyboard", typeof(Keyboard), typeof(CustomEntry), null, BindingMode.OneWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).Keyboard = (Keyboard)nv);

        public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create(
            "ReturnType", typeof(ReturnType), typeof(CustomEntry), ReturnType.Default, BindingMode.OneWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).ReturnType = (ReturnType)nv);

        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(
            "IsPassword", typeof(bool), typeof(CustomEntry), false, BindingMode.OneWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).IsPassword = (bool)nv);

        /// <summary>
        /// The icon string is turned into an image source by SkinImageSourceConverter and applied
        /// directly to the leftIcon image. The LeftIcon property itself only stores the string.
        /// </summary>
        public static readonly BindableProperty LeftIconProperty = BindableProperty.Create(
            "LeftIcon", typeof(string), typeof(CustomEntry), null, BindingMode.TwoWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).leftIcon.Source = SkinImageSourceConverter.Convert((string)nv));

        public static readonly BindableProperty RightIconProperty = BindableProperty.Create(
            "RightIcon", typeof(string), typeof(CustomEntry), null, BindingMode.TwoWay,
            propertyChanged: (bo, ov, nv) => (bo as CustomEntry).rightIcon.Source = SkinImageSourceConverter.Convert((string)nv));

        public event EventHandler Completed;
        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return entry.Text; }
            set
            {
                // Compares ordinally against the entry's current text. When entry_TextChanged
                // echoes the user's text back through the property callback, the two match here
                // and nothing is written again.
                if (string.Equals(Text, value, StringComparison.Ordinal))
                    return;
                entry.Text = value;
                OnPropertyChanged("Text");
            }
        }

        public string Placeholder
        {
            get { return entry.Placeholder; }
            set
            {
                if (string.Equals(Placeholder, value, StringComparison.Ordinal))
                    return;
                entry.Placeholder = value;
                OnPropertyChanged("Placeholder");
            }
        }

        public ICommand ReturnCommand
        {
            get { return (ICommand)GetValue(ReturnCommandProperty); }
            set
            {
                // SetValue below fires ReturnCommandProperty's callback, which calls this setter a
                // second time. This Equals check makes that second call return at once.
                if (Equals(ReturnCommand, value))
                    return;
                SetValue(ReturnCommandProperty, value);
                OnPropertyChanged("ReturnCommand");
            }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set
            {
                if (Equals(CommandParameter, value))
                    return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged("CommandParameter");
            }
        }

        public Keyboard Keyboard
        {
            get { return entry.Keyboard; }
            set
            {
                if (Equals(Keyboard, value))
                    return;
                entry.Keyboard = value;
                OnPropertyChanged("Keyboard");
            }
        }

        public ReturnType ReturnType
        {
            get { return entry.ReturnType; }
            set
            {
                if (ReturnType == value)
                    return;
                entry.ReturnType = value;
                OnPropertyChanged("ReturnType");
            }
        }

        public bool IsPassword
        {
            get { return entry.IsPassword; }
            set
            {
                if (IsPassword == value)
                    return;
                entry.IsPassword = value;
                OnPropertyChanged("IsPassword");
            }
        }

        public string LeftIcon
        {
            get { return (string)GetValue(LeftIconProperty); }
            set
            {
                // No equality guard is needed here. The property callback sets the image source
                // rather than calling this setter, so SetValue does not recurse.
                SetValue(LeftIconProperty, value);
                OnPropertyChanged("LeftIcon");
            }
        }

        public string RightIcon
        {
            get { return (string)GetValue(RightIconProperty); }
            set
            {
                SetValue(RightIconProperty, value);
                OnPropertyChanged("RightIcon");
            }
        }

        public CustomEntry()
        {
            InitializeComponent();
            entry.TextChanged += entry_TextChanged;
            // The command runs before Completed is raised, so Completed handlers run only after
            // Execute has returned.
            entry.Completed += (s, args) =>
            {
                ExecuteCommand();
                Completed?.Invoke(this, new EventArgs());
            };
        }

        private void entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Example: the user types "a". SetValue stores "a" and updates a two-way binding
            // source. The callback then calls the Text setter, which finds entry.Text already "a"
            // and returns. Subscribers then receive the entry's own event args.
            SetValue(TextProperty, entry.Text);
            TextChanged?.Invoke(this, e);
        }

        private void ExecuteCommand()
        {
            // With no CommandParameter, the control itself is passed. A null ReturnCommand makes
            // the condition false, so nothing runs.
            if (ReturnCommand?.CanExecute(CommandParameter ?? this) ?? false)
                ReturnCommand?.Execute(CommandParameter ?? this);
        }

        /// <summary>
        /// This is declared with new, so it forwards focus to the inner entry only when called
        /// through a CustomEntry reference. A call through a VisualElement reference uses the base
        /// Focus instead.
        /// </summary>
        public new void Focus()
        {
            entry.Focus();
        }

        public new void Unfocus()
        {
            entry.Unfocus();
        }
    }
}
