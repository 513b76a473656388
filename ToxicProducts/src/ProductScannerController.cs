/*
 * View model for a product-scan screen. It holds the scanned products, the last code, and three
 * flags for loading, empty-search and error states. The three flags raise PropertyChanged only
 * when their value actually changes. Products and LastCode are plain properties, so replacing them
 * raises no notification. Only additions and removals inside the ObservableCollection reach bound
 * views.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using ToxicProducts.ProductSearch;

namespace ToxicProducts
{
    public class ProductScannerController : INotifyPropertyChanged
    {
        public ProductScannerController()
        {
            // The collection is created here, so Products starts empty rather than null.
            this.Products = new ObservableCollection<ScannedProductInfo>();
        }

        public ObservableCollection<ScannedProductInfo> Products { get; set; }
        public String LastCode { get; set; }

        private bool m_loading;
        private bool m_error;
        private bool m_emptySearch;

        public event PropertyChangedEventHandler PropertyChanged;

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

        /// <summary>
        /// True when a search returned nothing; it is kept separate from Error.
        /// </summary>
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

        public bool Error
        {
            get
            {
                return m_error;
            }
            set
            {
                if (m_error != value)
                {
                    m_error = value;
                    NotifyPropertyChanged("Error");
                }
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
