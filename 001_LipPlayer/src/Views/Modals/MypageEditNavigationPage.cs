/*
 * Each instance creates its own MypageEditPage and passes it to the ModalNavigationPage base, with
 * ModalResult as the type argument.
 */
namespace Lip.Player.Views.Modals
{
    public class MypageEditNavigationPage : ModalNavigationPage<ModalResult>
    {
        public MypageEditNavigationPage() : base(new MypageEditPage()) { }
    }
}
