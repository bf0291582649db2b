/*
 * Renders a VrMoviePlayView as a Google VR view that plays a movie onto a textured sphere. The
 * shared view drives this renderer only through MessagingCenter messages, subscribed while an
 * element is attached: source, volume, play, pause, seek, stereo mode, lens distance, manual
 * rotation and position polling. The native player reports back through the IMoviePlayerCallback
 * methods, which push duration, size, errors, seek and end events into the element. The GvrView is
 * created once per renderer, the SceneRenderer on the first source, and a new MoviePlayer on each
 * source. Playback can start only once the scene has a ready surface. Handlers run their work
 * through exec, which reports exceptions to the element instead of throwing.
 */
using System;
using Android.Content;
using Android.Widget;
using Com.Google.VR.Sdk.Base;
using Com.Sony.Lip.Android.Movie;
using Lip.Player.Droid.Views;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.VrComponent.Droid.Views.Vr;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SceneRenderer = Lip.VrComponent.Droid.Views.Vr.SceneRenderer;

[assembly: ExportRenderer(typeof(VrMoviePlayView), typeof(VrMoviePlayViewRenderer))]
namespace Lip.Player.Droid.Views
{
    public class VrMoviePlayViewRenderer : ViewRenderer<VrMoviePlayView, FrameLayout>, IMoviePlayerCallback
    {
        private GvrView vrView;
        private MoviePlayer player;
        /// <summary>
        /// Created on the first non-null source and kept for later sources; it is disposed only
        /// when the element is removed with no replacement.
        /// </summary>
        private SceneRenderer renderer;
        private GvrViewerParams viewerParams;
        /// <summary>
        /// Latest source. The OnSceneReady handler reads it when the event fires, so a source set
        /// before the scene is ready is the one that gets prepared.
        /// </summary>
        private string playerSource;
        /// <summary>
        /// Starts true and is set from the device probe when the native view is created; while it
        /// is true, manual rotation messages are ignored.
        /// </summary>
        private bool isGyroAvailable = true;

        public VrMoviePlayViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Playback states as passed to OnPlayerStateChanged; only READY and ENDED are acted on.
        /// </summary>
        private const int STATE_IDLE = 1;
        private const int STATE_BUFFERING = 2;
        private const int STATE_READY = 3;
        private const int STATE_ENDED = 4;

        protected override void OnElementChanged(ElementChangedEventArgs<VrMoviePlayView> e)
        {
            if (Control == null)
            {
                vrView = new GvrView(Context);
                vrView.SetRenderTargetScale(1.0f);
                // Requests 8 bits each for red, green, blue, alpha and depth, and no stencil
                // buffer.
                vrView.SetEGLConfigChooser(8, 8, 8, 8, 8, 0);

                // Sustained performance mode is requested only when async reprojection could be
                // enabled. It is switched off again when the element goes away without a successor.
                if (vrView.SetAsyncReprojectionEnabled(true))
                {
                    AndroidCompat.SetSustainedPerformanceMode(CrossCurrentActivity.Current.Activity, true);
                }

                // Starts in mono mode. onSetIsStereo switches it later, and a new scene renderer
                // copies this flag when it is created.
                vrView.StereoModeEnabled = false;
                vrView.SetTransitionViewEnabled(false);

                // The Cardboard V2 parameters are kept in a field so onIncreaseInterLensDistance
                // can adjust and reapply them.
                viewerParams = GvrViewerParams.CardboardV2ViewerParams();
                vrView.UpdateGvrViewerParams(viewerParams);

                isGyroAvailable = Lip.Player.Services.DeviceInfoService.IsGyroAvailable;
                
                SetNativeControl(vrView);
            }

            // Every subscription is dropped from the old element before any are made for the new
            // one, so each message keeps a single handler.
            if (e.OldElement != null)
            {
                MessagingCenter.Unsubscribe<VrMoviePlayView, string>(this, "SetSource");
                MessagingCenter.Unsubscribe<VrMoviePlayView, double>(this, "SetVolume");
                MessagingCenter.Unsubscribe<VrMoviePlayView>(this, "FetchPosition");
                MessagingCenter.Unsubscribe<VrMoviePlayView>(this, "Play");
                MessagingCenter.Unsubscribe<VrMoviePlayView>(this, "Pause");
                MessagingCenter.Unsubscribe<VrMoviePlayView, double>(this, "Seek");
                MessagingCenter.Unsubscribe<VrMoviePlayView, bool>(this, "SetIsStereo");
                MessagingCenter.Unsubscribe<VrMoviePlayView, float>(this, "IncreaseInterLensDistance");
                MessagingCenter.Unsubscribe<VrMoviePlayView, Point>(this, "SetRotation");

                // Element removed with no successor: performance mode is turned off, the player,
                // scene renderer and viewer parameters are released, and the native view is
                // disposed.
                if (e.NewElement == null)
                {
                    AndroidCompat.SetSustainedPerformanceMode(CrossCurrentActivity.Current.Activity, false);

                    releaseRenderer();
                    if (vrView != null)
                    {
                        vrView.Dispose();
                        vrView = null;
                    }
                }
                else
                {
                    // The native view and scene renderer stay with this renderer; only the player goes.
                    player?.Release();
                    player?.Dispose();
                    player = null;
                }
            }
            if (e.NewElement != null)
            {
                MessagingCenter.Subscribe<VrMoviePlayView, string>(this, "SetSource", onSetSource);
                MessagingCenter.Subscribe<VrMoviePlayView, double>(this, "SetVolume", onSetVolume);
                MessagingCenter.Subscribe<VrMoviePlayView>(this, "FetchPosition", onFetchPosition);
                MessagingCenter.Subscribe<VrMoviePlayView>(this, "Play", onPlay);
                MessagingCenter.Subscribe<VrMoviePlayView>(this, "Pause", onPause);
                MessagingCenter.Subscribe<VrMoviePlayView, double>(this, "Seek", onSeek);
                MessagingCenter.Subscribe<VrMoviePlayView, bool>(this, "SetIsStereo", onSetIsStereo);
                MessagingCenter.Subscribe<VrMoviePlayView, float>(this, "IncreaseInterLensDistance", onIncreaseInterLensDistance);
                MessagingCenter.Subscribe<VrMoviePlayView, Point>(this, "SetRotation", onSetRotation);
            }
            base.OnElementChanged(e);
        }

        /// <summary>
        /// The player goes first because it holds the renderer's texture surface; then the renderer
        /// and viewer parameters follow. Each field is nulled so later handlers treat it as gone.
        /// </summary>
        private void releaseRenderer()
        {
            player?.Release();
            player?.Dispose();
            player = null;
            renderer?.Dispose();
            renderer = null;
            viewerParams?.Dispose();
            viewerParams = null;
        }

        private void onSetSource(VrMoviePlayView sender, string source)
        {
            exec(() =>
            {
                // A message from an element other than the current one is ignored here, as in the
                // other message handlers.
                if (sender == Element && vrView != null)
                {
                    // Duration and position are reset before loading, even when source is null; a
                    // null source stops after this reset.
                    Element.UpdateDuration(0.01);
                    Element.UpdatePosition(0);
                    if (source != null)
                    {
                        player?.Release();
                        // A fresh player is created for each source, replacing the previous one.
                        player = new MoviePlayer(Context, this);
                        playerSource = source;

                        if (renderer == null)
                        {
                            renderer = new SceneRenderer();
                            renderer.Mesh = Mesh.CreateSphericalMesh(12, 16, 16, Element.Mesh, Element.Texture);
                            renderer.Texture = new Texture();
                            renderer.IsStereoMode = vrView.StereoModeEnabled;
                            // The handler reads player and playerSource when it fires. So it
                            // prepares whichever player and source are current at that moment, not
                            // those present when it was attached.
                            renderer.OnSceneReady += (s, e) =>
                            {
                                // 再生可能になってからプレイヤーにサーフィスをセットしないと再生できない
                                player.SetSurface(renderer.Texture.Surface);
                                player.PrepareWithHsl(playerSource);
                            };

                            vrView.SetRenderer(renderer);
                        }
                        else
                        {
                            // If the scene is already ready, the event has already fired, so the
                            // new player is wired up here directly. If it is not ready yet, the
                            // pending OnSceneReady handler does this instead.
                            if (renderer.IsSceneReady)
                            {
                                player.SetSurface(renderer.Texture.Surface);
                                player.PrepareWithHsl(playerSource);
                            }
                        }
                    }
                }
            });
        }

        private void onSetVolume(VrMoviePlayView sender, double volume)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    player.Volume = volume;
                }
            });
        }

        private void onFetchPosition(VrMoviePlayView sender)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    var position = player.CurrentPosition;
                    // Negative positions from the player are reported as 0.
                    if (position < 0)
                    {
                        position = 0;
                    }
                    Element?.UpdatePosition(position);
                }
            });
        }

        private void onPlay(VrMoviePlayView sender)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    // True starts playback once the player is prepared; onPause sets it false.
                    player.PlayWhenReady = true;
                }
            });
        }

        private void onPause(VrMoviePlayView sender)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    player.PlayWhenReady = false;
                }
            });
        }

        private void onSeek(VrMoviePlayView sender, double position)
        {
            exec(() =>
            {
                if (sender == Element && player != null)
                {
                    player.SeekTo(position);
                }
            });
        }

        private void onSetIsStereo(VrMoviePlayView sender, bool isStereo)
        {
            exec(() =>
            {
                if (sender == Element && vrView != null)
                {
                    if (renderer != null)
                    {
                        renderer.IsStereoMode = isStereo;
                    }
                    vrView.StereoModeEnabled = isStereo;
                }
            });
        }

        private void onIncreaseInterLensDistance(VrMoviePlayView sender, float delta)
        {
            exec(() =>
            {
                if (sender == Element && viewerParams != null)
                {
                    // Clamped to the range 0.04 to 0.08: e.g. 0.075 plus 0.01 gives 0.08, and
                    // 0.045 minus 0.01 gives 0.04.
                    viewerParams.InterLensDistance = Math.Max(0.04f, Math.Min(0.08f, viewerParams.InterLensDistance + delta));
                    vrView?.UpdateGvrViewerParams(viewerParams);
                }
            });
        }

        private void onSetRotation(VrMoviePlayView sender, Point rotation)
        {
            // Manual rotation applies only when no gyroscope was detected; otherwise the message
            // is dropped before exec.
            if (isGyroAvailable)
            {
                return;
            }

            exec(() =>
            {
                if (sender == Element && renderer != null)
                {
                    renderer.SetAdditionalRotation(rotation.X, rotation.Y);
                }
            });
        }

        public void OnPlayerError(Java.Lang.Exception p0)
        {
            exec(() =>
            {
                Element?.RaiseError(p0);
            });
        }

        public void OnPlayerStateChanged(bool playWhenReady, int playbackState)
        {
            // Only READY and ENDED lead to element updates; IDLE and BUFFERING are ignored.
            if (playbackState == STATE_READY)
            {
                exec(() =>
                {
                    // Floored at 0.01, so the element never receives a zero or negative length.
                    var duration = player.Duration;
                    if (duration <= 0)
                    {
                        duration = 0.01;
                    }
                    Element?.UpdateDuration(duration);
                    // Size is pushed only when both dimensions are positive, and the texture
                    // buffer is sized to the video before the element is told.
                    if (player?.VideoWidth > 0 && player?.VideoHeight > 0)
                    {
                        renderer.Texture.SurfaceTexture.SetDefaultBufferSize(player.VideoWidth, player.VideoHeight);
                        Element?.UpdateMovieSize(player.VideoWidth, player.VideoHeight);
                    }
                });
            }
            else if (playbackState == STATE_ENDED)
            {
                exec(() =>
                {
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

        /// <summary>
        /// Runs an action and catches any exception: the exception is logged with error() and
        /// raised on the element. If that reporting throws too, the second exception is only
        /// logged. A null action does nothing.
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
    }
}
