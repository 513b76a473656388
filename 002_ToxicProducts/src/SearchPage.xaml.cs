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
        /// Ensures the scan hint animation plays once per page instance, not on every return to the
        /// page.
        /// </summary>
        bool m_showedScanOnLoad;
        public SearchPage()
        {
            InitializeComponent();
        }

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

            // After the app is reactivated from being suspended the page is rebuilt with no
            // DataContext, so results saved in page State are restored before a fresh result is
            // created.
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

            // Coming back from the scanner: the scan result is detached so it is consumed only
            // once and not searched again on a later return.
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Back)
            {
                var scannedProduct = ProductScannerPage.Task.DetachResult();
                if (scannedProduct != null)
                {
                    SearchController.SearchQuery = scannedProduct.Name;
                    SearchController.SearchAsync();

                    // The last argument tags the search source: 0 button, 1 navigation parameter,
                    // 2 barcode scan.
                    EventManager.Current.AddEvent(EventId.search2, SearchController.SearchQuery, null, null, 2);
                }
            }
            else if (e.NavigationMode == System.Windows.Navigation.NavigationMode.New)
            {
                string productName = NavigationContext.QueryString.GetValueOrDefault("ProductName", (string)null);
                if (productName != null)
                {
                    SearchController.SearchQuery = productName;
                    SearchController.SearchAsync();
                    EventManager.Current.AddEvent(EventId.search2, SearchController.SearchQuery, null, null, 1);
                }
            }

            App.Current.ReviewNag.DoNag = AskAboutAppRating;
            NagManager.Current.Nags = new Nag[] { App.Current.ReviewNag };
            NagManager.Current.Run();

            // Clearing the selection lets the same product be tapped again after coming back from
            // its page.
            productListBox.SelectedItem = null;

            if (!Config.Current.IsTrial)
            {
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
            // Saved so the results survive the app being suspended and the page being rebuilt.
            BackedUpSearchResult = SearchController.SearchResult;
        }

        public ViewModel.SearchResult BackedUpSearchResult
        {
            get
            {
                return State.GetValueOrDefaultTyped<string, object, ViewModel.SearchResult>("BackedUpSearchResult", null);
            }
            set
            {
                // Writes to State only when the reference changes.
                if (BackedUpSearchResult != value)
                    State["BackedUpSearchResult"] = value;
            }
        }

        /// <summary>
        /// Returns true when the nag was shown, so the nag manager can count it.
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
            // Moving focus off the text box dismisses the on-screen keyboard.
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
            // Restarting while the animation runs would cut it short, so it is only begun when
            // stopped.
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

    /// <summary>
    /// Each search creates a new ToxicProductSearch; completions from older searches are discarded
    /// by the sender check.
    /// </summary>
    public class SearchController : INotifyPropertyChanged
    {
        ToxicProductSearch m_search;

        public SearchController(ViewModel.SearchResult searchResult)
        {
            SearchResult = searchResult;
        }

        bool m_loading;
        string m_searchQuery;
        bool m_emptySearch;
        bool m_errorSearch;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool EmptySearch
        {
            get
            {
                return m_emptySearch;
            }
            set
            {
                if (m_emptySearch != value)
                {
                    m_emptySearch = value;
                    NotifyPropertyChanged("EmptySearch");
                }
            }
        }

        public bool ErrorSearch
        {
            get
            {
                return m_errorSearch;
            }
            set
            {
                if (m_errorSearch != value)
                {
                    m_errorSearch = value;
                    NotifyPropertyChanged("ErrorSearch");
                }
            }
        }

        public ViewModel.SearchResult SearchResult { get; set; }

        public bool Loading
        {
            get
            {
                return m_loading;
            }
            set
            {
                if (m_loading != value)
                {
                    m_loading = value;
                    NotifyPropertyChanged("Loading");
                }
            }
        }
        
        public string SearchQuery
        {
            get
            {
                return m_searchQuery;
            }
            set
            {
                if (m_searchQuery != value)
                {
                    m_searchQuery = value;
                    NotifyPropertyChanged("SearchQuery");
                }
            }
        }

        /// <summary>
        /// Flags are reset before the request so a previous error or empty state does not linger
        /// while loading.
        /// </summary>
        private void SearchAsync(Action actualSearch)
        {
            Loading = true;
            ErrorSearch = false;
            EmptySearch = false;

            m_search = new ToxicProductSearch();
            m_search.SearchComplete += Search_SearchComplete;
            actualSearch();
        }

        public void SearchAsync()
        {
            // Paging state and the list are reset after the request is started; completion is
            // expected later on the UI thread, so the clear happens before results arrive.
            SearchAsync(() =>
                {
                    m_search.SearchAsync(SearchQuery);
                    SearchResult.NextPage = null;
                    SearchResult.ProductCollection.Clear();
                });
        }

        public void GetMoreAsync()
        {
            SearchAsync(() =>
                {
                    // Requires NextPage to be set; a null or empty value makes the Uri constructor
                    // throw.
                    m_search.SearchAsync(new Uri(SearchResult.NextPage));
                });
        }

        void Search_SearchComplete(object sender, ToxicProductSearchEventArgs e)
        {
            // Ignores results of a superseded search, so a slow earlier request cannot append to
            // the current list.
            if (sender != m_search)
            {
                return;
            }

            Loading = false;
            if (e.Exception != null)
            {
                MessageBox.Show("Something went wrong and we couldn't connect. Please make sure you have a valid connection and try again.");
                EventManager.Current.ShipAssert("SearchComplete", e.Exception);
                ErrorSearch = true;
                return;
            }
            // A null next page marks the last page of results.
            SearchResult.NextPage = e.NextPage;
            foreach (var p in e.ProductInfoArray)
            {
                SearchResult.ProductCollection.Add(p);
            }
            // Checked after appending, so it only fires when the whole list is empty, not when a
            // later page adds nothing.
            if (SearchResult.ProductCollection.Count == 0)
            {
                AskAboutShorteningQuery();
            }
        }

        private void AskAboutShorteningQuery()
        {
            // A null or empty query leaves EmptySearch false.
            if (!string.IsNullOrEmpty(SearchQuery))
            {
                var words = SearchQuery.Split(' ');
                // Only queries of more than three words are offered shortening; "a b c d e"
                // becomes "a b c". Repeated spaces produce empty words that still count.
                if (words.Length > 3)
                {
                    var result = MessageBox.Show("No results were returned. Do you want to shorten your query?", "", MessageBoxButton.OKCancel);
                    if (result == MessageBoxResult.OK)
                    {
                        SearchQuery = Helpers.Join(" ", words.Take(3));
                        SearchAsync();
                    }
                    // Logs 0 when the user accepted shortening and 1 when declined.
                    EventManager.Current.AddEvent(EventId.askAboutRemoving, result == MessageBoxResult.OK ? 0L : 1L);
                }
                else
                {
                    EmptySearch = true;
                }
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


}
