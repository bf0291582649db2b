// Stands in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: the activity that hosts
// a Forms application. LoadApplication makes the application current; the activity's lifecycle
// starts, sleeps and resumes it; and the page on top of its navigation is sent Appearing and
// Disappearing as it comes and goes, as the Android platform does when it shows pages.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : Activity
	{
		Xamarin.Forms.Application application;
		bool started;
		bool resumed;
		Page shown;
		readonly List<Page> containers = new List<Page> ();

		protected void LoadApplication (Xamarin.Forms.Application application)
		{
			if (application == null)
				throw new ArgumentNullException (nameof (application));
			if (this.application != null)
				this.application.PropertyChanged -= OnApplicationPropertyChanged;
			this.application = application;
			Xamarin.Forms.Application.SetCurrentApplication (application);
			application.PropertyChanged += OnApplicationPropertyChanged;
			application.ModalPushed += OnModalChanged;
			application.ModalPopped += OnModalChanged;
			ShowTop ();
		}

		/// <summary>The first start starts the application; a later one resumes it.</summary>
		protected override void OnStart ()
		{
			base.OnStart ();
			if (!started) {
				started = true;
				application?.SendStart ();
			} else {
				application?.SendResume ();
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			resumed = true;
			ShowTop ();
		}

		protected override void OnPause ()
		{
			resumed = false;
			ShowTop ();
			base.OnPause ();
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			application?.SendSleep ();
		}

		void OnApplicationPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof (Xamarin.Forms.Application.MainPage))
				ShowTop ();
		}

		void OnModalChanged (object sender, ModalEventArgs e) => ShowTop ();

		void OnContainerPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "CurrentPage")
				ShowTop ();
		}

		/// <summary>
		/// Works out the page on top (last modal page, else the main page, followed down through
		/// the current pages of containers) and moves Appearing to it.
		/// </summary>
		void ShowTop ()
		{
			foreach (var container in containers)
				container.PropertyChanged -= OnContainerPropertyChanged;
			containers.Clear ();

			var page = application?.MainPage;
			var modal = page?.Navigation.ModalStack.LastOrDefault ();
			if (modal != null)
				page = modal;
			while (page is IPageContainer<Page> container) {
				containers.Add (page);
				page.PropertyChanged += OnContainerPropertyChanged;
				if (container.CurrentPage == null)
					break;
				page = container.CurrentPage;
			}

			var top = resumed ? page : null;
			if (top == shown)
				return;
			var previous = shown;
			shown = top;
			previous?.SendDisappearing ();
			top?.SendAppearing ();
		}
	}
}
