/*
 * A reusable button that shows an icon above a label and forwards taps to a command, an event or
 * both. Each bindable property has a change callback that copies the new value onto a named child
 * from the XAML: the image, the label, the inner button or the root grid's first row. Values set
 * from bindings or from code both end up in that callback, so the children never need to be set
 * directly. The callback also writes the value back through the CLR setter, where the equality
 * checks stop it from running again.
 */
using AiForms.Effects;
using FFImageLoading.Work;
using Lip.Player.Views.TypeConverters;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LabelIconButton : ContentView
	{
		/// <summary>
		/// The icon string is turned into an image source by the skin converter; the raw string
		/// stays on this control.
		/// </summary>
		public readonly static BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(LabelIconButton), default(string), BindingMode.OneWay, default,
			(bindable, oldValue, newValue) =>
			{
				(bindable as LabelIconButton).Icon = (string)newValue;
				(bindable as LabelIconButton).icon.Source = SkinImageSourceConverter.Convert((string)newValue);
			});
		public string Icon
		{
			get
			{
				return (string)GetValue(IconProperty);
			}
			set
			{
				SetValue(IconProperty, value);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The label mirrors this text, so a binding on Text updates the visible label.
		/// </summary>
		public readonly static BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(LabelIconButton), default(string), BindingMode.OneWay, default,
			(bindable, oldValue, newValue) =>
			{
				(bindable as LabelIconButton).Text = (string)newValue;
				(bindable as LabelIconButton).label.Text = (string)newValue;
			});
		public string Text
		{
			get
			{
				return (string)GetValue(TextProperty);
			}
			set
			{
				// This returns early when the callback writes back the value that was just stored.
				if (Text == value)
					return;
				SetValue(TextProperty, value);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The command and its parameter are passed on to the inner button, so taps run the command
		/// with no handler here.
		/// </summary>
		public readonly static BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(LabelIconButton), default(ICommand), BindingMode.OneWay, default,
			(bindable, oldValue, newValue) =>
			{
				(bindable as LabelIconButton).Command = (ICommand)newValue;
				(bindable as LabelIconButton).button.Command = (ICommand)newValue;
			});
		public ICommand Command
		{
			get
			{
				return (ICommand)GetValue(CommandProperty);
			}
			set
			{
				if (object.Equals(Command, value))
					return;
				SetValue(CommandProperty, value);
				OnPropertyChanged();
			}
		}

		public readonly static BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(LabelIconButton), default(object), BindingMode.OneWay, default,
			(bindable, oldValue, newValue) =>
			{
				(bindable as LabelIconButton).CommandParameter = (object)newValue;
				(bindable as LabelIconButton).button.CommandParameter = (object)newValue;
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
					return;
				SetValue(CommandParameterProperty, value);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The transformation list is handed to the image as-is, so the image shares the same list
		/// instance.
		/// </summary>
		public readonly static BindableProperty TransformationsProperty = BindableProperty.Create(nameof(Transformations), typeof(List<ITransformation>), typeof(LabelIconButton), new List<ITransformation> { }, BindingMode.OneWay, default,
			(bindable, oldValue, newValue) =>
			{
				(bindable as LabelIconButton).Transformations = (List<ITransformation>)newValue;
				(bindable as LabelIconButton).icon.Transformations = (List<ITransformation>)newValue;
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
					return;
				SetValue(TransformationsProperty, value);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// IconSize sets the height of row 0 of the root grid. The callback runs only when the
		/// value changes, so the row keeps its XAML height until a value is set; for example,
		/// setting 48 makes row 0 48 units tall.
		/// </summary>
		public readonly static BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(LabelIconButton), default(double), BindingMode.OneWay, default,
			(bindable, oldValue, newValue) =>
			{
				(bindable as LabelIconButton).IconSize = (double)newValue;
				(bindable as LabelIconButton).rootGrid.RowDefinitions[0].Height = (double)newValue;
			});
		public double IconSize
		{
			get
			{
				return (double)GetValue(IconSizeProperty);
			}
			set
			{
				if (IconSize == value)
					return;
				SetValue(IconSizeProperty, value);
				OnPropertyChanged();
			}
		}

		public event EventHandler Clicked;

		public LabelIconButton()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The inner button's click is raised again with this control as the sender. A bound
		/// Command also runs for the same tap.
		/// </summary>
		private void button_Clicked(object sender, EventArgs e)
		{
			this.Clicked?.Invoke(this, e);
		}
	}
}
