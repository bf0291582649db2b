// Stands in for AiForms.Effects: the attached properties the views set. AddCommand does its work with
// a tap gesture that runs the command; AlterLineHeight sets the label's line height. The others only
// change how native views look (status bar colour, flat buttons, borders, text shrinking), which a
// headless screen does not show, so they only hold their values.
using System.Windows.Input;
using Xamarin.Forms;

namespace AiForms.Effects
{
	public static class AlterColor
	{
		public static readonly BindableProperty OnProperty =
			BindableProperty.CreateAttached("On", typeof(bool), typeof(AlterColor), false);

		public static bool GetOn(BindableObject view) => (bool)view.GetValue(OnProperty);
		public static void SetOn(BindableObject view, bool value) => view.SetValue(OnProperty, value);

		public static readonly BindableProperty AccentProperty =
			BindableProperty.CreateAttached("Accent", typeof(Color), typeof(AlterColor), Color.Default);

		public static Color GetAccent(BindableObject view) => (Color)view.GetValue(AccentProperty);
		public static void SetAccent(BindableObject view, Color value) => view.SetValue(AccentProperty, value);
	}

	public static class ToFlatButton
	{
		public static readonly BindableProperty OnProperty =
			BindableProperty.CreateAttached("On", typeof(bool), typeof(ToFlatButton), false);

		public static bool GetOn(BindableObject view) => (bool)view.GetValue(OnProperty);
		public static void SetOn(BindableObject view, bool value) => view.SetValue(OnProperty, value);
	}

	public static class SizeToFit
	{
		public static readonly BindableProperty OnProperty =
			BindableProperty.CreateAttached("On", typeof(bool), typeof(SizeToFit), false);

		public static bool GetOn(BindableObject view) => (bool)view.GetValue(OnProperty);
		public static void SetOn(BindableObject view, bool value) => view.SetValue(OnProperty, value);

		public static readonly BindableProperty CanExpandProperty =
			BindableProperty.CreateAttached("CanExpand", typeof(bool), typeof(SizeToFit), true);

		public static bool GetCanExpand(BindableObject view) => (bool)view.GetValue(CanExpandProperty);
		public static void SetCanExpand(BindableObject view, bool value) => view.SetValue(CanExpandProperty, value);
	}

	public static class Border
	{
		public static readonly BindableProperty OnProperty =
			BindableProperty.CreateAttached("On", typeof(bool), typeof(Border), false);

		public static bool GetOn(BindableObject view) => (bool)view.GetValue(OnProperty);
		public static void SetOn(BindableObject view, bool value) => view.SetValue(OnProperty, value);

		public static readonly BindableProperty RadiusProperty =
			BindableProperty.CreateAttached("Radius", typeof(double), typeof(Border), 0d);

		public static double GetRadius(BindableObject view) => (double)view.GetValue(RadiusProperty);
		public static void SetRadius(BindableObject view, double value) => view.SetValue(RadiusProperty, value);

		public static readonly BindableProperty WidthProperty =
			BindableProperty.CreateAttached("Width", typeof(double), typeof(Border), 0d);

		public static double GetWidth(BindableObject view) => (double)view.GetValue(WidthProperty);
		public static void SetWidth(BindableObject view, double value) => view.SetValue(WidthProperty, value);

		public static readonly BindableProperty ColorProperty =
			BindableProperty.CreateAttached("Color", typeof(Color), typeof(Border), Color.Default);

		public static Color GetColor(BindableObject view) => (Color)view.GetValue(ColorProperty);
		public static void SetColor(BindableObject view, Color value) => view.SetValue(ColorProperty, value);
	}

	/// <summary>While On, the label's LineHeight is Multiple.</summary>
	public static class AlterLineHeight
	{
		public static readonly BindableProperty OnProperty =
			BindableProperty.CreateAttached("On", typeof(bool), typeof(AlterLineHeight), false, propertyChanged: apply);

		public static bool GetOn(BindableObject view) => (bool)view.GetValue(OnProperty);
		public static void SetOn(BindableObject view, bool value) => view.SetValue(OnProperty, value);

		public static readonly BindableProperty MultipleProperty =
			BindableProperty.CreateAttached("Multiple", typeof(double), typeof(AlterLineHeight), 1d, propertyChanged: apply);

		public static double GetMultiple(BindableObject view) => (double)view.GetValue(MultipleProperty);
		public static void SetMultiple(BindableObject view, double value) => view.SetValue(MultipleProperty, value);

		static void apply(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is Label label)
				label.LineHeight = GetOn(label) ? GetMultiple(label) : -1;
		}
	}

	/// <summary>While On, a tap on the view runs Command.</summary>
	public static class AddCommand
	{
		public static readonly BindableProperty OnProperty =
			BindableProperty.CreateAttached("On", typeof(bool), typeof(AddCommand), false, propertyChanged: apply);

		public static bool GetOn(BindableObject view) => (bool)view.GetValue(OnProperty);
		public static void SetOn(BindableObject view, bool value) => view.SetValue(OnProperty, value);

		public static readonly BindableProperty CommandProperty =
			BindableProperty.CreateAttached("Command", typeof(ICommand), typeof(AddCommand), null, propertyChanged: apply);

		public static ICommand GetCommand(BindableObject view) => (ICommand)view.GetValue(CommandProperty);
		public static void SetCommand(BindableObject view, ICommand value) => view.SetValue(CommandProperty, value);

		/// <summary>
		/// In this stub, EnableRipple and EffectColor only hold their values, and a tap shows
		/// nothing; AiForms draws a ripple or highlight in EffectColor when the view is tapped.
		/// </summary>
		public static readonly BindableProperty EnableRippleProperty =
			BindableProperty.CreateAttached("EnableRipple", typeof(bool), typeof(AddCommand), true);

		public static bool GetEnableRipple(BindableObject view) => (bool)view.GetValue(EnableRippleProperty);
		public static void SetEnableRipple(BindableObject view, bool value) => view.SetValue(EnableRippleProperty, value);

		public static readonly BindableProperty EffectColorProperty =
			BindableProperty.CreateAttached("EffectColor", typeof(Color), typeof(AddCommand), Color.Default);

		public static Color GetEffectColor(BindableObject view) => (Color)view.GetValue(EffectColorProperty);
		public static void SetEffectColor(BindableObject view, Color value) => view.SetValue(EffectColorProperty, value);

		static readonly BindableProperty tapProperty =
			BindableProperty.CreateAttached("Tap", typeof(TapGestureRecognizer), typeof(AddCommand), null);

		static void apply(BindableObject bindable, object oldValue, object newValue)
		{
			if (!(bindable is View view))
				return;
			var tap = (TapGestureRecognizer)view.GetValue(tapProperty);
			if (!GetOn(view))
			{
				if (tap != null)
					view.GestureRecognizers.Remove(tap);
				view.ClearValue(tapProperty);
				return;
			}
			if (tap == null)
			{
				tap = new TapGestureRecognizer();
				view.GestureRecognizers.Add(tap);
				view.SetValue(tapProperty, tap);
			}
			tap.Command = GetCommand(view);
		}
	}
}
