/*
 * A Xamarin.Forms view that shows one content item as a cell and re-raises its play, action and
 * details taps as public events with the cell as sender. Whenever the binding context changes on
 * any platform other than iOS, the cell broadcasts the new context through MessagingCenter. The
 * nested Context view model derives every displayed value from three inputs: ContentData,
 * DownloadInfo and IsDownloadCompleted. Each input's setter raises change notifications for the
 * properties computed from it, and the model follows the attached download's PropertyChanged to
 * update Progress and completion state.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Lip.Player.Model;
using Lip.Player.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventDetailContentCell : ContentView
    {
        public event EventHandler PlayClicked;
        public event EventHandler ActionClicked;
        public event EventHandler DetailsClicked;

        public EventDetailContentCell()
        {
            this.InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            // The base call runs first, so BindingContext already holds the new value when it is
            // sent.
            base.OnBindingContextChanged();

            if (Device.RuntimePlatform != "iOS")
            {
                // The message carries the cell as sender and the new context as argument, so a
                // subscriber to this message key can tell which cell changed; on iOS no message is
                // sent.
                MessagingCenter.Send(this, "OnBindingContextChanged", this.BindingContext);
            }
        }

        /// <summary>
        /// Each handler swaps the original sender for this cell; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        private void onPlayClicked(object sender, EventArgs e) => this.PlayClicked?.Invoke(this, e);
        private void onActionClicked(object sender, EventArgs e) => this.ActionClicked?.Invoke(this, e);
        private void onDetailsClicked(object sender, EventArgs e) => this.DetailsClicked?.Invoke(this, e);

        /// <summary>
        /// View model for the cell: its derived properties are recomputed on each read, so
        /// correctness depends on the three input setters raising notifications for every property
        /// that reads them.
        /// </summary>
        public class Context : INotifyPropertyChanged
        {
            private ContentData contentData;
            private Contexts.ContentFilesInfo downloadInfo;
            private double progress;
            private bool isDownloadCompleted;

            public ContentData ContentData {
                get {
                    return contentData;
                }
                set {
                    // Returns early on an equal value, so reassigning the same item raises no
                    // notifications.
                    if (object.Equals(contentData, value))
                        return;

                    contentData = value;
                    
                    // Raises every derived property, because Title, status, playability and icons
                    // all read ContentData; a new property that reads ContentData must be added
                    // here or bound views will show stale values.
                    OnPropertyChanged(nameof(this.Title));
                    OnPropertyChanged(nameof(this.PlaybackOption));
                    OnPropertyChanged(nameof(this.Image));
                    OnPropertyChanged(nameof(this.ImageMask));
                    OnPropertyChanged(nameof(this.Duration));
                    OnPropertyChanged(nameof(this.SubTitle));
                    OnPropertyChanged(nameof(this.IsSingleMovie));
                    OnPropertyChanged(nameof(this.IsMultiMovie));
                    OnPropertyChanged(nameof(this.IsVRMovie));
                    OnPropertyChanged(nameof(this.IsRental));
                    OnPropertyChanged(nameof(this.CanPlayLocal));
                    OnPropertyChanged(nameof(this.CanPlay));
                    OnPropertyChanged(nameof(this.PlayIconOpacity));
                    OnPropertyChanged(nameof(this.CanPlayStreaming));
                    OnPropertyChanged(nameof(this.CanPlayPreview));
                    OnPropertyChanged(nameof(this.IsDownloadPeriod));
                    OnPropertyChanged(nameof(this.CanLowQualitydownload));
                    OnPropertyChanged(nameof(this.CanHighQualitydownload));
                    OnPropertyChanged(nameof(this.ContentStatus));
                    OnPropertyChanged(nameof(this.ActionImage));
                    OnPropertyChanged(nameof(this.ActionIconOpacity));
                    OnPropertyChanged(nameof(this.DownloadingCircleOpacity));
                    OnPropertyChanged(nameof(this.DownloadingTextOpacity));
                    OnPropertyChanged(nameof(this.IsNone));
                    OnPropertyChanged(nameof(this.IsDownloaded));
                    OnPropertyChanged(nameof(this.IsDownloading));
                    OnPropertyChanged(nameof(this.IsCanDownload));
                    OnPropertyChanged(nameof(this.IsPresent));
                    OnPropertyChanged(nameof(this.IsCanPurchase));
                    OnPropertyChanged(nameof(this.IsCanRegisterQR));
                    OnPropertyChanged(nameof(this.IsCanRegisterAR));
                    OnPropertyChanged(nameof(this.IsShouldCheckIn));
                    OnPropertyChanged(nameof(this.ContentData));
                }
            }

            public Contexts.ContentFilesInfo DownloadInfo {
                get {
                    return downloadInfo;
                }
                set {
                    // The early return keeps the existing subscription; passing the same object
                    // twice does not subscribe it twice.
                    if (object.Equals(downloadInfo, value))
                        return;

                    // The old object is unsubscribed before it is replaced, so its later changes
                    // no longer reach this context.
                    if (downloadInfo != null)
                        downloadInfo.PropertyChanged -= DownloadInfo_PropertyChanged;

                    downloadInfo = value;

                    OnPropertyChanged(nameof(this.ContentStatus));
                    OnPropertyChanged(nameof(this.ActionImage));
                    OnPropertyChanged(nameof(this.ActionIconOpacity));
                    OnPropertyChanged(nameof(this.DownloadingCircleOpacity));
                    OnPropertyChanged(nameof(this.DownloadingTextOpacity));
                    OnPropertyChanged(nameof(this.IsNone));
                    OnPropertyChanged(nameof(this.IsDownloaded));
                    OnPropertyChanged(nameof(this.IsDownloading));
                    OnPropertyChanged(nameof(this.IsCanDownload));
                    OnPropertyChanged(nameof(this.IsPresent));
                    OnPropertyChanged(nameof(this.IsCanPurchase));
                    OnPropertyChanged(nameof(this.IsCanRegisterQR));
                    OnPropertyChanged(nameof(this.IsCanRegisterAR));
                    OnPropertyChanged(nameof(this.IsShouldCheckIn));
                    OnPropertyChanged(nameof(this.DownloadInfo));

                    // Completion is recomputed from the new object's status; setting null makes it
                    // false, and that setter raises its own notifications for the properties that
                    // read it.
                    this.IsDownloadCompleted = downloadInfo?.Status == Contexts.DownloadStatus.Validated;

                    // Subscribing last means no handler runs while the notifications above are
                    // still being raised.
                    if (downloadInfo != null)
                        downloadInfo.PropertyChanged += DownloadInfo_PropertyChanged;
                }
            }

            /// <summary>
            /// Tracks the attached download: an Error status detaches it through the setter, a
            /// Validated status marks it complete, and Progress is then copied from the download on
            /// every change.
            /// </summary>
            void DownloadInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (this.DownloadInfo?.Status == Contexts.DownloadStatus.Error)
                {
                    // Going through the setter unsubscribes the handler, raises the status
                    // notifications and sets IsDownloadCompleted to false.
                    this.DownloadInfo = null;
                    this.Progress = 0;
                }

                if (downloadInfo?.Status == Contexts.DownloadStatus.Validated) {
                    var info = downloadInfo;

                    // These direct field writes skip the setter, so they neither resubscribe nor
                    // raise notifications; the visible refresh comes from the IsDownloadCompleted
                    // setter below.
                    this.downloadInfo = null;
                    this.downloadInfo = info;
                    this.Progress = 1;
                    this.IsDownloadCompleted = true;
                }

                // This line runs after either branch and sets the final Progress; after an error
                // downloadInfo is null, so Progress ends at 0.
                this.Progress = downloadInfo?.Progress ?? 0;
            }

            public double Progress {
                get {
                    return progress;
                }
                set {
                    // Compared exactly, so only a real change in the value raises PropertyChanged.
                    if (progress == value)
                        return;

                    progress = value;

                    OnPropertyChanged(nameof(this.Progress));
                }
            }

            public bool IsDownloadCompleted {
                get {
                    return isDownloadCompleted;
                }
                set {
                    if (isDownloadCompleted == value)
                        return;

                    isDownloadCompleted = value;

                    // Completion affects the subtitle, local playability and the download status,
                    // so all of their dependents are notified here.
                    OnPropertyChanged(nameof(this.SubTitle));
                    OnPropertyChanged(nameof(this.CanPlayLocal));
                    OnPropertyChanged(nameof(this.CanPlay));
                    OnPropertyChanged(nameof(this.PlayIconOpacity));
                    OnPropertyChanged(nameof(this.ContentStatus));
                    OnPropertyChanged(nameof(this.ActionImage));
                    OnPropertyChanged(nameof(this.ActionIconOpacity));
                    OnPropertyChanged(nameof(this.DownloadingCircleOpacity));
                    OnPropertyChanged(nameof(this.DownloadingTextOpacity));
                    OnPropertyChanged(nameof(this.IsNone));
                    OnPropertyChanged(nameof(this.IsDownloaded));
                    OnPropertyChanged(nameof(this.IsDownloading));
                    OnPropertyChanged(nameof(this.IsCanDownload));
                    OnPropertyChanged(nameof(this.IsPresent));
                    OnPropertyChanged(nameof(this.IsCanPurchase));
                    OnPropertyChanged(nameof(this.IsCanRegisterQR));
                    OnPropertyChanged(nameof(this.IsCanRegisterAR));
                    OnPropertyChanged(nameof(this.IsShouldCheckIn));
                    OnPropertyChanged(nameof(this.IsDownloadCompleted));
                }
            }

            /// <summary>
            /// Removes every match of the playback-option pattern from the title; a null title is
            /// treated as empty.
            /// </summary>
            public string Title { get => Const.PlaybackOptionRegex.Replace(this.ContentData?.Title ?? "",""); }
            public string PlaybackOption {
                get {
                    var matches = Const.PlaybackOptionRegex.Match(this.ContentData?.Title ?? "");
                    // Uses group 1 of the first match only; when nothing matches, the group value
                    // is an empty string.
                    return matches.Groups[1].Value;
                }
            }
            public string Image { get => this.ContentData?.Image; }
            public string ImageMask {
                get {
                    // NORMAL, MULTIANGLE and VR each map to a cover mask image; a null or any
                    // other player type gets an empty name.
                    var playType = ContentData?.PlayerType;
                    if (playType != null)
                    {
                        switch (playType)
                        {
                            case "NORMAL": return "cov_normal";
                            case "MULTIANGLE": return "cov_multi";
                            case "VR": return "cov_vr";
                            default: break;
                        }
                    }
                    return "";
                }
            }
            /// <summary>
            /// Time is split into minutes and zero-padded seconds, so 125 gives "2:05"; with no
            /// content it shows "0:00".
            /// </summary>
            public string Duration { get => $"{(ContentData?.Time ?? 0) / 60}:{(ContentData?.Time ?? 0) % 60:D2}"; }

            /// <summary>
            /// Read once when the context is created and never notified again, so a change in
            /// DeviceInfoService afterwards is not reflected.
            /// </summary>
            public bool IsSkiaAvailable { get; } = DeviceInfoService.IsSkiaAvailable;

            public string SubTitle {
                get {
                    // A quality label is shown only after a completed download of content that
                    // offers low or high quality downloads; every other case falls back to the
                    // performers joined by spaces.
                    if (IsDownloadCompleted)
                    {
                        if (this.CanLowQualitydownload || this.CanHighQualitydownload)
                        {
                            var quality = ContentData?.SelectedDownloadQuality ?? DownloadQuality.None;
                            switch (quality)
                            {
                                case DownloadQuality.Low:     return "低画質";
                                case DownloadQuality.Medium:  return "通常画質";
                                case DownloadQuality.High:    return "高画質";
                                // A quality other than Low, Medium or High, including None, falls
                                // back to the performers list.
                                default:                      return string.Join(" ", ContentData.Performers.ToArray());
                            }
                        }
                    }
                    return ContentData == null ? "" : string.Join(" ", ContentData.Performers.ToArray());
                }
            }

            public bool IsSingleMovie { get => ContentData?.PlayerType == "NORMAL"; }
            public bool IsMultiMovie { get => ContentData?.PlayerType == "MULTIANGLE"; }
            public bool IsVRMovie { get => ContentData?.PlayerType == "VR"; }
            public bool IsRental { get => ContentData?.PurchaseType == "RENTAL"; }

            /// <summary>
            /// Local playback needs both playback rights and a completed download.
            /// </summary>
            public bool CanPlayLocal { get => this.ContentData?.CanPlay == true && this.IsDownloadCompleted; }
            public bool CanPlayStreaming { get => this.ContentData?.CanPlay == true && this.ContentData.CanStreaming; }
            /// <summary>
            /// The comparison with false makes null content give false, because null is not equal
            /// to false; only then is CMPlaying read.
            /// </summary>
            public bool CanPlayPreview { get => this.ContentData?.CanPlay == false && this.ContentData.CMPlaying; }
            /// <summary>
            /// The period is checked against the current UTC time at each read, so it is only
            /// refreshed when a notification is raised for it.
            /// </summary>
            public bool IsDownloadPeriod { get => this.ContentData?.CheckDownloadPeriod(DateTime.UtcNow) == true; }

            public bool CanPlay { get => this.CanPlayLocal || this.CanPlayStreaming || this.CanPlayPreview; }
            public bool CanLowQualitydownload { get => this.ContentData?.CanLowQualitydownload ?? false; }
            public bool CanHighQualitydownload { get => this.ContentData?.CanHighQualitydownload ?? false; }

            // Action
            public ContentStatus ContentStatus {
                // Order decides precedence: with no content the status is None; an attached
                // download is Downloaded once complete and Downloading until then; only with no
                // attached download does the item's own status apply. For example, a CanPurchase
                // item with an unfinished download reads as Downloading.
                get {
                    if (this.ContentData == null)                                       return ContentStatus.None;
                    if (this.DownloadInfo != null && this.IsDownloadCompleted == true)  return ContentStatus.Downloaded;
                    if (this.DownloadInfo != null && this.IsDownloadCompleted != true)  return ContentStatus.Downloading;
                    return ContentData.ContentStatus;
                }
            }
            public string ActionImage {
                get {
                    // 通常のアイコン画像
                    switch (this.ContentStatus)
                    {
                        case ContentStatus.Downloaded:              return "ic_checked";
                        case ContentStatus.IsNotDownloadPeriod:     return "ic_content_download";
                        case ContentStatus.Downloading:             return "";
                        case ContentStatus.CanDownload:             return "ic_content_download";
                        case ContentStatus.Present:                 return "ic_content_present";
                        // The purchase action uses a different icon on iOS than on other
                        // platforms.
                        case ContentStatus.CanPurchase:             return Device.RuntimePlatform == "iOS" ? "ic_content_register" : "ic_content_cart";
                        case ContentStatus.CanRegisterQR:           return "ic_content_qr";
                        case ContentStatus.CanRegisterAR:           return "";
                        case ContentStatus.ShouldCheckIn:           return "ic_content_notcheckin";
                        default:                                    return "";
                    }

                }
            }

            public double PlayIconOpacity { get => this.CanPlay ? 1 : 0; }
            /// <summary>
            /// While downloading, the action icon is hidden and one of the two progress indicators
            /// below is shown in its place.
            /// </summary>
            public double ActionIconOpacity { get => this.ContentStatus == ContentStatus.Downloading ? 0 : 1; }
            /// <summary>
            /// The circle is shown only when Skia is available and the item is downloading; the
            /// text indicator is shown only when it is not available, so at most one of them is
            /// visible.
            /// </summary>
            public double DownloadingCircleOpacity { get => this.IsSkiaAvailable ? (this.ContentStatus == ContentStatus.Downloading ? 1 : 0) : 0; }
            public double DownloadingTextOpacity { get => this.IsSkiaAvailable ? 0 : (this.ContentStatus == ContentStatus.Downloading ? 1 : 0); }

            /// <summary>
            /// Each flag compares against ContentStatus, so it changes whenever any of the three
            /// inputs changes; the input setters raise notifications for all of them.
            /// </summary>
            public bool IsNone { get => this.ContentStatus == ContentStatus.None; }
            public bool IsDownloaded { get => this.ContentStatus == ContentStatus.Downloaded; }
            public bool IsDownloading { get => this.ContentStatus == ContentStatus.Downloading; }
            public bool IsCanDownload { get => this.ContentStatus == ContentStatus.CanDownload; }
            public bool IsPresent { get => this.ContentStatus == ContentStatus.Present; }
            public bool IsCanPurchase { get => this.ContentStatus == ContentStatus.CanPurchase; }
            public bool IsCanRegisterQR { get => this.ContentStatus == ContentStatus.CanRegisterQR; }
            public bool IsCanRegisterAR { get => this.ContentStatus == ContentStatus.CanRegisterAR; }
            public bool IsShouldCheckIn { get => this.ContentStatus == ContentStatus.ShouldCheckIn; }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// The property name is passed as given; the callers use nameof so the names follow
            /// renames.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
