/*
 * Converts strings used in XAML into images. An ImageSource passes through unchanged, and a string
 * goes to ResourceRouter.GetImageSource. Null, empty or whitespace-only strings, and any other
 * type, give null. The static Convert applies the same string rule for use from code.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Lip.Player.Util;
using static Lip.Player.Util.SkinUtil;

namespace Lip.Player.Views.TypeConverters
{
	public class SkinImageSourceConverter : Xamarin.Forms.TypeConverter
	{
		public SkinImageSourceConverter()
		{
		}

		public override bool CanConvertFrom(Type sourceType)
		{
			return sourceType == typeof(string);
		}

		[Obsolete]
		public override object ConvertFrom(CultureInfo culture, object o)
		{
			// An object that is already an ImageSource is returned as it is, without being looked
			// up again.
			var source = o as ImageSource;
			if (source != null)
			{
				return source;
			}

			var str = o as string;
			if (str != null) return ConvertFromInvariantString(str);

			// Inputs that are neither ImageSource nor string, including null, give null rather
			// than an exception.
			return null;
		}

		[Obsolete]
		public override object ConvertFrom(object o)
		{
			var source = o as ImageSource;
			if (source != null)
			{
				return source;
			}

			var str = o as string;
			if (str != null) return ConvertFromInvariantString(str);

			return null;
		}

		public override object ConvertFromInvariantString(string value)
		{
			// Whitespace-only values count as empty, so "  " gives null instead of a lookup.
			if (string.IsNullOrWhiteSpace(value))
				return null;

			return ResourceRouter.GetImageSource(value);
		}


		/// <summary>
		/// 文字列からImageSource作成(文字列がnullや長さ0なら{null}を返す)
		/// </summary>
		/// <param name="value">文字列</param>
		public static ImageSource Convert(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
				return null;
			return ResourceRouter.GetImageSource(value);
		}
	}
}
