/*
 * Downloads a search results page, built either from a query string and the configured SearchUri
 * or from a given URI such as a next-page link, and parses it with HtmlAgilityPack. Each node
 * matched by the results XPath is turned into a ProductInfo, and the next-page link, if present,
 * is resolved against SearchUri. An error from the download, the parsing or the product building
 * ends up in args.Exception with no product list. SearchComplete is raised on the UI dispatcher,
 * so handlers can touch the UI.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using GalroLin.Lib;
using GalroLin.Lib.HapHelper;
using ToxicProducts.ViewModel;

namespace ToxicProducts
{
    public class ToxicProductSearch
    {
        /// <summary>
        /// Each call to SearchAsync replaces this with a new client, so the field refers only to
        /// the latest search.
        /// </summary>
        CachedWebClient m_webClient;

        public event EventHandler<ToxicProductSearchEventArgs> SearchComplete;

        public void SearchAsync(string searchString)
        {
            var uri = new Uri(Helpers.FormatUrlEncoded(ConfigBase<Config>.Current.SearchUri, searchString));
            SearchAsync(uri);
        }

        public void SearchAsync(Uri uri)
        {
            m_webClient = new CachedWebClient(false);

            m_webClient.SetConfigUserAgent();

            m_webClient.DownloadComplete += WebClient_DownloadComplete;
            // The result arrives in WebClient_DownloadComplete.
            m_webClient.DownloadStringAsync(uri);
        }

        void WebClient_DownloadComplete(object sender, DownloadResultEventArgs e)
        {
            IEnumerable<HtmlAbstractor> nodes = null;
            string nextPage = null;
            // A download error skips both the parsing and the product building below, leaving the
            // event args with only the exception.
            Exception exception = e.Exception;

            if (exception == null)
            {
                try
                {
                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(e.Result);

                    // SelectNodes gives an empty sequence when nothing matches, so a page without
                    // results lists no products.
                    nodes = HapExtensions.SelectNodes(doc.DocumentNode, ConfigBase<Config>.Current.SearchResultsXPath);
                    var nextPageNode = HapExtensions.SelectNodes(doc.DocumentNode, ConfigBase<Config>.Current.SearchResultNextLinkXPath).FirstOrDefault();

                    if (nextPageNode != null)
                    {
                        // A link beginning with "/" gets SearchUri's scheme and host put in front
                        // of it; any other link is used as it is.
                        nextPage = ToxicProducts.Utils.ResolveUri(ConfigBase<Config>.Current.SearchUri, nextPageNode.Value);
                    }
                    else
                    {
                        nextPage = null;
                    }
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }

            var args = new ToxicProductSearchEventArgs();

            // An exception while building products, such as a node that is not an element or an
            // image value that is not a valid URI, drops the whole list and is reported in its
            // place.
            try
            {
                if (exception == null)
                {
                    var products = new List<ProductInfo>();

                    args.NextPage = nextPage;
                    foreach (var node in nodes)
                    {
                        var info = this.ProductInfoFromNode((HtmlElementAbstractor)node);
                        if (info != null)
                        {
                            products.Add(info);
                        }
                    }

                    args.ProductInfoArray = products.ToArray();
                }
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            args.Exception = exception;

            // The event is raised on the UI dispatcher rather than on the download callback's
            // thread.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                FireSearchComplete(args);
            });
        }

        void FireSearchComplete(ToxicProductSearchEventArgs args)
        {
            var handler = SearchComplete;
            if (handler != null) handler(this, args);
        }

        /// <summary>
        /// Returns null unless name, id, image and a toxicity value that parses as an integer are
        /// all found; for example, a toxicity text of "high" makes the node skipped by the caller.
        /// The data score is optional and defaults to Unknown.
        /// </summary>
        ProductInfo ProductInfoFromNode(HtmlElementAbstractor node)
        {
            var name = GetValueOrNull(HapExtensions.SelectNodes(node.Element, ConfigBase<Config>.Current.ProductInfoNameXPath).FirstOrDefault());
            var id = GetValueOrNull(HapExtensions.SelectNodes(node.Element, ConfigBase<Config>.Current.ProductInfoIdXPath).FirstOrDefault());
            var productImage = GetValueOrNull(HapExtensions.SelectNodes(node.Element, ConfigBase<Config>.Current.ProductInfoImageXPath).FirstOrDefault());
            var toxicity = GetValueOrNull(HapExtensions.SelectNodes(node.Element, ConfigBase<Config>.Current.ProductToxicityLevelFromListXPath).FirstOrDefault());
            var dataScore = HapExtensions.SelectNodes(node.Element, ConfigBase<Config>.Current.ProductInfoDataScoreXPath).FirstOrDefault();

            ProductInfo info = null;
            int tox;

            if (name != null && id != null && productImage != null && toxicity != null && int.TryParse(toxicity, out tox))
            {
                var dataQuality = DataQuality.Unknown;
                if (dataScore is HtmlNumberAbstractor)
                {
                    // A data score that is a number node is converted to int and then taken as a
                    // DataQuality value; any other node type keeps Unknown.
                    dataQuality = (DataQuality)(int)((HtmlNumberAbstractor)dataScore).Number;
                }

                info = new ProductInfo
                {
                    Name = name,
                    Id = id,
                    ProductImageUri = new Uri(productImage),
                    Toxicity = tox,
                    DataQuality = dataQuality,
                };
            }

            return info;
        }

        /// <summary>
        /// Returns null, not an empty string, when the node is missing.
        /// </summary>
        static string GetValueOrNull(HtmlAbstractor abs)
        {
            string val = null;
            if (abs != null)
            {
                val = abs.Value;
            }
            return val;
        }
    }

    public class ToxicProductSearchEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
        public ProductInfo[] ProductInfoArray { get; set; }
        public string NextPage { get; set; }
    }
}
