/*
 * A Grid-based view component whose children come from its compiled XAML markup, loaded by
 * InitializeComponent when constructed.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BottomButton : Grid
    {
        public BottomButton()
        {
            InitializeComponent();
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
        }
    }
}
