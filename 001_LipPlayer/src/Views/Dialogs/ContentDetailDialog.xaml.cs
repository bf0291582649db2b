/*
 * Shows a popup with the details of one content item: title, duration, size for each quality,
 * rental period and remaining rental time. It also lets the user delete the downloaded file. The
 * constructor builds a Context from the content and the download record that DownloadContext
 * returns for it, then binds that Context. The nested Context turns the raw data into display
 * strings and raises change notifications for every dependent property whenever Data or File is
 * replaced. Deleting asks for confirmation, removes the file on a background task, clears File and
 * then reinitializes the shared download context.
 */
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lip.Player.Model;
using System.Threading.Tasks;
using Lip.Player.Util;
using Lip.Player.Views.Pages;

namespace Lip.Player.Views.Dialogs
{
    /// <summary>
    /// コンテンツ詳細ダイアログ
    /// </summary>
    /// <seealso cref="BaseModalDialog{ModalDialogResult}" />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentDetailDialog : BaseModalDialog<ModalDialogResult>
    {
        /// <summary>
        /// The one Context instance. The constructor creates it, and the delete handler later
        /// changes its File.
        /// </summary>
        private Context context;
        /// <summary>
        /// Gets a value indicating whether [apply skin].
        /// </summary>
        /// <value>
        /// <c>true</c> if [apply skin]; otherwise, <c>false</c>.
        /// </value>
        protected override bool ApplySkin => true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentDetailDialog" /> class.
        /// </summary>
        /// <param name="content">The content.</param>
        public ContentDetailDialog(ContentData content = null)
        {
            // File holds whatever DownloadContext returns for this content. Size and CanDelete
            // treat a null File as not downloaded.
            context = new Context
            {
                Data = content,
                File = Contexts.DownloadContext.Instance.Fetch(content),
            };
            BindingContext = context;
            InitializeComponent();
            // Assigned again after InitializeComponent so the context is in place once the XAML
            // has loaded, whatever the markup set.
            BindingContext = context;
        }
        /// <summary>
        /// Called when [background clicked].
        /// 
        /// ポップアップ外部クリック検知
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackgroundClicked()
        {
            Close(ModalDialogResult.Closed);
            // Returning true marks the background tap as handled, so tapping outside closes the
            // dialog with the same Closed result as the close button.
            return true;
        }

        /// <summary>
        /// ダイアログClose
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private async void onCloseClicked(object sender, EventArgs e)
        {
            await Close(ModalDialogResult.Closed);
        }

        /// <summary>
        /// ダウンロード済動画ファイル削除処理
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private async void onDeleteClicked(object sender, EventArgs e)
        {
            // Asks for confirmation using message key "E001". Nothing is deleted unless the user
            // agrees.
            bool result = await DialogMessage.ShowSelection(this, "E001");
            if (result)
            {
                await Task.Run(() =>
                {
                    context.File.Delete();
                    // Clearing File raises change notifications for Size, CanDelete and File, so
                    // the delete option hides and Size switches back to listing every available
                    // quality.
                    context.File = null;
                });
                // Reinitializes the shared download context after the file is removed.
                await Contexts.DownloadContext.Instance.Initilize();
            }
        }

        /// <summary>
        /// コンテンツ情報を保持する
        /// </summary>
        public class Context : BaseBindingContext
        {
            private ContentData csd;
            private Contexts.ContentFilesInfo cse;
            public ContentData Data
            {
                get => csd;
                set
                {
                    // An equal value raises no notifications.
                    if (Equals(csd, value)) return;
                    csd = value;
                    // Every display property reads from Data, so each one is notified when Data
                    // changes.
                    OnPropertyChanged(nameof(Image));
                    OnPropertyChanged(nameof(Title));
                    OnPropertyChanged(nameof(PlaybackOption));
                    OnPropertyChanged(nameof(Time));
                    OnPropertyChanged(nameof(DurationString));
                    OnPropertyChanged(nameof(FileSize));
                    OnPropertyChanged(nameof(FileSizeMB));
                    OnPropertyChanged(nameof(CommonSize));
                    OnPropertyChanged(nameof(Size));
                    OnPropertyChanged(nameof(HighQualityFileSize));
                    OnPropertyChanged(nameof(HighQualityFileSizeMB));
                    OnPropertyChanged(nameof(HighQualitySize));
                    OnPropertyChanged(nameof(LowQualityFileSize));
                    OnPropertyChanged(nameof(LowQualityFileSizeMB));
                    OnPropertyChanged(nameof(LowQualitySize));
                    OnPropertyChanged(nameof(SelectedDownloadQuality));
                    OnPropertyChanged(nameof(RentalStartDate));
                    OnPropertyChanged(nameof(RentalPeriod));
                    OnPropertyChanged(nameof(RentalEndDate));
                    OnPropertyChanged(nameof(IsRental));
                    OnPropertyChanged(nameof(RentalState));
                    OnPropertyChanged(nameof(Artist));
                    OnPropertyChanged(nameof(ContentType));
                    OnPropertyChanged(nameof(Data));
                }
            }

            public Contexts.ContentFilesInfo File
            {
                get => cse;
                set
                {
                    if (Equals(cse, value)) return;
                    cse = value;
                    // Size and CanDelete are the only derived properties that depend on File.
                    OnPropertyChanged(nameof(Size));
                    OnPropertyChanged(nameof(CanDelete));
                    OnPropertyChanged(nameof(File));
                }
            }

            public string Image => Data?.Image;
            /// <summary>
            /// Removes the text matched by the playback option pattern from the title. A null title
            /// becomes an empty string.
            /// </summary>
            public string Title => Const.PlaybackOptionRegex.Replace(Data?.Title ?? "", "");
            /// <summary>
            /// Takes the first capture group of the pattern match. A title with no match gives an
            /// empty string.
            /// </summary>
            public string PlaybackOption => Const.PlaybackOptionRegex.Match(Data?.Title ?? "").Groups[1].Value;
            public long Time => Data?.Time ?? 0;
            public long FileSize => Data?.FileSize ?? 0;
            /// <summary>
            /// Converts bytes to megabytes, for example 5242880 gives 5.0.
            /// </summary>
            public double FileSizeMB => FileSize / (1024.0 * 1024.0);
            public long HighQualityFileSize => Data?.HighQualityFileSize ?? 0;
            public double HighQualityFileSizeMB => HighQualityFileSize / (1024.0 * 1024.0);
            public long LowQualityFileSize => Data?.LowQualityFileSize ?? 0;
            public double LowQualityFileSizeMB => LowQualityFileSize / (1024.0 * 1024.0);
            /// <summary>
            /// Splits Time into Time / 60 and Time % 60, so 125 becomes "2:05".
            /// </summary>
            public string DurationString => string.Format("{0:D}:{1:D2}", Time / 60, Time % 60);
            /// <summary>
            /// Uses one decimal place and group separators, so 1536.0 shows as "1,536.0 MB".
            /// </summary>
            public string HighQualitySize => string.Format("高画質　：{0:#,##0.0} MB", HighQualityFileSizeMB);
            public string CommonSize => string.Format("通常画質：{0:#,##0.0} MB", FileSizeMB);
            public string LowQualitySize => string.Format("低画質　：{0:#,##0.0} MB", LowQualityFileSizeMB);

            public string Size
            {
                get
                {
                    // With no content, nothing is shown.
                    if (Data == null)
                    {
                        return "";
                    }
                    if (File == null)
                    {
                        // With no download record, lists every size that can be downloaded, one
                        // per line. High quality comes first if allowed, the normal size is always
                        // listed, and low quality comes last if allowed.
                        string size = "";
                        if (Data.CanHighQualitydownload) { size += HighQualitySize + Environment.NewLine; }
                        size += CommonSize;
                        if (Data.CanLowQualitydownload) { size += Environment.NewLine + LowQualitySize; }
                        return size;
                    }

                    // With a download record, shows only the selected quality. None and any other
                    // value fall back to the normal size.
                    switch (SelectedDownloadQuality)
                    {
                        case DownloadQuality.High:
                            return HighQualitySize;
                        case DownloadQuality.Medium:
                            return CommonSize;
                        case DownloadQuality.Low:
                            return LowQualitySize;
                        default:
                            return CommonSize;
                    }
                }
            }

            public DownloadQuality SelectedDownloadQuality => Data?.SelectedDownloadQuality ?? DownloadQuality.None;
            public string RentalStartDate => Data?.RentalStart.FormatYmd();
            public string RentalEndDate => Data?.RentalEnd.FormatYmd();
            /// <summary>
            /// True only when PurchaseType is exactly "RENTAL".
            /// </summary>
            public bool IsRental => Data?.PurchaseType == "RENTAL";
            /// <summary>
            /// Deletion is offered only when a download record exists and its status is Downloaded
            /// or Validated.
            /// </summary>
            public bool CanDelete => (File != null) && ((File.Status == Contexts.DownloadStatus.Downloaded)
                || (File.Status == Contexts.DownloadStatus.Validated));
            /// <summary>
            /// Joins the performers with spaces. Performers is expected to be non-null whenever
            /// Data is set.
            /// </summary>
            public string Artist => (Data == null) ? "" : string.Join(" ", Data.Performers.ToArray());
            /// <summary>
            /// NORMAL, any unknown player type and null all give an empty label.
            /// </summary>
            public string ContentType => Data?.PlayerType switch
            {
                "NORMAL" => "",
                "MULTIANGLE" => "マルチカメラコンテンツ",
                "VR" => "VRコンテンツ",
                _ => "",
            };
            /// <summary>
            /// Shown only when the rental has an end date.
            /// </summary>
            public string RentalPeriod => (Data?.RentalEnd != null) ? "視聴期間：" + RentalStartDate + "～" + RentalEndDate : "";
            // 視聴許諾期限
            public string RentalState
            {
                get
                {
                    // Purchased content shows no rental state.
                    if (!IsRental)
                    {
                        return ("");
                    }
                    if (Data?.RentalEnd == null)
                    {
                        // With no end date yet, shows the viewing window in days counted from the
                        // first viewing, taken from RentalDate.
                        return (string.Format("初回視聴から{0}日間", Data?.RentalDate));
                    }
                    // Whole hours left until the end in UTC, rounded down. For example, 50.5 hours
                    // gives 50.
                    int hour = (int)Math.Floor((Data.RentalEnd.Value - DateTime.UtcNow).TotalHours);
                    if (hour >= 24)
                    {
                        // 50 hours becomes 2 days and 2 hours.
                        return (string.Format("残り{0}日{1}時間", hour / 24, hour % 24));
                    }
                    // When fewer than 24 hours remain, hour % 24 equals hour, so 5 gives "残り5時間".
                    // Zero hours or a passed end date shows the under-one-hour message.
                    return (hour > 0) ? string.Format("残り{0}時間", hour % 24) : "残り１時間未満";
                }
            }
        }
    }
}
