/*
 * A plain class with only an empty parameterless constructor.
 */
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
	public class DraggableSlider
	{
		public DraggableSlider()
		{

		}
	}
}
