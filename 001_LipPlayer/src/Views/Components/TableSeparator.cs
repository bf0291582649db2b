/*
 * Draws a full-width horizontal line one unit high, with no margin, styled through the separator
 * style class.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    class TableSeparator : BoxView
    {
        public TableSeparator()
        {
            StyleClass = new List<string>() { "separator" };
            HorizontalOptions = LayoutOptions.Fill;
            Margin = new Thickness(0);
            HeightRequest = 1;
        }
    }
}
