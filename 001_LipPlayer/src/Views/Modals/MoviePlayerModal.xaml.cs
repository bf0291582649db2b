/*
 * Drives one playback from start to close. On initialization it checks whether playback may start,
 * then picks the source and its type, fetches the content token, gives the token to the DRM
 * service and sets the player's source to the address the proxy returns. A one-second timer then
 * repeats the screen and rental check and asks the view for its position. finish is the single way
 * out: it pauses the movie, releases the player and proxy, and closes the modal with a result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Lip.Player.api;
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Services;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Modals
{
    /// <summary>
    /// Plays one content: the downloaded file when one is given, otherwise the stream, or the
    /// preview where only that is allowed. The movie goes through the DRM proxy once the content's
    /// service token is accepted. The page closes with DrmError when the token or the proxy is
    /// refused, with RecordingDetected / ExternalDisplayDetected while the screen is not safe to
    /// play on, and with Expired once a rental has ended; the checks run before playing and every
    /// second while playing.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoviePlayerModal : BaseModalPage<MoviePlayerlResult>
    {
        private readonly Context context = new Context();
        protected override BaseBindingContext BaseContext => context;
        /// <summary>
        /// VR content gets the VR screen type and all other content the movie type; while content
        /// is still null, the movie type is used.
        /// </summary>
        protected override ScrrenType ScrrenType => content?.IsVRMovie == true ? ScrrenType.VrMovie : ScrrenType.Movie;

        private readonly ContentData content;
        private readonly ContentFilesInfo file;
        /// <summary>
        /// The constructor sets exactly one of movieView and vrMovieView; the other methods use ?.
        /// so they act on whichever view exists.
        /// </summary>
        private MoviePlayView movieView;
        private VrMoviePlayView vrMovieView;
        /// <summary>
        /// Created once the token has been processed; finish disposes it and then sets it to null.
        /// </summary>
        private IDrmMovieProxy proxy;
        /// <summary>
        /// Set by the first call to finish; it stops the timer and makes any later finish call
        /// return at once.
        /// </summary>
        private bool finished;

        public class Context : BaseBindingContext
        {
            private string title; public string Title { get => title; set => SetProperty(ref title, value); }
            /// <summary>
            /// Seconds, as the movie view reports them; the slider needs a length above zero.
            /// </summary>
            private double duration = 0.1; public double Duration { get => duration; set => SetProperty(ref duration, value); }
            private double position; public double Position { get => position; set => SetProperty(ref position, value); }
            private bool isLoading = true; public bool IsLoading { get => isLoading; set => SetProperty(ref isLoading, value); }
            /// <summary>
            /// PlayButtonText is computed from IsPlaying, so its change is raised only when
            /// IsPlaying actually changes.
            /// </summary>
            private bool isPlaying; public bool IsPlaying { get => isPlaying; set { if (SetProperty(ref isPlaying, value)) OnPropertyChanged(nameof(PlayButtonText)); } }
            public string PlayButtonText => IsPlaying ? "❚❚" : "▶";
            private ICommand playPauseCommand; public ICommand PlayPauseCommand { get => playPauseCommand; set => SetProperty(ref playPauseCommand, value); }
        }

        public MoviePlayerModal(ContentData content, ContentFilesInfo file = null)
        {
            this.content = content;
            this.file = file;
            // Removes every PlaybackOptionRegex match from the title; a null title becomes an
            // empty string.
            context.Title = Const.PlaybackOptionRegex.Replace(content.Title ?? "", "");
            context.PlayPauseCommand = new Command(() =>
            {
                // IsPlaying is set only by play, pause and the movie-ended handler, so the button
                // toggles from that state.
                if (context.IsPlaying) pause();
                else play();
            });

            InitializeComponent();
            initilizeStatusBar();

            // Duration and Position flow from the view into the context.
            View view;
            // The view type is chosen once from IsVRMovie; both kinds get the same ended handler
            // and the same two bindings, and only the property objects differ.
            if (content.IsVRMovie)
            {
                view = vrMovieView = new VrMoviePlayView();
                vrMovieView.MovieEnded += onMovieEnded;
                view.SetBinding(VrMoviePlayView.DurationProperty, nameof(Context.Duration));
                view.SetBinding(VrMoviePlayView.PositionProperty, nameof(Context.Position));
            }
            else
            {
                view = movieView = new MoviePlayView();
                movieView.MovieEnded += onMovieEnded;
                view.SetBinding(MoviePlayView.DurationProperty, nameof(Context.Duration));
                view.SetBinding(MoviePlayView.PositionProperty, nameof(Context.Position));
            }
            view.HorizontalOptions = LayoutOptions.Fill;
            view.VerticalOptions = LayoutOptions.Fill;
            movieContainer.Content = view;
        }

        protected override async void onInitilize()
        {
            base.onInitilize();

            // Checked before any request, so a recording screen or an expired rental closes the
            // page without fetching a URL or token.
            var stop = checkPlayback();
            if (stop != MoviePlayerlResult.Closed)
            {
                await finish(stop);
                return;
            }

            string source;
            string token;
            try
            {
                GetContentToken.DownloadType type;
                // A downloaded file takes priority, and only its first file entry is played.
                // Without one, streaming is used when allowed, otherwise the preview.
                if (file != null)
                {
                    source = file.Files.First().FilePath;
                    type = GetContentToken.DownloadType.Download;
                }
                else if (content.CanPlayStreaming)
                {
                    source = (await GetContentUrl.RequestAsync(content.ContentID, GetContentUrl.DownloadType.Streaming)).Content.Uri;
                    type = GetContentToken.DownloadType.Streaming;
                }
                else
                {
                    source = (await GetContentUrl.RequestAsync(content.ContentID, GetContentUrl.DownloadType.Preview)).Content.Uri;
                    type = GetContentToken.DownloadType.Preview;
                }
                // The token type matches the chosen source, so, for example, a preview source gets
                // a preview token.
                token = (await GetContentToken.RequestAsync(content.ContentID, type)).Content.ParseToken();
            }
            catch (Exception e)
            {
                // Any failure of the URL or token requests is logged and alerted, and the page
                // closes as Closed, not DrmError.
                e.error();
                await DialogMessage.ShowAlert(this, "X001");
                await finish(MoviePlayerlResult.Closed);
                return;
            }

            try
            {
                // The DRM agent takes the service token first; only then can the proxy decrypt.
                var drm = DependencyService.Get<IDrmService>();
                drm.ProcessServiceToken(token);
                // A source ending in .mpd in any letter case is flagged to the proxy; for example,
                // movie.MPD counts.
                proxy = drm.CreateProxy(source, source.EndsWith(".mpd", StringComparison.OrdinalIgnoreCase));
                // The handler is attached before Start, so an error event raised during or after
                // starting reaches onProxyError.
                proxy.OnError += onProxyError;
                var url = proxy.Start();
                // A null address is turned into an exception so that it takes the same DrmError
                // path as a refused token.
                if (url == null)
                {
                    throw new InvalidOperationException("The DRM proxy gave no address for " + content.ContentID);
                }
                setSource(url);
            }
            catch (Exception e)
            {
                e.error();
                await finish(MoviePlayerlResult.DrmError);
                return;
            }

            // Loading ends and playback starts only after the source has been set.
            context.IsLoading = false;
            play();
            // The callback runs every second until onTick returns false.
            Device.StartTimer(TimeSpan.FromSeconds(1), onTick);
        }

        /// <summary>
        /// Closed while playing may go on, otherwise the result to close with.
        /// </summary>
        private MoviePlayerlResult checkPlayback()
        {
            // Recording is tested before an external display, so the recording result wins; any
            // other state falls through to the rental check.
            switch (PlatformService.SecurePlaybackState)
            {
                case SecurePlaybackState.Recording:
                    return MoviePlayerlResult.RecordingDetected;
                case SecurePlaybackState.ExternalDisplay:
                    return MoviePlayerlResult.ExternalDisplayDetected;
            }
            // The rental period is checked against the current UTC time; content that is not a
            // rental skips this check.
            if (content.IsRenral && !content.CheckRentalPeriod(DateTime.UtcNow))
            {
                return MoviePlayerlResult.Expired;
            }
            // Here Closed means there is no reason to stop, not that the page has closed.
            return MoviePlayerlResult.Closed;
        }

        private bool onTick()
        {
            // Returning false stops the timer, so ticking ends once finish has run.
            if (finished) return false;

            var stop = checkPlayback();
            if (stop != MoviePlayerlResult.Closed)
            {
                // Not awaited, because the timer callback is synchronous; finish sets finished at
                // once, so no later tick repeats it.
                _ = finish(stop);
                return false;
            }
            // The position comes back through the view's update path into the bound Position.
            movieView?.FetchPosition();
            vrMovieView?.FetchPosition();
            return true;
        }

        private void onProxyError(object sender, DrmMovieProxyErrorEventArgs e)
        {
            // finish pauses views and closes the page, so it is queued onto the main thread
            // instead of running on the thread that raised the error.
            Device.BeginInvokeOnMainThread(async () => await finish(MoviePlayerlResult.DrmError));
        }

        private void onMovieEnded(object sender, EventArgs e)
        {
            // Only the play state changes here; the page stays open at the end of the movie.
            context.IsPlaying = false;
        }

        private void onSeekCompleted(object sender, EventArgs e)
        {
            // Seeks to the slider value, which uses the same units as Duration.
            movieView?.Seek(seekBar.Value);
            vrMovieView?.Seek(seekBar.Value);
        }

        private void setSource(string url)
        {
            if (movieView != null) movieView.Source = url;
            if (vrMovieView != null) vrMovieView.Source = url;
        }

        private void play()
        {
            movieView?.Play();
            vrMovieView?.Play();
            context.IsPlaying = true;
        }

        private void pause()
        {
            movieView?.Pause();
            vrMovieView?.Pause();
            context.IsPlaying = false;
        }

        /// <summary>
        /// Stops the movie, releases the player and the proxy, then closes; only the first call
        /// counts.
        /// </summary>
        private async Task finish(MoviePlayerlResult result)
        {
            if (finished) return;
            finished = true;

            // Pauses before anything is released; only movieView is disposed here, and the VR view
            // is only paused.
            pause();
            movieView?.Dispose();
            proxy?.Dispose();
            // Cleared so that nothing later reaches a proxy that has already been disposed.
            proxy = null;
            // Close finds the enclosing modal and pops it with this result.
            await Close(result);
        }

        protected override void onBackNavigated(object sender, EventArgs e)
        {
            // Back goes through finish instead of the base handler, so the player and proxy are
            // released and the result is Closed rather than the cancelled value.
            _ = finish(MoviePlayerlResult.Closed);
        }
    }
}
