/*
 * Formats a DateTime as year, month and day with no leading zeros on month and day. Any other
 * value, including null, gives an empty string, and converting back is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Lip.Player.Views.ValueConverters
{
	public class ValueConverterDateTimeToDate : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// In a custom format, "/" is replaced by the date separator of the current culture.
			// The culture argument is not used.
			if (value is DateTime)
				return ((DateTime)value).ToString("yyyy/M/d");
			else
				return "";
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Throws on any call, so this converter only fits bindings that never write back to
			// the source.
			throw new NotImplementedException();
		}
	}
}
