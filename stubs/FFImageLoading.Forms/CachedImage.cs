// Stands in for FFImageLoading.Forms' CachedImage: a Xamarin.Forms Image that also carries the
// transformations to apply to its pixels. Headless, nothing is drawn, so the transformations are kept
// for whatever reads them.
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
	public class CachedImage : Image
	{
		public static readonly BindableProperty TransformationsProperty =
			BindableProperty.Create(nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage), null,
				defaultValueCreator: bindable => new List<ITransformation>());

		public List<ITransformation> Transformations
		{
			get => (List<ITransformation>)GetValue(TransformationsProperty);
			set => SetValue(TransformationsProperty, value);
		}
	}
}
