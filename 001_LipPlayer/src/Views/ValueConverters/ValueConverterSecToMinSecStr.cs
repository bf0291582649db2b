/*
 * Formats a number of seconds as minutes and two-digit seconds, clamped at 99:59. Values that are
 * not a boxed double give " 0:00".
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Lip.Player.Views.ValueConverters
{
	public class ValueConverterSecToMinSecStr : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is double)
			{
				// The cast truncates the fraction: 125.9 becomes 125, which gives 2 minutes and 5
				// seconds, shown as "2:05".
				var v = (int)(double)value;
				var min = v / 60;
				var sec = v % 60;

				// From 6000 seconds upward, the minutes exceed 99, so the display is pinned to
				// 99:59.
				if (min > 99)
				{
					min = 99;
					sec = 59;
				}

				return $"{min:#0}:{sec:00}";
			}
			else
				return " 0:00";
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
