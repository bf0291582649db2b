/*
 * Drives a native MoviePlayer over a TextureView for the Forms MoviePlayView. Commands arrive as
 * MessagingCenter messages. The per-view commands act only when the sender is this renderer's
 * element, while PlayAll, PauseAll and SeekAll act on this renderer's player whichever view sent
 * them. Player callbacks report readiness, duration, video size, end of playback, errors and
 * completed seeks back to the element. Every message handler and callback runs its work through
 * exec, which reports exceptions to the element instead of letting them escape. The player field
 * is null between a release and the next new element, and every handler checks it first.
 */
using Android.Content;
using Android.Runtime;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Com.Sony.Lip.Android.Movie;
using Android.Views;
using Lip.Player.Util;
using Components = Lip.Player.Views.Components;

[assembly: ExportRenderer(typeof(Components.MoviePlayView), typeof(Lip.Player.Droid.Views.MoviePlayViewRenderer))]
namespace Lip.Player.Droid.Views
{
    /// <summary>
    /// Preserve keeps all members through linking, including the callback methods reached only from
    /// Java.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [Register("lip.player.droid.views.MoviePlayViewRenderer")]
    public class MoviePlayViewRenderer : ViewRenderer<Components.MoviePlayView, Android.Views.TextureView>, IMoviePlayerCallback
    {
        MoviePlayer player;

        /// <summary>
        /// Compared with playbackState in OnPlayerStateChanged; only the ready and ended values
        /// trigger any work.
        /// </summary>
        const int STATE_IDLE = 1;
        const int STATE_BUFFERING = 2;
        const int STATE_READY = 3;
        const int STATE_ENDED = 4;

        public MoviePlayViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Components.MoviePlayView> e)
        {
            // The texture view is created once per renderer, on its first element change; the
            // player is created here and again for each new element after a release.
            if (Control == null)
            {
                var textureView = new TextureView(Context);

                // The renderer itself is the player's callback target, so player events arrive on
                // the IMoviePlayerCallback methods below.
                player = new MoviePlayer(Context, this);
                player.SetTextureView(textureView);

                SetNativeControl(textureView);
            }

            if (e.OldElement != null)
            {
                // Each unsubscribe must match its subscribe below in message name and argument
                // type, or the old registration stays active after the element changes.
                MessagingCenter.Unsubscribe<Components.MoviePlayView, string>(this, "SetSource");
                MessagingCenter.Unsubscribe<Components.MoviePlayView, double>(this, "SetVolume");
                MessagingCenter.Unsubscribe<Components.MoviePlayView>(this, "FetchPosition");
                MessagingCenter.Unsubscribe<Components.MoviePlayView>(this, "Play");
                MessagingCenter.Unsubscribe<Components.MoviePlayView>(this, "Pause");
                MessagingCenter.Unsubscribe<Components.MoviePlayView, double>(this, "Seek");
                MessagingCenter.Unsubscribe<Components.MoviePlayView>(this, "PlayAll");
                MessagingCenter.Unsubscribe<Components.MoviePlayView>(this, "PauseAll");
                MessagingCenter.Unsubscribe<Components.MoviePlayView, double>(this, "SeekAll");
                MessagingCenter.Unsubscribe<Components.MoviePlayView>(this, "Dispose");

                // Releasing on element swap leaves player null until a new element recreates it.
                if (player != null)
                {
                    // Release frees the player's native resources before Dispose drops the managed
                    // wrapper; the field is cleared so later messages skip it.
                    player.Release();
                    player.Dispose();
                    player = null;
                }
            }

            if (e.NewElement != null)
            {
                // Reuses the existing texture view for the new player when the control survived an
                // earlier release.
                if (player == null && Control != null)
                {
                    player = new MoviePlayer(Context, this);
                    player.SetTextureView(Control);
                }

                MessagingCenter.Subscribe<Components.MoviePlayView, string>(this, "SetSource", onSetSource);
                MessagingCenter.Subscribe<Components.MoviePlayView, double>(this, "SetVolume", onSetVolume);
                MessagingCenter.Subscribe<Components.MoviePlayView>(this, "FetchPosition", onFetchPosition);
                MessagingCenter.Subscribe<Components.MoviePlayView>(this, "Play", onPlay);
                MessagingCenter.Subscribe<Components.MoviePlayView>(this, "Pause", onPause);
                MessagingCenter.Subscribe<Components.MoviePlayView, double>(this, "Seek", onSeek);
                MessagingCenter.Subscribe<Components.MoviePlayView>(this, "PlayAll", onPlayAll);
                MessagingCenter.Subscribe<Components.MoviePlayView>(this, "PauseAll", onPauseAll);
                MessagingCenter.Subscribe<Components.MoviePlayView, double>(this, "SeekAll", onSeekAll);
                MessagingCenter.Subscribe<Components.MoviePlayView>(this, "Dispose", onDispose);
            }

            // Runs last, after the native control and subscriptions are in place.
            base.OnElementChanged(e);
        }

        private void onDispose(Components.MoviePlayView sender)
        {
            exec(() =>
            {
                // Releases only when the message comes from this renderer's own element; the
                // player is recreated only by a later new element.
                if (sender == Element && player != null)
                {
                    player.Release();
                    player.Dispose();
                    player = null;
                }
            });
        }

        private void onSetSource(Components.MoviePlayView sender, string source)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    // Resets duration to the same 0.01 floor that OnPlayerStateChanged applies,
                    // and position to 0; a null source only performs this reset.
                    Element?.UpdateDuration(0.01);
                    Element?.UpdatePosition(0);

                    if (source != null)
                    {
                        player.PrepareWithHsl(source);
                    }
                }
            });
        }

        private void onSetVolume(Components.MoviePlayView sender, double volume)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    player.Volume = volume;
                }
            });
        }

        private void onFetchPosition(Components.MoviePlayView sender)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    // A negative reported position is clamped, e.g. -1 becomes 0, so the element
                    // never receives a value below zero.
                    var position = player.CurrentPosition;
                    if (position < 0)
                    {
                        position = 0;
                    }
                    Element?.UpdatePosition(position);
                }
            });
        }

        private void onPlay(Components.MoviePlayView sender)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    player.PlayWhenReady = true;
                }
            });
        }

        private void onPlayAll(Components.MoviePlayView sender)
        {
            exec(() =>
            {
                // No sender check: a PlayAll from any MoviePlayView sets PlayWhenReady on every
                // renderer still subscribed.
                if (player != null)
                {
                    player.PlayWhenReady = true;
                }
            });
        }

        private void onPause(Components.MoviePlayView sender)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    player.PlayWhenReady = false;
                }
            });
        }

        private void onPauseAll(Components.MoviePlayView sender)
        {
            exec(() =>
            {
                // Like PlayAll, acts regardless of which view sent the message.
                if (player != null)
                {
                    player.PlayWhenReady = false;
                }
            });
        }

        private void onSeek(Components.MoviePlayView sender, double position)
        {
            exec(() =>
            {
                // The position is in seconds and passes through TimeSpan unchanged in value, e.g.
                // 12.5 stays 12.5; a NaN or out-of-range value makes FromSeconds throw, and exec
                // reports that as an error.
                var tspan = TimeSpan.FromSeconds(position);
                if (sender == Element && player != null)
                {
                    player.SeekTo(tspan.TotalSeconds);
                }
            });
        }

        private void onSeekAll(Components.MoviePlayView sender, double position)
        {
            exec(() =>
            {
                // Applies the seek to this renderer's player whatever element sent it.
                var tspan = TimeSpan.FromSeconds(position);
                if (player != null)
                {
                    player.SeekTo(tspan.TotalSeconds);
                }
            });
        }

        /// <summary>
        /// A null action is ignored. An exception is logged and raised on the element, and a
        /// failure while reporting is only logged, so nothing propagates to MessagingCenter or back
        /// into Java callbacks.
        /// </summary>
        private void exec(Action act)
        {
            if (act == null)
            {
                return;
            }

            try
            {
                act();
            }
            catch (Exception ex)
            {
                try
                {
                    ex.error();
                    Element?.RaiseError(ex);
                }
                catch (Exception ex2)
                {
                    ex2.error();
                }
            }
        }

        public void OnPlayerError(Java.Lang.Exception p0)
        {
            exec(() =>
            {
                // Player errors from Java are forwarded to the element through the same exec path.
                Element?.RaiseError(p0);
            });
        }

        public void OnPlayerStateChanged(bool playWhenReady, int playbackState)
        {
            if (playbackState == STATE_READY)
            {
                exec(() =>
                {
                    // Read when the player reports ready; a null player here throws inside exec
                    // and is reported as an error.
                    var duration = player.Duration;
                    // A non-positive duration, e.g. 0 or -1, is raised to 0.01 so the element
                    // always receives a positive length.
                    if (duration <= 0)
                    {
                        duration = 0.01;
                    }
                    Element?.UpdateDuration(duration);

                    // The movie size is reported only once both dimensions are known to be
                    // positive.
                    if (player?.VideoWidth > 0 && player?.VideoHeight > 0)
                    {
                        Element?.UpdateMovieSize(player.VideoWidth, player.VideoHeight);
                    }
                });
            }
            else if (playbackState == STATE_ENDED)
            {
                exec(() =>
                {
                    // An ended state produces a single movie-ended event on the element.
                    Element?.RaiseMovieEnded();
                });
            }
        }

        public void OnSeekProcessed()
        {
            exec(() =>
            {
                Element?.RaiseSeeked();
            });
        }
    }
}
