/*
 * Wraps an image and a button from its XAML into one tappable icon control. Each bindable
 * property's callback forwards the new value inward: Icon goes through SkinImageSourceConverter to
 * the image source, Transformations go to the image, and Command and CommandParameter go to the
 * inner button. Clicks on the inner button are re-raised as this control's Clicked event. Because
 * the forwarding happens only in the callbacks, inner elements see a value only after it changes
 * from the property default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using FFImageLoading.Work;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconButton : ContentView
    {
        public static readonly BindableProperty IconProperty =
             BindableProperty.Create("Icon", typeof(string), typeof(IconButton), default(string), BindingMode.TwoWay,
                 propertyChanged: (bindable, oldValue, newValue) =>
                 {
                     var source = (IconButton)bindable;
                     source.Icon = (string)newValue;
                     // The string is converted to an image source on each change, so null or
                     // unknown names are handled by the converter.
                     source.icon.Source = TypeConverters.SkinImageSourceConverter.Convert((string)newValue);
                 });

        public string Icon
        {
            get { return (string)GetValue(IconProperty); }
            set
            {
                SetValue(IconProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty CommandProperty =
          BindableProperty.Create("Command", typeof(ICommand), typeof(IconButton), default(ICommand), BindingMode.TwoWay,
              propertyChanged: (bindable, oldValue, newValue) =>
              {
                  var source = (IconButton)bindable;
                  source.Command = (ICommand)newValue;
                  // The inner button performs the command; this property only stores and forwards
                  // it.
                  source.button.Command = (ICommand)newValue;
              });

        public ICommand Command
        {
            get
            {
                return (ICommand)GetValue(CommandProperty);
            }
            set
            {
                // Skips SetValue when the command is unchanged, so rebinding the same command does
                // not raise change notifications again.
                if (object.Equals(Command, value))
                {
                    return;
                }

                SetValue(CommandProperty, value);
                OnPropertyChanged();
            }
        }


        public static readonly BindableProperty CommandParameterProperty =
          BindableProperty.Create("CommandParameter", typeof(object), typeof(IconButton), default(object), BindingMode.TwoWay,
              propertyChanged: (bindable, oldValue, newValue) =>
              {
                  var source = (IconButton)bindable;
                  source.CommandParameter = newValue;
                  // Forwarded separately from Command, so both must be set for the inner button to
                  // pass the parameter on execution.
                  source.button.CommandParameter = newValue;
              });

        public object CommandParameter
        {
            get
            {
                return GetValue(CommandParameterProperty);
            }
            set
            {
                if (object.Equals(CommandParameter, value))
                {
                    return;
                }

                SetValue(CommandParameterProperty, value);
                OnPropertyChanged();
            }
        }


        public static readonly BindableProperty TransformationsProperty =
          BindableProperty.Create("Transformations", typeof(List<ITransformation>), typeof(IconButton), new List<ITransformation>(), BindingMode.TwoWay,
              propertyChanged: (bindable, oldValue, newValue) =>
              {
                  var source = (IconButton)bindable;
                  source.Transformations = (List<ITransformation>)newValue;
                  // Assigns the same list instance to the image, so the image and this property
                  // refer to one list.
                  source.icon.Transformations = (List<ITransformation>)newValue;

              });

        public List<ITransformation> Transformations
        {
            get
            {
                return (List<ITransformation>)GetValue(TransformationsProperty);
            }
            set
            {
                if (object.Equals(Transformations, value))
                {
                    return;
                }

                SetValue(TransformationsProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raised for clicks on the inner button, with this control as sender rather than that
        /// button.
        /// </summary>
        public event EventHandler Clicked;

        public IconButton()
        {
            InitializeComponent();
        }

        void button_Clicked(object sender, EventArgs e)
        {
            // Re-raises with this as sender and passes the original event args through; nothing
            // happens when no handler is attached.
            Clicked?.Invoke(this, e);
        }
    }
}
