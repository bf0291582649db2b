// Stands in for Plugin.InputKit's CheckBox, RadioButton and RadioButtonGroupView, built from
// Xamarin.Forms views: a tap toggles the check box or selects the radio button, and the group keeps
// one radio button checked. SelectedIndex counts the group's RadioButtons only, whatever else (e.g.
// separators) sits between them, and includes hidden ones.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
	public class CheckBox : ContentView
	{
		/// <summary>
		/// Only two of the plugin's check types; its enum also has others such as Cross, Star and
		/// Material.
		/// </summary>
		public enum CheckType
		{
			Box,
			Check,
		}

		readonly Label mark = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
		readonly Frame box = new Frame { Padding = 0, HasShadow = false, BackgroundColor = Color.Transparent };

		public CheckBox()
		{
			box.Content = mark;
			Content = box;
			GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsChecked = !IsChecked) });
			update(this, null, null);
		}

		public static readonly BindableProperty IsCheckedProperty =
			BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay, propertyChanged: update);

		public bool IsChecked
		{
			get => (bool)GetValue(IsCheckedProperty);
			set => SetValue(IsCheckedProperty, value);
		}

		public static readonly BindableProperty TypeProperty =
			BindableProperty.Create(nameof(Type), typeof(CheckType), typeof(CheckBox), CheckType.Box, propertyChanged: update);

		public CheckType Type
		{
			get => (CheckType)GetValue(TypeProperty);
			set => SetValue(TypeProperty, value);
		}

		public static readonly BindableProperty ColorProperty =
			BindableProperty.Create(nameof(Color), typeof(Color), typeof(CheckBox), Color.Accent, propertyChanged: update);

		public Color Color
		{
			get => (Color)GetValue(ColorProperty);
			set => SetValue(ColorProperty, value);
		}

		public static readonly BindableProperty BorderColorProperty =
			BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CheckBox), Color.Default, propertyChanged: update);

		public Color BorderColor
		{
			get => (Color)GetValue(BorderColorProperty);
			set => SetValue(BorderColorProperty, value);
		}

		static void update(BindableObject bindable, object oldValue, object newValue)
		{
			var checkBox = (CheckBox)bindable;
			checkBox.box.BorderColor = checkBox.BorderColor;
			checkBox.mark.TextColor = checkBox.Color;
			checkBox.mark.Text = !checkBox.IsChecked ? "" : checkBox.Type == CheckType.Check ? "✓" : "■";
		}
	}

	public class RadioButton : ContentView
	{
		readonly Label mark = new Label { VerticalTextAlignment = TextAlignment.Center };
		readonly Label label = new Label { VerticalTextAlignment = TextAlignment.Center };

		public RadioButton()
		{
			Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { mark, label } };
			GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(select) });
			update(this, null, null);
		}

		void select()
		{
			if (Parent is RadioButtonGroupView group)
				group.SelectedIndex = group.RadioButtons.IndexOf(this);
			else
				IsChecked = true;
		}

		public static readonly BindableProperty IsCheckedProperty =
			BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadioButton), false, BindingMode.TwoWay, propertyChanged: update);

		public bool IsChecked
		{
			get => (bool)GetValue(IsCheckedProperty);
			set => SetValue(IsCheckedProperty, value);
		}

		public static readonly BindableProperty TextProperty =
			BindableProperty.Create(nameof(Text), typeof(string), typeof(RadioButton), null, propertyChanged: update);

		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		public static readonly BindableProperty TextColorProperty =
			BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadioButton), Color.Default, propertyChanged: update);

		public Color TextColor
		{
			get => (Color)GetValue(TextColorProperty);
			set => SetValue(TextColorProperty, value);
		}

		public static readonly BindableProperty TextFontSizeProperty =
			BindableProperty.Create(nameof(TextFontSize), typeof(double), typeof(RadioButton), 14d, propertyChanged: update);

		public double TextFontSize
		{
			get => (double)GetValue(TextFontSizeProperty);
			set => SetValue(TextFontSizeProperty, value);
		}

		public static readonly BindableProperty ColorProperty =
			BindableProperty.Create(nameof(Color), typeof(Color), typeof(RadioButton), Color.Accent, propertyChanged: update);

		public Color Color
		{
			get => (Color)GetValue(ColorProperty);
			set => SetValue(ColorProperty, value);
		}

		static void update(BindableObject bindable, object oldValue, object newValue)
		{
			var radio = (RadioButton)bindable;
			radio.mark.Text = radio.IsChecked ? "◉" : "○";
			radio.mark.TextColor = radio.Color;
			radio.mark.FontSize = radio.TextFontSize;
			radio.label.Text = radio.Text;
			radio.label.TextColor = radio.TextColor;
			radio.label.FontSize = radio.TextFontSize;
		}
	}

	public class RadioButtonGroupView : StackLayout
	{
		internal List<RadioButton> RadioButtons => Children.OfType<RadioButton>().ToList();

		/// <summary>The index of the checked RadioButton among the group's RadioButtons, or -1.</summary>
		public int SelectedIndex
		{
			get => RadioButtons.FindIndex(radio => radio.IsChecked);
			set
			{
				var radios = RadioButtons;
				for (var i = 0; i < radios.Count; i++)
					radios[i].IsChecked = i == value;
			}
		}
	}
}
