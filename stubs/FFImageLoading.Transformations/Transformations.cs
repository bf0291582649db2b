// Stands in for FFImageLoading.Transformations: the circle crop and the tint, described by their keys.
// Headless images have no pixels, so nothing applies them.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
	public class CircleTransformation : ITransformation
	{
		public string Key => "CircleTransformation";
	}

	/// <summary>Tints with HexColor (#RRGGBB or #AARRGGBB); EnableSolidColor paints every opaque pixel in it.</summary>
	public class TintTransformation : ITransformation
	{
		public string HexColor { get; set; }

		public bool EnableSolidColor { get; set; }

		public string Key => $"TintTransformation,HexColor={HexColor},EnableSolidColor={EnableSolidColor}";
	}
}
