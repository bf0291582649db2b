/*
 * Draws a circular progress indicator with SkiaSharp: a filled square in the centre, a full base
 * ring, and a key-coloured arc whose sweep grows with Progress. A change to any of the three
 * bindable properties invalidates the surface. OnPaintSurface then redraws the whole image from
 * their current values, scaled to the canvas size.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    public class ProgressCircleImage : SKCanvasView
    {
        /// <summary>
        /// All three property callbacks route through updateImage, so any colour or progress change
        /// asks for a repaint.
        /// </summary>
        public static readonly BindableProperty BaseColorProperty =
            BindableProperty.Create("BaseColor", typeof(Color), typeof(ProgressCircleImage), Color.DarkGray, propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((ProgressCircleImage)bindable).updateImage();
            });

        public Color BaseColor
        {
            get => (Color)GetValue(BaseColorProperty);
            set
            {
                // An equal colour returns early, so nothing is set and no repaint is requested.
                if (BaseColor == value)
                {
                    return;
                }
                SetValue(BaseColorProperty, value);
                OnPropertyChanged(nameof(BaseColor));
            }
        }

        public static readonly BindableProperty KeyColorProperty =
            BindableProperty.Create("KeyColor", typeof(Color), typeof(ProgressCircleImage), Color.Red, propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((ProgressCircleImage)bindable).updateImage();
            });

        public Color KeyColor
        {
            get => (Color)GetValue(KeyColorProperty);
            set
            {
                if (KeyColor == value)
                {
                    return;
                }
                SetValue(KeyColorProperty, value);
                OnPropertyChanged(nameof(KeyColor));
            }
        }

        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create("Progress", typeof(double), typeof(ProgressCircleImage), 0d, propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((ProgressCircleImage)bindable).updateImage();
            });

        public double Progress
        {
            get => (double)GetValue(ProgressProperty);
            set
            {
                if (Progress == value)
                {
                    return;
                }

                SetValue(ProgressProperty, value);
                OnPropertyChanged(nameof(Progress));
            }
        }

        /// <summary>
        /// Sizes are in units where half of the shorter canvas side spans imageSize; painting
        /// multiplies each of them by scale.
        /// </summary>
        const float imageSize = 44f;
        const float radius = 26f;
        const float rectSize = 6f;
        const float baseWidth = 3f;
        const float keyWidth = 3f;

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);


            // Progress is clamped to 0..1 and turned into degrees: 0.25 gives 90, -1 gives 0 and 2
            // gives 360.
            var progress = Math.Max(0, Math.Min(1, Progress)) * 360;
            var info = e.Info;
            var canvas = e.Surface.Canvas;
            // Min and the first division use integer math on pixel counts before dividing by the
            // float imageSize. A 176 by 200 canvas gives 88 / 44 = scale 2, so the ring radius is
            // 52 and the square is 24 pixels wide.
            var scale = Math.Min(info.Width, info.Height) / 2 / imageSize;
            // The integer division happens before the float conversion, so an odd width of 177
            // puts the centre at 88 rather than 88.5.
            float center_x = info.Width / 2;
            float center_y = info.Height / 2;
            var cr = radius * scale;
            var rectS = rectSize * scale;

            // Every paint redraws everything, so clearing first removes the previous frame.
            canvas.Clear();

            canvas.DrawRect(center_x - rectS, center_y - rectS, rectS * 2, rectS * 2, new SKPaint()
            {
                Style = SKPaintStyle.Fill,
                Color = KeyColor.ToSKColor(),
            }
            );

            canvas.DrawCircle(center_x, center_y, cr, new SKPaint()
            {
                Style = SKPaintStyle.Stroke,
                Color = BaseColor.ToSKColor(),
                StrokeWidth = baseWidth * scale
            });

            var path = new SKPath();

            // The arc's bounding box is the ring's own circle, so the key arc lies exactly on the
            // base ring and covers it, since it is drawn afterwards.
            SKRect rect = new SKRect(center_x - cr, center_y - cr, center_x + cr, center_y + cr);
            // A start angle of -90 is the top of the circle in Skia's y-down coordinates, and a
            // positive sweep runs clockwise from there.
            path.AddArc(rect, -90, (float)progress);
            canvas.DrawPath(path, new SKPaint()
            {
                Style = SKPaintStyle.Stroke,
                Color = KeyColor.ToSKColor(),
                StrokeWidth = keyWidth * scale
            });
            path.Dispose();
        }

        protected void updateImage()
        {
            InvalidateSurface();
        }
    }
}
