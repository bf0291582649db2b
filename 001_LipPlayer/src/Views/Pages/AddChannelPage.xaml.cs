/*
 * Code-behind for a compiled XAML page: it builds the page's XAML content, then calls the base
 * page's initilizeStatusBar.
 */
using Lip.Player.Services;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddChannelPage : BaseContentPage
    {
        public AddChannelPage()
        {
            InitializeComponent();
            initilizeStatusBar();
        }
    }
}
