/*
 * Asks the user to rate the app. On arrival it logs an ask event, unless this page's State already
 * says Rated, in which case it shows the thank-you text and hides the buttons. Yes records the
 * rating in both page State and Config, logs it and opens rating. Later and don't-ask each log an
 * event and go back, and don't-ask also sets Config.Current.Rated.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using GalroLin.Lib;
using GalroLin.Shared.Events;

namespace ToxicProducts
{
	public partial class AskAboutRatePage : PhoneApplicationPage
	{
		public AskAboutRatePage()
		{
			InitializeComponent();
		}

		protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

			// A missing Rated key reads as false, so a first visit always logs the ask event.
			if ((State.GetValueOrDefaultTyped("Rated", false)) == false )
			{
				GalroLin.Lib.Events.EventManager.Current.AddEvent( EventId.AskAboutRate );
			} 
			else 
			{
				thankYouText.Visibility = Visibility.Visible;
				buttons.Visibility = Visibility.Collapsed;
			}
		}

		private void yesButton_Click(object sender, RoutedEventArgs e)
		{
			// This is set before rating opens, so when the page is shown again OnNavigatedTo takes
			// the thank-you branch instead of asking.
			State["Rated"] = true;
			GalroLin.Lib.Events.EventManager.Current.AddEvent( EventId.Rate );
			
			Config.Current.Rated = true;
			Helpers.RateApp();
		}

		private void laterButton_Click(object sender, RoutedEventArgs e)
		{
			GalroLin.Lib.Events.EventManager.Current.AddEvent(EventId.MaybeLater);
			NavigationService.GoBack();
		}

		private void dontAskButton_Click(object sender, RoutedEventArgs e)
		{
			Config.Current.Rated = true;
			GalroLin.Lib.Events.EventManager.Current.AddEvent(EventId.NeverRate);
			NavigationService.GoBack();
		}
	}
}
