/*
 * Loads a product's detail scores lazily and exposes load progress to bound views. The first read
 * of ProductInfo while it has no ProductDetails calls LoadDetails, which starts an asynchronous
 * download of the product page. Client_DownloadComplete parses the HTML with XPath queries held in
 * the shared Config, using ParseWeirdGraph for the four numeric scores and NullIfNoNodes for the
 * three concern texts. It then stores a new ProductDetails on the same ProductInfo, or sets Error.
 * m_client is the only guard against repeat loads, and it is never cleared, so each instance
 * downloads at most once and does not retry after a failure.
 */
using GalroLin.Lib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using GalroLin.Lib.HapHelper;
using HtmlAgilityPack;
using ToxicProducts.ViewModel;

namespace ToxicProducts
{
    public class ProductInfoController : INotifyPropertyChanged
    {
        private ViewModel.ProductInfo m_productInfo;
        /// <summary>
        /// Set once by LoadDetails and kept afterwards; it marks that a load has started and
        /// identifies which client's completion event to accept.
        /// </summary>
        private CachedWebClient m_client;
        private bool m_loading;
        private bool m_error;
        private object m_pageRunVersion;

        public event PropertyChangedEventHandler  PropertyChanged;

        public ProductInfoController(ViewModel.ProductInfo productInfo)
        {
            this.ProductInfo = productInfo;
        }

        /// <summary>
        /// Reading this property has a side effect: it starts the download when details are
        /// missing. The setter stores the value without starting a load or raising PropertyChanged.
        /// </summary>
        public ViewModel.ProductInfo ProductInfo 
        {
            get
            {
                if (m_productInfo.ProductDetails == null)
                {
                    LoadDetails();
                }
                return this.m_productInfo;
            }
            set
            { 
                this.m_productInfo = value;
            }
        }
        /// <summary>
        /// Like Error and Loading below, this raises PropertyChanged only when the assigned value
        /// differs from the stored one.
        /// </summary>
        public object PageRunVersion
        {
            get 
            {
                return m_pageRunVersion;
            }
            set
            {
                if (m_pageRunVersion != value)
                {
                    m_pageRunVersion = value;
                    NotifyPropertyChanged("PageRunVersion");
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

        /// <summary>
        /// Exposes the shared configuration instance so views can bind to it.
        /// </summary>
        public Config Config
        {
            get
            {
                return GalroLin.Lib.ConfigBase<Config>.Current;
            }
        }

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
        /// A second call returns at once because m_client is already set, including calls made
        /// while the first download is still running.
        /// </summary>
        private void LoadDetails()
        {
            if (m_client != null)
            {
                return;
            }
                

            this.Error = false;
            this.Loading = true;
            // m_client must be assigned before the ProductInfo read on the last line. That read
            // re-enters the getter, which finds no details and calls LoadDetails again. The early
            // return on m_client is what stops the recursion.
            m_client = new CachedWebClient(true);
            Utils.SetConfigUserAgent(m_client);
            m_client.Behavior = WebCacheBehavior.ReloadCache;
            m_client.DownloadComplete += new EventHandler<DownloadResultEventArgs>(Client_DownloadComplete);
            m_client.DownloadStringAsync(new Uri(this.ProductInfo.ProductUri));
        }

        /// <summary>
        /// Loading is cleared whatever the outcome. Error is only ever set to true here; it is
        /// reset to false only when LoadDetails starts.
        /// </summary>
        void Client_DownloadComplete(object sender, DownloadResultEventArgs e)
        {
            // Ignores completions from any client other than the one this instance created.
            if (sender != m_client)
            {
                return;
            }

            this.Loading = false;
            // Collects the three failure paths in one flag: a download exception, a missing score,
            // or an exception while parsing. Error is then raised once at the end.
            bool error = ( e.Exception != null );

            if (!error)
            {
                try
                {
                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(e.Result);
            
                    double? overallHazard = ParseWeirdGraph(doc.DocumentNode, ConfigBase<Config>.Current.OverallHazardXPath);
                    double? cancerHazard = ParseWeirdGraph(doc.DocumentNode, ConfigBase<Config>.Current.CancerHazardXPath);
                    double? devHazard = ParseWeirdGraph(doc.DocumentNode, ConfigBase<Config>.Current.DevelopmentalHazardXPath);
                    double? allergiesHazard = ParseWeirdGraph(doc.DocumentNode, ConfigBase<Config>.Current.AllergiesHazardXPath);

                    string lowConcernsLevel = NullIfNoNodes(HapExtensions.SelectNodes(doc.DocumentNode, ConfigBase<Config>.Current.LowConcernsXPath));

                    string moderateConcernsLevel = NullIfNoNodes(HapExtensions.SelectNodes(doc.DocumentNode, ConfigBase<Config>.Current.ModerateConcernsXPath));
                    string highConcernsLevel = NullIfNoNodes(HapExtensions.SelectNodes(doc.DocumentNode, ConfigBase<Config>.Current.HighConcernsXPath));

                    // Details are set only when all four scores were found, else the page is an
                    // error; missing concern levels stay null and are allowed.
                    if (overallHazard != null && cancerHazard != null && devHazard != null && allergiesHazard != null)
                    {
                        ViewModel.ProductDetails details = new ViewModel.ProductDetails()
                        { 
                            OverallHazard = overallHazard.Value, 
                            CancerHazard = cancerHazard.Value, 
                            DevelopmentalHazard = devHazard.Value, 
                            AllergiesHazard = allergiesHazard.Value,
                            LowConcerns = lowConcernsLevel,
                            ModerateConcerns = moderateConcernsLevel,
                            HighConcerns = highConcernsLevel
                        };
                        
                        this.ProductInfo.ProductDetails = details;
   
                        // The view counter in the shared config grows only when parsing succeeds,
                        // so failed pages are not counted.
                        ConfigBase<Config>.Current.ProductPageViews += 1;
                    }
                    else
                    {
                        error = true;
                    }
                }
                catch (Exception)
                {
                    error = true;
                }
            }

            if (error)
            {
                this.Error = true;
            }
        }

        /// <summary>
        /// Returns the Value of the first matched node. An empty match sequence gives null, which
        /// ProductDetails accepts as an absent concern level.
        /// </summary>
        private static string NullIfNoNodes(IEnumerable<HtmlAbstractor> nodes)
        {
            HtmlAbstractor abs = nodes.FirstOrDefault();

            string level = null;

            if (abs != null)
            {
                level = abs.Value;
            }

            return level;
        }

        /// <summary>
        /// Returns the number of the first numeric node the XPath matches, or null when there is
        /// none or it is NaN, as the score queries give for a row missing from the page.
        /// </summary>
        private double? ParseWeirdGraph(HtmlNode htmlNode, string xpath)
        {
            IEnumerable<HtmlAbstractor> nodes = HapExtensions.SelectNodes(htmlNode, xpath);

            // Only numeric nodes count. Non-numeric matches are skipped, so the first numeric node
            // may come after other matches.
            HtmlNumberAbstractor widthNode = nodes.OfType<HtmlNumberAbstractor>().FirstOrDefault();

            double? width = null;
            if (widthNode != null && !double.IsNaN(widthNode.Number))
            {
                width = widthNode.Number;
            }
            
            return width;
        }

        private void NotifyPropertyChanged (string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
