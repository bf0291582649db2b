/*
 * Passes a new LicenseUpdateAgreementPage to its ModalNavigationPage base, typed on ModalResult.
 */
namespace Lip.Player.Views.Modals {
    public class LicenseUpdateAgreementNavigationPage :
        ModalNavigationPage<ModalResult> {

        public LicenseUpdateAgreementNavigationPage() : base(new LicenseUpdateAgreementPage()) { }
    }
}
