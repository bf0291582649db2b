/*
 * Sets up the app before any page is shown. The one-time storage setup comes first: the cache
 * name, the local time kind for cached dates, and the MessagePack default resolver. Then it adds
 * styles that remove frame shadows and grid spacing, starts the synchronization, loading and
 * download schedulers, and opens the splash page inside a navigation page. Periodic
 * synchronization stops when the app sleeps and starts again when it resumes.
 */
using System;
using System.Reactive.Linq;
using Akavache;
using FFImageLoading;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lip.Player.Util;
using static Lip.Player.Util.SkinUtil;
using Lip.Player.Contexts;
using Lip.Player.Synchronization;
using Lip.Player.Services;
using Lip.Player.Views.Pages;
using Lip.Player.Views.PopupNotifications;
using MessagePack.Resolvers;

namespace Lip.Player
{
	public partial class App : Application
	{
		/// <summary>
		/// Init is public and is also called from the constructor, so this flag turns every call
		/// after the first into a no-op.
		/// </summary>
		static bool isInit = false;
		public static void Init()
		{
			if (!isInit)
			{
				BlobCache.ApplicationName = "CyreVik";
				// Akavache hands back dates read from the cache with Local kind, whatever kind
				// they were stored with.
				BlobCache.ForcedDateTimeKind = DateTimeKind.Local;
				// The repositories serialize through CompositeResolver.Instance, which knows no
				// type until resolvers are registered; this is done once, before any storage use.
				CompositeResolver.RegisterAndSetAsDefault(StandardResolver.Instance);

				isInit = true;
			}
		}

		public App()
		{
			InitializeComponent();
			// These styles have no key, so they are implicit and apply to every Frame and Grid
			// that does not set these properties itself.
			Current.Resources.MergedDictionaries.Add(new ResourceDictionary
			{
				new Style(typeof(Frame)) { Setters = { new Setter() { Property = Frame.HasShadowProperty, Value = false } } },
				new Style(typeof(Grid))
				{
					Setters =
					{
						new Setter() { Property = View.MarginProperty, Value = new Thickness(0) },
						new Setter() { Property = Layout.PaddingProperty, Value = new Thickness(0) },
						new Setter() { Property = Grid.RowSpacingProperty, Value = 0 },
						new Setter() { Property = Grid.ColumnSpacingProperty, Value = 0 }
					}
				}
			});

			// Init runs before the schedulers start, so the cache settings are in place when they
			// begin.
			Init();

			SynchronizationScheduler.Instance.Start();
			LoadingScheduler.Instance.Start();
			DownloadScheduler.Instance.Start();


			MainPage = new NavigationPage(new SplashPage());
		}

		protected override void OnStart()
		{
		}

		protected override void OnSleep()
		{
			InitializationContext.StopPeriodicSynchronization();
		}

		protected override void OnResume()
		{
			InitializationContext.StartPeriodicSynchronization();
		}
	}
}
