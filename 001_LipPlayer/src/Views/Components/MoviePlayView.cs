/*
 * Wraps a movie player as a Xamarin.Forms view that talks to its playback side only through
 * MessagingCenter. Commands and settings go out as messages with this view as the sender. State
 * comes back through the public Update and Raise methods, which set one-way-to-source bindable
 * properties and fire events. SeekAsync pairs its outgoing Seek message with RaiseSeeked through a
 * shared reset event, so a caller can wait for the seek to finish.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    public class MoviePlayView : View, IDisposable
    {
        /// <summary>
        /// The change callback passes the bound value through the Source setter, so a binding
        /// change ends in a SetSource message.
        /// </summary>
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create("Source", typeof(string), typeof(MoviePlayView), null, propertyChanged: (bindable, oldValue, newValue) =>
            {
                var obj = (MoviePlayView)bindable;
                obj.Source = (string)newValue;
            });

        private string source;

        public string Source
        {
            get => source;
            set
            {
                // An equal string, including null compared with null, returns early, so binding
                // the same source again sends no message.
                if (string.Equals(source, value))
                {
                    return;
                }
                source = value;
                OnPropertyChanged(nameof(Source));
                MessagingCenter.Send(this, "SetSource", source);
            }
        }

        /// <summary>
        /// Duration, MovieWidth, MovieHeight and Position are OneWayToSource with no CLR setter:
        /// only the Update methods write them, and bindings push the values out to the source.
        /// </summary>
        public static readonly BindableProperty DurationProperty =
            BindableProperty.Create("Duration", typeof(double), typeof(MoviePlayView), 0.1d, BindingMode.OneWayToSource);

        public double Duration => (double)GetValue(DurationProperty);

        public static readonly BindableProperty MovieWidthProperty =
            BindableProperty.Create("MovieWidth", typeof(double), typeof(MoviePlayView), 1d, BindingMode.OneWayToSource);

        public double MovieWidth => (double)GetValue(MovieWidthProperty);

        public static readonly BindableProperty MovieHeightProperty =
            BindableProperty.Create("MovieHeight", typeof(double), typeof(MoviePlayView), 1d, BindingMode.OneWayToSource);

        public double MovieHeight => (double)GetValue(MovieHeightProperty);

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create("Position", typeof(double), typeof(MoviePlayView), 0d, BindingMode.OneWayToSource);

        public double Position => (double)GetValue(PositionProperty);

        public static readonly BindableProperty VolumeProperty =
            BindableProperty.Create("Volume", typeof(double), typeof(MoviePlayView), 0d, propertyChanged: (bindable, oldValue, newValue) =>
            {
                var obj = (MoviePlayView)bindable;
                obj.Volume = (double)newValue;
            });

        private double volume;

        public double Volume
        {
            get => volume;
            set
            {
                // The comparison is exact double equality, so only a changed value raises the
                // property change and sends SetVolume.
                if (volume == value)
                {
                    return;
                }
                volume = value;
                OnPropertyChanged(nameof(Volume));
                MessagingCenter.Send(this, "SetVolume", volume);
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The new allocated size is sent as a Size payload after the base layout step, once
            // for each allocation.
            MessagingCenter.Send(this, "SizeChanged", new Size(width, height));
        }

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


        public void PlayAll()
        {
            MessagingCenter.Send(this, "PlayAll");
        }


        public void PauseAll()
        {
            MessagingCenter.Send(this, "PauseAll");
        }


        public void SeekAll(double position)
        {
            MessagingCenter.Send(this, "SeekAll", position);
        }

        public void Dispose()
        {
            MessagingCenter.Send(this, "Dispose");
        }

        /// <summary>
        /// The event starts unsignalled. SeekAsync resets it and RaiseSeeked sets it, which ties
        /// one pending seek to its completion.
        /// </summary>
        System.Threading.ManualResetEvent seekEvent = new System.Threading.ManualResetEvent(false);

        public Task SeekAsync(double position)
        {
            // Pause is sent before Seek. The returned task blocks a thread-pool thread and
            // completes only after RaiseSeeked sets seekEvent.
            seekEvent.Reset();
            MessagingCenter.Send(this, "Pause");
            MessagingCenter.Send(this, "Seek", position);
            return Task.Run(() => seekEvent.WaitOne());
        }

        public void RaiseSeeked()
        {
            // The event is set first, so an awaiting SeekAsync can continue, and the Seeked
            // subscribers are told afterwards.
            seekEvent?.Set();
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
            // Position is stored before PositionUpdated fires, so handlers that read Position get
            // the new value.
            SetValue(PositionProperty, position);
            PositionUpdated?.Invoke(this, new EventArgs());
        }

        public void UpdateMovieSize(double width, double height)
        {
            // Both sizes are stored before AspectUpdated fires, so handlers see a matching pair;
            // for example, 1920 and 1080 give a 16:9 ratio.
            SetValue(MovieWidthProperty, width);
            SetValue(MovieHeightProperty, height);
            AspectUpdated?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// ビュー起因の内部エラー。
        /// </summary>
        public void RaiseError(Exception ex)
        {
        }
    }
}
