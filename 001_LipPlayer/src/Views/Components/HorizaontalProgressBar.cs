/*
 * Draws a horizontal progress track: a full-width base line, a filled line whose width follows
 * Progress, and a pointer image that slides along with it. Progress changes flow through the
 * bindable property callback, which clamps the value to 0–1 and rewrites the layout bounds of the
 * filled line and pointer. Bar colors are not set directly; each line binds its Color to the
 * TextColor of a styled label, so style sheet rules for "baseColor" and "keyColor" decide them.
 */
using System;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    public class HorizaontalProgressBar : AbsoluteLayout
    {
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create("Progress", typeof(double), typeof(HorizaontalProgressBar), 0.0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // Runs after the stored value is already newValue, so assigning Progress here
                    // hits the setter's equality check and returns without recursing.
                    var source = (HorizaontalProgressBar)bindable;
                    source.Progress = (double)newValue;

                    // Clamps the value to 0–1 so the fill never overflows or goes negative, e.g.
                    // 1.3 becomes 1.0 and -0.2 becomes 0.
                    var max = Math.Max(0, Math.Min(1.0, (double)newValue));

                    // With WidthProportional the width is a fraction of the layout, e.g. 0.25
                    // fills a quarter, while height stays an absolute 2 units centred by Y 0.5.
                    AbsoluteLayout.SetLayoutBounds(source.progressBox, new Rectangle(0, 0.5, max, barWidth));
                    // Proportional X places the pointer from the left edge at 0 to the right edge
                    // at 1, so it stays inside the track; its size stays absolute.
                    AbsoluteLayout.SetLayoutBounds(source.image, new Rectangle(max, 0.5, imageSize, imageSize));
                });

        private const double barWidth = 2;
        private const double imageSize = 18;

        public double Progress
        {
            get
            {
                return (double)GetValue(ProgressProperty);
            }
            set
            {
                if (Progress == value)
                {
                    return;
                }

                SetValue(ProgressProperty, value);
                OnPropertyChanged();
            }
        }

        private Label baseColorLabel;
        private Label keyColorLabel;
        private BoxView baseBox;
        private BoxView progressBox;
        private ColorImage image;

        public HorizaontalProgressBar()
        {
            StyleClass = new string[] { "progress" };

            baseColorLabel = new Label { StyleClass = new[] { "baseColor" } };
            keyColorLabel = new Label { StyleClass = new[] { "keyColor" } };

            baseBox = new BoxView { BindingContext = this };
            progressBox = new BoxView { BindingContext = this };

            image = new ColorImage { Resource = "icc_movie_pointer", BindingContext = this };

            AbsoluteLayout.SetLayoutFlags(baseBox, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutFlags(progressBox, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutFlags(image, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.YProportional);

            AbsoluteLayout.SetLayoutBounds(baseBox, new Rectangle(0, 0.5, 1, barWidth));
            // The fill starts empty; the callback only runs on a change, so the default 0.0 needs
            // this initial width.
            AbsoluteLayout.SetLayoutBounds(progressBox, new Rectangle(0, 0.5, 0, barWidth));
            AbsoluteLayout.SetLayoutBounds(image, new Rectangle(0, 0.5, imageSize, imageSize));

            // Color comes from the hidden label's style-driven TextColor, which lets style sheets
            // recolor the fill and base lines.
            progressBox.SetBinding(BoxView.ColorProperty, new Binding("TextColor", source: keyColorLabel));
            baseBox.SetBinding(BoxView.ColorProperty, new Binding("TextColor", source: baseColorLabel));

            Children.Add(baseColorLabel);
            Children.Add(keyColorLabel);
            Children.Add(baseBox);
            Children.Add(progressBox);
            Children.Add(image);
        }
    }
}
