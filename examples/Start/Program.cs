using System;
using System.Linq;
using System.Threading;
using GalroLin.Lib;
using ToxicProducts;
using ToxicProducts.ProductSearch;
using ToxicProducts.ViewModel;

namespace Start
{
    /// <summary>
    /// Does the phone's part for searching products and showing one's details, on the UI thread:
    /// Start SERVER QUERY, or Start SERVER --upc CODE to look a scanned code up and search the first
    /// name found. SERVER is where the servers' stand-ins run, such as http://127.0.0.1:5080.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 && !(args.Length == 3 && args[1] == "--upc"))
            {
                Console.Error.WriteLine("usage: Start SERVER QUERY | Start SERVER --upc CODE");
                return 2;
            }

            var server = args[0].TrimEnd('/');
            Config.Current.SearchUri = server + "/skindeep/search.php?query={0:ue}";
            Config.Current.ProductPageUri = server + "{0}";
            Config.Current.SearchUpcServiceUri = server + "/service/UPCSearch.asmx";

            return (args.Length == 3 ? LookUp(args[2]) : Search(args[1])) ? 0 : 1;
        }

        /// <summary>
        /// What the scanner page does with a code, then the search page with the name chosen.
        /// </summary>
        static bool LookUp(string code)
        {
            var result = StartLookUp(code);
            if (result == null || result.Exception != null)
            {
                Console.WriteLine("Code {0}: the lookup failed{1}", code, result == null ? "" : ": " + result.Exception.Message);
                return false;
            }
            Console.WriteLine("Code {0}: {1} name(s)", code, result.Products.Length);
            foreach (var p in result.Products)
            {
                Console.WriteLine("  {0}", p.Name);
            }
            return result.Products.Length == 0 || Search(result.Products[0].Name);
        }

        static bool Search(string query)
        {
            var controller = StartSearch(query);
            while (UiThread.Run(() => !controller.ErrorSearch && controller.SearchResult.NextPage != null))
            {
                UiThread.Run(() => { controller.GetMoreAsync(); return 0; });
                UiThread.WaitWhile(() => controller.Loading);
            }

            var products = UiThread.Run(() => controller.SearchResult.ProductCollection.ToArray());
            Console.WriteLine("Search \"{0}\": {1} product(s){2}", controller.SearchQuery, products.Length,
                controller.ErrorSearch ? ", the search failed" : controller.EmptySearch ? ", nothing found" : "");
            foreach (var p in products)
            {
                Console.WriteLine("  {0} (toxicity {1}, data {2})", p.Name, p.Toxicity, p.DataQuality);
            }
            if (products.Length == 0)
            {
                return !controller.ErrorSearch;
            }
            return ShowProduct(products[0]);
        }

        static bool ShowProduct(ProductInfo product)
        {
            var controller = OpenProduct(product);

            Console.WriteLine("Product: {0}", product.Name);
            var details = UiThread.Run(() => controller.ProductInfo.ProductDetails);
            if (UiThread.Run(() => controller.Error) || details == null)
            {
                Console.WriteLine("  could not read the product's page");
                return false;
            }
            if (!UiThread.Run(() => Config.Current.ShowProductPage))
            {
                Console.WriteLine("  the trial shows no more product details: buy the app to see them");
                return true;
            }
            Console.WriteLine("  overall hazard {0}, cancer {1}, developmental {2}, allergies {3}",
                details.OverallHazard, details.CancerHazard, details.DevelopmentalHazard, details.AllergiesHazard);
            Console.WriteLine("  low concerns: {0}", details.LowConcerns);
            Console.WriteLine("  moderate concerns: {0}", details.ModerateConcerns);
            Console.WriteLine("  high concerns: {0}", details.HighConcerns);
            return true;
        }

        /// <summary>
        /// The scanner page's lookup of a code; null if no answer came within a minute.
        /// </summary>
        public static SearchCompleteEventArgs StartLookUp(string code)
        {
            SearchCompleteEventArgs result = null;
            using (var done = new ManualResetEventSlim())
            {
                UiThread.Run(() =>
                {
                    var search = new SearchUpcCom();
                    search.SearchComplete += (sender, e) => { result = e; done.Set(); };
                    search.SearchAsync(code);
                    return 0;
                });
                done.Wait(TimeSpan.FromSeconds(60));
            }
            return result;
        }

        /// <summary>
        /// The search page's search, up to its first page of results.
        /// </summary>
        public static SearchController StartSearch(string query)
        {
            var controller = UiThread.Run(() => new SearchController(new SearchResult()) { SearchQuery = query });
            UiThread.Run(() => { controller.SearchAsync(); return 0; });
            UiThread.WaitWhile(() => controller.Loading);
            return controller;
        }

        /// <summary>
        /// The product page: reading ProductInfo starts the download, as the page's bindings do.
        /// </summary>
        public static ProductInfoController OpenProduct(ProductInfo product)
        {
            var controller = UiThread.Run(() => new ProductInfoController(product));
            UiThread.Run(() => controller.ProductInfo);
            UiThread.WaitWhile(() => controller.Loading);
            return controller;
        }
    }
}
