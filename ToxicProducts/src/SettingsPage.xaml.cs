/*
 * Settings and about page bound to Config.Current. Its tiles rate the app, buy it, open browser
 * pages, send feedback email or open the poll page. The news pivot item is removed when there is
 * no news message address. Tapping one text block reveals the support code, and tapping the code
 * copies it to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using GalroLin.Lib;
using GalroLin.Shared.Events;
using System.Windows.Navigation;
using GalroLin.Lib.Events;
using Microsoft.Phone.Info;

namespace ToxicProducts
{
    public partial class SettingsPage : PhoneApplicationPage
    {
        public SettingsPage()
        {
            InitializeComponent();

            DataContext = Config.Current;

            if (string.IsNullOrEmpty(Config.Current.NewsMessageUri))
            {
                // The removal runs only in the constructor, so a NewsMessageUri that is set later
                // will not bring the item back while this page exists.
                pivot.Items.Remove( messagePivotItem ); // can only be done when not bound directly to markup.
            }
        }

        private void rateUsTile_Click(object sender, EventArgs e)
        {
            Utils.Rate();
        }

        private void freeAppsTile_Click(object sender, EventArgs e)
        {
            Helpers.OpenBrowser(".to-moreapps");
        }

        private void blogTile_Click(object sender, EventArgs e)
        {
            Helpers.OpenBrowser(".to-blog");
        }

        private void feedbackTile_Click(object sender, EventArgs e)
        {
            // The subject carries the app name, Config.Current.Version and
            // Config.Current.SupportCode.
            Helpers.SendEmail("feedback@apps.example", string.Format("Feedback about {0} (Version: {1}, Support Code:{2})", "'Is it Toxic'", Config.Current.Version, Config.Current.SupportCode));
        }

        private void supportCode_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Clipboard.SetText(Config.Current.SupportCode);
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The support code starts hidden, and once this tap shows it,
            // supportCode_MouseLeftButtonDown can copy it.
            supportCode.Visibility = Visibility.Visible;
        }

        private void skindeepSiteTile_Click(object sender, EventArgs e)
        {
            Helpers.OpenBrowser(".to-skindeep");
        }

        private void buyTile_Click(object sender, EventArgs e)
        {
            // The buy prompt is logged with its source, SettingsPage, before the purchase starts.
            EventManager.Current.AddEvent(EventId.BuyPrompt, (long)SettingsPageBuyPrompt.SettingsPage);
            Utils.Buy();
        }

        private void pollTile_Click(object sender, EventArgs e)
        {
            Helpers.NavigateIfPossible(NavigationService, new Uri("/PollPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Navigation helper that only supplies this page's address.
        /// </summary>
        public class Task : PageNavigationHelper2<SettingsPage.Task>
        {
            public override string PageName
            {
                get { return "/SettingsPage.xaml"; }
            }
        }
    }
}
