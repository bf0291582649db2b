/*
 * Shows the images of one feed in a modal page. The constructor stores the feed ID and a close
 * command in the binding context. When the base page calls onInitilize, the feed is loaded from
 * the repository and each entry of its Visual list becomes an ImageContext that the view binds by
 * URI.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Windows.Input;
using System.Linq;
using Lip.Player.Model;
using Lip.Player.Views.Pages;

namespace Lip.Player.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedImagePage : BaseModalPage<ModalResult>
    {
        public class Context : BaseBindingContext
        {
            ICommand closeCommand;
            public ICommand CloseCommand { get { return closeCommand; } set { if (object.Equals(closeCommand, value)) return; closeCommand = value; OnPropertyChanged(); } }

            long feedID;
            public long FeedID { get { return feedID; } set { if (feedID == value) return; feedID = value; OnPropertyChanged(); } }

            List<ImageContext> images;
            public List<ImageContext> Images { get { return images; } set { if (object.Equals(images, value)) return; images = value; OnPropertyChanged(); } }
        }

        public class ImageContext : BaseBindingContext
        {
            string uri;
            public string Uri { get { return uri; } set { if (string.Equals(uri, value, StringComparison.Ordinal)) return; uri = value; OnPropertyChanged(); } }

            /// <summary>
            /// -1 matches the Xamarin.Forms default for an unset size request; nothing in this file
            /// sets another value.
            /// </summary>
            double heightRequest = -1;
            public double HeightRequest { get { return heightRequest; } set { if (heightRequest == value) return; heightRequest = value; OnPropertyChanged(); } }

            double widthRequest = -1;
            public double WidthRequest { get { return widthRequest; } set { if (widthRequest == value) return; widthRequest = value; OnPropertyChanged(); } }
        }

        readonly Context context = new Context();

        protected override BaseBindingContext BaseContext => context;

        public FeedImagePage(long feedID = 0)
        {
            context.CloseCommand = navExec.Create(() => Close(ModalResult.Closed), false);
            // The feed ID is stored before InitializeComponent, and onInitilize reads it later to
            // load the feed.
            context.FeedID = feedID;

            InitializeComponent();

            initilizeStatusBar();
        }

        protected override async void onInitilize()
        {
            base.onInitilize();

            // The numeric ID is passed to the repository as a string. If the feed is missing or
            // has no Visual list, Images stays null.
            var feed = await Repositories.Feeds.GetAsync(context.FeedID.ToString());
            if (feed != null && feed.Visual != null)
            {
                // Each Visual entry is used as an image URI, and both sizes keep their -1
                // defaults. Assigning a new list raises PropertyChanged for Images.
                context.Images = feed.Visual.Select(v => new ImageContext { Uri = v }).ToList();
            }           
        }       

        void onImageTapped(object sender, EventArgs e)
        {            
        }

        void onPositionSelected(object sender, CarouselView.FormsPlugin.Abstractions.PositionSelectedEventArgs e)
        {            
            var list = context.Images;
        }
    }
}
