/*
 * Search screen that binds its view to a SearchController held in DataContext. On each arrival it
 * restores or creates the controller, starts a search from a scan result (on back navigation) or
 * from a ProductName query parameter (on new navigation), runs the rating nag and trims the app
 * bar. On leaving, it saves the current SearchResult into page State so a recreated page resumes
 * it. Each logged search event carries its source: 0 for the search button, 1 for a query
 * parameter, 2 for a scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using GalroLin.Lib;
using GalroLin.Lib.Behaviors;
using System.ComponentModel;
using GalroLin.Lib.Events;
using GalroLin.Shared.Events;

namespace ToxicProducts
{
    public partial class SearchPage : PhoneApplicationPage
    {
        /// <summary>
        /// Belongs to the page instance, so the scan animation is scheduled only on the first
        /// arrival at that instance and not on later returns.
        /// </summary>
        bool m_showedScanOnLoad;
        public SearchPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a cast of DataContext, which is null until OnNavigatedTo assigns it.
        /// </summary>
        public SearchController SearchController
        {
            get
            {
                return (SearchController)DataContext;
            }
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Only a new page instance lacks a DataContext; returning to a live instance keeps its
            // controller and skips the restore from State.
            if (DataContext == null)
            {
                if (BackedUpSearchResult != null)
                {
                    DataContext = new SearchController(BackedUpSearchResult);
                }
                else
                {
                    DataContext = new SearchController(new ViewModel.SearchResult());
                }
            }

            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Back)
            {
                // Every back navigation reaches here; a null result, as after coming back from a
                // product, starts no search.
                var scannedProduct = ProductScannerPage.Task.DetachResult();
                if (scannedProduct != null)
                {
                    SearchController.SearchQuery = scannedProduct.Name;
                    SearchController.SearchAsync();

                    EventManager.Current.AddEvent(EventId.search2, SearchController.SearchQuery, null, null, 2);
                }
            }
            else if (e.NavigationMode == System.Windows.Navigation.NavigationMode.New)
            {
                // The query string is read only on New navigation, so going back to the page does
                // not rerun the same ProductName search.
                string productName = NavigationContext.QueryString.GetValueOrDefault("ProductName", (string)null);
                if (productName != null)
                {
                    SearchController.SearchQuery = productName;
                    SearchController.SearchAsync();
                    EventManager.Current.AddEvent(EventId.search2, SearchController.SearchQuery, null, null, 1);
                }
            }

            // DoNag is set before Run so that the nag opens the rating page through this page's
            // NavigationService.
            App.Current.ReviewNag.DoNag = AskAboutAppRating;
            NagManager.Current.Nags = new Nag[] { App.Current.ReviewNag };
            NagManager.Current.Run();

            // Clearing the selection lets the same product be tapped again after returning;
            // ListBox_SelectionChanged ignores the null this produces.
            productListBox.SelectedItem = null;

            if (!Config.Current.IsTrial)
            {
                // The button is found by its text, so this string must match the app bar button's
                // text.
                Helpers.RemoveByText(ApplicationBar, "buy app");
            }

            if (!m_showedScanOnLoad)
            {
                m_showedScanOnLoad = true;
                App.Current.Scheduler.ScheduleAction(TimeSpan.FromSeconds(1.5), ShowScanAnimation);
            }
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Saved on every departure, including to the product or scanner page, so the restore
            // in OnNavigatedTo gets the latest result.
            BackedUpSearchResult = SearchController.SearchResult;
        }

        public ViewModel.SearchResult BackedUpSearchResult
        {
            get
            {
                // Reads the page's State dictionary, giving null when nothing has been saved there
                // yet.
                return State.GetValueOrDefaultTyped<string, object, ViewModel.SearchResult>("BackedUpSearchResult", null);
            }
            set
            {
                if (BackedUpSearchResult != value)
                    State["BackedUpSearchResult"] = value;
            }
        }

        /// <summary>
        /// Acts as the nag's action: it returns true only when it navigated, that is when the
        /// prompt is on and the app is not yet rated.
        /// </summary>
        private bool AskAboutAppRating()
        {
            var retval = false;
            if (Config.Current.PopupRateQUestion && !Config.Current.Rated)
            {
                Helpers.NavigateIfPossible(NavigationService, new Uri("/AskAboutRatePage.xaml", UriKind.Relative));
                retval = true;
            }
            return retval;
        }

        private void searchClick(object sender, RoutedEventArgs e)
        {
            SearchController.SearchAsync();
            EventManager.Current.AddEvent(EventId.search2, SearchController.SearchQuery, null, null, 0);
        }

        private void moreButton_Click(object sender, RoutedEventArgs e)
        {
            SearchController.GetMoreAsync();
            // Moving focus off the search box to the page closes the on-screen keyboard.
            this.Focus();
        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var listBox = (ListBox)sender;
            var productInfo = (ViewModel.ProductInfo)listBox.SelectedItem;
            if (productInfo == null)
                return;

            var task = new ProductPage.Task() { ProductInfo = productInfo };
            task.Show(this);
        }

        private void barcodeScanner_Click(object sender, RoutedEventArgs e)
        {
            ShowScanAnimation();
            var task = new ProductScannerPage.Task();
            task.Show(this);
        }

        private void ShowScanAnimation()
        {
            // Starting only from Stopped keeps an animation that is active or filling from being
            // restarted by the scheduled call or a button tap.
            if (scanStoryboard.GetCurrentState() == ClockState.Stopped)
            {
                scanStoryboard.Begin();
            }
        }

        private void settings_Click(object sender, EventArgs e)
        {
            var task = new SettingsPage.Task();
            task.Show(this);
        }
        private void buyApp_Click(object sender, EventArgs e)
        {
            EventManager.Current.AddEvent(EventId.appBarButtonClick, 0L);
            Utils.Buy();
        }

        private void searchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            searchBox.SelectAll();
        }

        private void searchBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter searches just like the button but logs no search event.
            if (e.Key == Key.Enter)
            {
                SearchController.SearchAsync();
                this.Focus();
            }
        }

        private void help_Click(object sender, EventArgs e)
        {
            Helpers.NavigateIfPossible(NavigationService, new Uri("/HelpPage.xaml", UriKind.Relative));
        }
    }
}
