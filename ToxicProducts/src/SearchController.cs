/*
 * Runs product searches for a bound page and exposes their state through change-notifying
 * properties. The public SearchAsync starts a new query and GetMoreAsync fetches the next page;
 * both go through the private SearchAsync, which resets the status flags, creates a fresh
 * ToxicProductSearch and hooks its completion. Search_SearchComplete then either appends the
 * results to SearchResult or shows a message, reports the exception and sets ErrorSearch. When a
 * finished search leaves the collection empty, a query of more than three words can be cut to its
 * first three words and run again.
 */
using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using GalroLin.Lib;
using GalroLin.Lib.Events;
using GalroLin.Shared.Events;

namespace ToxicProducts
{
    public class SearchController : INotifyPropertyChanged
    {
        /// <summary>
        /// The search started last; completions raised by any earlier instance are ignored.
        /// </summary>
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

        private void SearchAsync(Action actualSearch)
        {
            Loading = true;
            ErrorSearch = false;
            EmptySearch = false;

            // A new instance per search lets Search_SearchComplete tell a stale reply from the
            // current one by comparing sender.
            m_search = new ToxicProductSearch();
            m_search.SearchComplete += Search_SearchComplete;
            actualSearch();
        }

        public void SearchAsync()
        {
            SearchAsync(() =>
                {
                    m_search.SearchAsync(SearchQuery);
                    // Clearing NextPage and the list makes a new query replace the earlier results
                    // rather than extend them.
                    SearchResult.NextPage = null;
                    SearchResult.ProductCollection.Clear();
                });
        }

        public void GetMoreAsync()
        {
            SearchAsync(() =>
                {
                    // Precondition: an earlier completion must have stored NextPage, since new Uri
                    // throws on a null string.
                    m_search.SearchAsync(new Uri(SearchResult.NextPage));
                });
        }

        void Search_SearchComplete(object sender, ToxicProductSearchEventArgs e)
        {
            // Drops replies from searches that a later call has superseded.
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
            SearchResult.NextPage = e.NextPage;
            foreach (var p in e.ProductInfoArray)
            {
                SearchResult.ProductCollection.Add(p);
            }
            // Counts the whole collection, so after GetMoreAsync this is true only if no page has
            // loaded any product.
            if (SearchResult.ProductCollection.Count == 0)
            {
                AskAboutShorteningQuery();
            }
        }

        private void AskAboutShorteningQuery()
        {
            if (!string.IsNullOrEmpty(SearchQuery))
            {
                // Splits on single spaces, so "red  apple" yields three entries, one of them
                // empty.
                var words = SearchQuery.Split(' ');
                if (words.Length > 3)
                {
                    // For example, "red apple juice box" has 4 words; on OK the query becomes "red
                    // apple juice" and is searched again.
                    var result = MessageBox.Show("No results were returned. Do you want to shorten your query?", "", MessageBoxButton.OKCancel);
                    if (result == MessageBoxResult.OK)
                    {
                        SearchQuery = Helpers.Join(" ", words.Take(3));
                        SearchAsync();
                    }
                    // Logs 0 when the user accepted the shorter query and 1 when they declined.
                    EventManager.Current.AddEvent(EventId.askAboutRemoving, result == MessageBoxResult.OK ? 0L : 1L);
                }
                else
                {
                    // Reached only for non-empty queries of three words or fewer; an empty query
                    // leaves EmptySearch false.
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
