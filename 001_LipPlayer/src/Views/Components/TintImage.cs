/*
 * TintColor drives the image's FFImageLoading transformations. Each change replaces the whole
 * Transformations list.
 */
using System.Collections.Generic;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    /// <summary>
    /// A monochrome skin icon drawn in TintColor. Until a colour is set the icon keeps its own.
    /// </summary>
    public class TintImage : ColorImage
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty
            .Create(nameof(TintColor), typeof(Color), typeof(TintImage), Color.Default, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                var control = (TintImage)bindable;
                var color = (Color)newValue;
                // Color.Default clears the list, so the icon draws in its own colours. Any other
                // colour, for example red, gives one TintTransformation carrying red's hex string
                // with solid colour on. Any other transformation set on the image is dropped.
                control.Transformations = color == Color.Default
                    ? new List<ITransformation>()
                    : new List<ITransformation> { new TintTransformation { HexColor = color.ToHex(), EnableSolidColor = true } };
            });

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }
    }
}
