using System;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    /// <summary>
    /// The shape of the sphere a 360° movie is projected on.
    /// </summary>
    public enum VrMovieMesh
    {
        Sphere360,
        Sphere180,
    }

    /// <summary>
    /// How the movie frame holds its picture: one picture, or one per eye stacked or side by side.
    /// </summary>
    public enum VrMovieTexture
    {
        Monoscopic,
        StereoTopBottom,
        StereoLeftRight,
    }

    /// <summary>
    /// The VR counterpart of MoviePlayView: commands go out as MessagingCenter messages with this
    /// view as sender, and the platform renderer reports back through the Update and Raise
    /// methods. Mesh and Texture are read by the renderer when it builds the sphere.
    /// </summary>
    public class VrMoviePlayView : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create("Source", typeof(string), typeof(VrMoviePlayView), null, propertyChanged: (bindable, oldValue, newValue) =>
            {
                MessagingCenter.Send((VrMoviePlayView)bindable, "SetSource", (string)newValue);
            });

        public string Source
        {
            get => (string)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public static readonly BindableProperty VolumeProperty =
            BindableProperty.Create("Volume", typeof(double), typeof(VrMoviePlayView), 0d, propertyChanged: (bindable, oldValue, newValue) =>
            {
                MessagingCenter.Send((VrMoviePlayView)bindable, "SetVolume", (double)newValue);
            });

        public double Volume
        {
            get => (double)GetValue(VolumeProperty);
            set => SetValue(VolumeProperty, value);
        }

        public static readonly BindableProperty MeshProperty =
            BindableProperty.Create("Mesh", typeof(VrMovieMesh), typeof(VrMoviePlayView), VrMovieMesh.Sphere360);

        public VrMovieMesh Mesh
        {
            get => (VrMovieMesh)GetValue(MeshProperty);
            set => SetValue(MeshProperty, value);
        }

        public static readonly BindableProperty TextureProperty =
            BindableProperty.Create("Texture", typeof(VrMovieTexture), typeof(VrMoviePlayView), VrMovieTexture.Monoscopic);

        public VrMovieTexture Texture
        {
            get => (VrMovieTexture)GetValue(TextureProperty);
            set => SetValue(TextureProperty, value);
        }

        public static readonly BindableProperty DurationProperty =
            BindableProperty.Create("Duration", typeof(double), typeof(VrMoviePlayView), 0.1d, BindingMode.OneWayToSource);

        public double Duration => (double)GetValue(DurationProperty);

        public static readonly BindableProperty MovieWidthProperty =
            BindableProperty.Create("MovieWidth", typeof(double), typeof(VrMoviePlayView), 1d, BindingMode.OneWayToSource);

        public double MovieWidth => (double)GetValue(MovieWidthProperty);

        public static readonly BindableProperty MovieHeightProperty =
            BindableProperty.Create("MovieHeight", typeof(double), typeof(VrMoviePlayView), 1d, BindingMode.OneWayToSource);

        public double MovieHeight => (double)GetValue(MovieHeightProperty);

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create("Position", typeof(double), typeof(VrMoviePlayView), 0d, BindingMode.OneWayToSource);

        public double Position => (double)GetValue(PositionProperty);

        public event EventHandler Seeked;

        public event EventHandler PositionUpdated;

        public event EventHandler AspectUpdated;

        public event EventHandler MovieEnded;

        public void FetchPosition()
        {
            MessagingCenter.Send(this, "FetchPosition");
        }

        public void Play()
        {
            MessagingCenter.Send(this, "Play");
        }

        public void Pause()
        {
            MessagingCenter.Send(this, "Pause");
        }

        public void Seek(double position)
        {
            MessagingCenter.Send(this, "Seek", position);
        }

        /// <summary>
        /// Switches between one full-screen picture and the split view for a VR viewer.
        /// </summary>
        public void SetIsStereo(bool isStereo)
        {
            MessagingCenter.Send(this, "SetIsStereo", isStereo);
        }

        /// <summary>
        /// Widens (positive) or narrows (negative) the distance between the viewer's lenses.
        /// </summary>
        public void IncreaseInterLensDistance(float delta)
        {
            MessagingCenter.Send(this, "IncreaseInterLensDistance", delta);
        }

        /// <summary>
        /// Turns the view by a drag (X horizontal, Y vertical); the renderer ignores it where a
        /// gyro tracks the head.
        /// </summary>
        public void SetRotation(Point rotation)
        {
            MessagingCenter.Send(this, "SetRotation", rotation);
        }

        public void RaiseSeeked()
        {
            Seeked?.Invoke(this, new EventArgs());
        }

        public void RaiseMovieEnded()
        {
            MovieEnded?.Invoke(this, new EventArgs());
        }

        public void UpdateDuration(double duration)
        {
            SetValue(DurationProperty, duration);
        }

        public void UpdatePosition(double position)
        {
            SetValue(PositionProperty, position);
            PositionUpdated?.Invoke(this, new EventArgs());
        }

        public void UpdateMovieSize(double width, double height)
        {
            SetValue(MovieWidthProperty, width);
            SetValue(MovieHeightProperty, height);
            AspectUpdated?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// ビュー起因の内部エラー。 As in MoviePlayView, the renderer has logged it already.
        /// </summary>
        public void RaiseError(Exception ex)
        {
        }
    }
}
