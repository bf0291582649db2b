/*
 * Runs the app's startup sequence and then swaps itself for the root events page. Each step is
 * awaited in turn: state reset, version check, log cleanup, initial sync, automatic login with a
 * license prompt, event data loading, location permission and area update. The root page therefore
 * appears only after all of them finish.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using Xamarin.Forms;
using Lip.Player.Util;
using Lip.Player.Services;
using Lip.Player.Contexts;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Views.Pages.Root;
using Lip.Player.Views.Modals;
using Lip.Player.api;
using static Lip.Player.Model.Repositories;

namespace Lip.Player.Views.Pages
{
    public partial class SplashPage : BaseContentPage
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SplashPage()
        {
            InitializeComponent();
            initilizeStatusBar();
        }

        /// <summary>
        /// アプリバージョンのチェック
        /// </summary>
        /// <returns></returns>
        private async Task checkVersion()
        {
            // A non-blank Url in the response means the installed version must be updated; any
            // other response lets startup go on.
            var result = await CheckVersion.RequestAsync(new CheckVersion.Request { Version = Const.InternalVersion});
            if (!string.IsNullOrWhiteSpace(result?.Content?.Url))
            {
                await DialogMessage.ShowAlert(this, "A001");
                Device.OpenUri(new Uri(result.Content.Url));
                // Runs after the awaited alert is closed and the update URL has been opened.
                PlatformService.ShutdownApp();
            }
        }


        protected override async void onInitilize()
        {
            VolatileStateContext.Instance.Reset();

            // アプリバージョンチェック
            try
            {
                // Any exception from the check, such as a failed request, is swallowed so startup
                // still continues.
                await this.checkVersion();
            }
            catch (Exception)
            {}

            // 30日前のログファイルを削除
            await Task.Run(() => UploadLogsTask.DeleteOldLogFiles(30));

            // イベント、List などの 初期同期処理
            await InitializationContext.Initilize();

            // 前回ログイン時のデータが残存していれば再同期
            if (await InitializationContext.AutoLogin())
            {
                // Shown only when automatic login succeeded and the stored agreed license version
                // is below 300; the modal's result is ignored.
                if (Setting.Value.AgreedLicenseVersion < 300L)
                {
                    await this.navExec.ExecuteModal<ModalResult>(
                        () => new LicenseUpdateAgreementNavigationPage(), _ => { });
                }
            }

            // イベントのデータがない場合は事前にデータを取得する
            if (!(await Events.GetKeysAsync()).Any())
            {

                // アカウントに紐づかない情報であればダウンロードを済ませたい
                await EventsSyncTask.Create().ExecuteAsync();

                // ログイン中に限り、チャンネル、参加イベント、チェックイン履歴を取得
                if (IsLoggedIn)
                {
                    // These three sync tasks run one after another, and only on a first load when
                    // no event keys are stored.
                    await MyChannelsSyncTask.Create().ExecuteAsync();
                    await MyEventsSyncTask.Create().ExecuteAsync();
                    await CheckinHistoriesSyncTask.Create().ExecuteAsync();
                }
            }
            else
            {
                // With events already stored, the sync is queued at medium priority instead of
                // awaited, so startup does not wait for it.
                SynchronizationTaskUtil.Enqueue(EventsSyncTask.Create(), QueuePriority.Medium);
            }

            // 位置情報と、地域データの取得
            await InitializationContext.RequestGeoLocationPermission();
            await PopupContext.Instance.UpdateAreas(false);

            await this.Navigation.Replace(new RootEventsPage(), false);
        }
    }
}
