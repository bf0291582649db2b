using System;
using System.Threading.Tasks;
using Lip.Player.Model;
using Lip.Player.Views.Components;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Pages.Root;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace Lip.Player.Util
{
    public static class RootPageUtil
    {
        /// <summary>
        /// A new root page for the tab. Home has no page of its own and opens the events page,
        /// the page the app starts on.
        /// </summary>
        public static Page GeneratePage(TabType tab)
        {
            switch (tab)
            {
                case TabType.Mypage:
                    return new RootMyeventsPage();
                case TabType.Checkin:
                    return new RootCheckinPage();
                case TabType.Feeds:
                    return new RootFeedsPage();
                case TabType.Settings:
                    return new RootSettingsPage();
                case TabType.Events:
                case TabType.Home:
                default:
                    return new RootEventsPage();
            }
        }

        /// <summary>
        /// Offers login to a logged-out user as the check-in popup does: the recommendation
        /// dialog, then login or sign-up.
        /// </summary>
        public static async Task RecommendLogin(INavigation navigation)
        {
            var dialog = new LoginRecommendationDialog();
            await navigation.PushPopupAsync(dialog);
            var result = await dialog.ToTask();
            await Task.Delay(Const.DialogWaitTime);

            if (result == LoginRecommendationResult.Login)
            {
                await Login(navigation);
            }
            else if (result == LoginRecommendationResult.Signup)
            {
                await Signup(navigation);
            }
        }

        public static Task Login(INavigation navigation)
            => showAccountModal(navigation, () => new LoginModalNavigationPage());

        public static Task Signup(INavigation navigation)
            => showAccountModal(navigation, () => new SignupModalNavigationPage());

        /// <summary>
        /// The licence agreement comes first while the agreed version is below 300; cancelling it
        /// ends the flow.
        /// </summary>
        static async Task showAccountModal(INavigation navigation, Func<ModalNavigationPage<ModalResult>> create)
        {
            if (Repositories.Setting.Value.AgreedLicenseVersion < 300L)
            {
                var licensePage = new LicenseAgreementNavigationPage();
                await navigation.PushModalAsync(licensePage, false);
                if (await licensePage == ModalResult.Canceled)
                {
                    return;
                }
                await Task.Delay(Const.DialogWaitTime);
            }

            var modal = create();
            await navigation.PushModalAsync(modal);
            await modal;
        }
    }
}
