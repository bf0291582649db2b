/*
 * A cached image control driven by a string Resource: each change to the bindable property passes
 * the new string through SkinImageSourceConverter and assigns the result to Source.
 */
using System;
using System.Text;
using Lip.Player.Views.TypeConverters;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    public class ColorImage : FFImageLoading.Forms.CachedImage
    {
        public static readonly BindableProperty ResourceProperty = BindableProperty
            .Create(nameof(Resource), typeof(string), typeof(ColorImage), null, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                var control = (ColorImage)bindable;
                control.Source = SkinImageSourceConverter.Convert(newValue as string);
            });

        public string Resource
        {
            get => (string)GetValue(ResourceProperty);
            set
            {
                // An ordinally equal value returns early, so neither SetValue nor the extra change
                // notification runs for a repeated string.
                if (string.Equals(Resource, value, StringComparison.Ordinal))
                {
                    return;
                }
                SetValue(ResourceProperty, value);
                OnPropertyChanged(nameof(Resource));
            }
        }
    }
}
