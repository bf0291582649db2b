/*
 * Wraps a new license agreement page in a modal navigation page that returns a ModalResult.
 */
using Xamarin.Forms;

namespace Lip.Player.Views.Modals
{
    public class LicenseAgreementNavigationPage : ModalNavigationPage<ModalResult>
    {
        public LicenseAgreementNavigationPage() : base(new LicenseAgreementPage())
        {
        }
    }
}
