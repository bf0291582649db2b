using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Xamarin.Forms;

namespace Lip.Player.Views.Pages
{
	public class EventDetailPage : BaseContentPage
	{
		public EventDetailPage(EventData eventData)
		{
		}
	}
}
