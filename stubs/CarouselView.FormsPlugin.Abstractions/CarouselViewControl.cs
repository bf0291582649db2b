// Stands in for CarouselView.FormsPlugin's CarouselViewControl: shows one item of ItemsSource at a time,
// built from ItemTemplate with the item as its binding context. Position says which; a swipe is a
// change of Position, and each change raises PositionSelected.
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
	/// <summary>
	/// Orientation and InterPageSpacing are only stored in this stub, and nothing reads them,
	/// whereas the plugin's native renderers use them to lay out and space the pages.
	/// </summary>
	public enum CarouselViewOrientation
	{
		Horizontal,
		Vertical,
	}

	public class PositionSelectedEventArgs : EventArgs
	{
		public int NewValue { get; set; }
	}

	public class CarouselViewControl : ContentView
	{
		public event EventHandler<PositionSelectedEventArgs> PositionSelected;

		public static readonly BindableProperty OrientationProperty =
			BindableProperty.Create(nameof(Orientation), typeof(CarouselViewOrientation), typeof(CarouselViewControl), CarouselViewOrientation.Horizontal);

		public CarouselViewOrientation Orientation
		{
			get => (CarouselViewOrientation)GetValue(OrientationProperty);
			set => SetValue(OrientationProperty, value);
		}

		public static readonly BindableProperty InterPageSpacingProperty =
			BindableProperty.Create(nameof(InterPageSpacing), typeof(int), typeof(CarouselViewControl), 0);

		public int InterPageSpacing
		{
			get => (int)GetValue(InterPageSpacingProperty);
			set => SetValue(InterPageSpacingProperty, value);
		}

		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null, propertyChanged: showCurrent);

		public IEnumerable ItemsSource
		{
			get => (IEnumerable)GetValue(ItemsSourceProperty);
			set => SetValue(ItemsSourceProperty, value);
		}

		public static readonly BindableProperty ItemTemplateProperty =
			BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null, propertyChanged: showCurrent);

		public DataTemplate ItemTemplate
		{
			get => (DataTemplate)GetValue(ItemTemplateProperty);
			set => SetValue(ItemTemplateProperty, value);
		}

		public static readonly BindableProperty PositionProperty =
			BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay, propertyChanged: onPositionChanged);

		public int Position
		{
			get => (int)GetValue(PositionProperty);
			set => SetValue(PositionProperty, value);
		}

		static void onPositionChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var carousel = (CarouselViewControl)bindable;
			showCurrent(bindable, oldValue, newValue);
			carousel.PositionSelected?.Invoke(carousel, new PositionSelectedEventArgs { NewValue = (int)newValue });
		}

		static void showCurrent(BindableObject bindable, object oldValue, object newValue)
		{
			var carousel = (CarouselViewControl)bindable;
			var item = carousel.ItemsSource?.Cast<object>().ElementAtOrDefault(carousel.Position);
			if (item == null || carousel.ItemTemplate == null)
			{
				carousel.Content = null;
				return;
			}
			var view = (View)carousel.ItemTemplate.CreateContent();
			view.BindingContext = item;
			carousel.Content = view;
		}
	}
}
