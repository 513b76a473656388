using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using Start;
using ToxicProducts;
using ToxicProducts.ViewModel;
using Xunit;

namespace Tests
{
    public class SearchAndProductTests
    {
        public SearchAndProductTests()
        {
            Config.Current.SearchUri = StandInServers.Address + "/skindeep/search.php?query={0:ue}";
            // Product links on the site are relative, such as /skindeep/product/101, so the page
            // address is the site address followed by the link.
            Config.Current.ProductPageUri = StandInServers.Address + "{0}";
            MessageBox.Shown.Clear();
            MessageBox.Answer = MessageBoxResult.OK;
        }

        static SearchController Search(string query)
        {
            return Program.StartSearch(query);
        }

        /// <summary>
        /// The page's bindings read ProductInfo again and again; one download serves them all.
        /// </summary>
        static ProductInfoController OpenProduct(ProductInfo product)
        {
            var controller = Program.OpenProduct(product);
            UiThread.Run(() => controller.ProductInfo);
            return controller;
        }

        [Fact]
        public void ASearchSpansTwoPages()
        {
            var controller = Search("LOTION");
            var products = controller.SearchResult.ProductCollection;

            Assert.Equal(new[] { "Rose & Honey Body Lotion", "Aloe Daily Face Lotion", "Baby Gentle Lotion" }, products.Select(p => p.Name));
            Assert.Equal(new[] { 7, 2, 1 }, products.Select(p => p.Toxicity));
            Assert.Equal(new[] { DataQuality.Fair, DataQuality.Good, DataQuality.Robust }, products.Select(p => p.DataQuality));
            Assert.Equal(StandInServers.Address + "/skindeep/product/101", products[0].ProductUri);
            Assert.StartsWith(StandInServers.Address + "/skindeep/search.php?query=LOTION&page=2", controller.SearchResult.NextPage);

            // More results load on the UI thread; WaitWhile polls Loading there for up to 60
            // seconds.
            UiThread.Run(() => { controller.GetMoreAsync(); return 0; });
            UiThread.WaitWhile(() => controller.Loading);

            Assert.Equal("Citrus Hand Lotion SPF 15", products.Last().Name);
            Assert.Equal(4, products.Count);
            Assert.Null(controller.SearchResult.NextPage);
            Assert.False(controller.EmptySearch || controller.ErrorSearch);
        }

        [Fact]
        public void ALongQueryThatFindsNothingOffersToShortenIt()
        {
            // Cancel keeps the long query and leaves the search unflagged.
            MessageBox.Answer = MessageBoxResult.Cancel;
            var controller = Search("purple unicorn glitter spray");
            Assert.Equal("No results were returned. Do you want to shorten your query?", MessageBox.Shown.Single());
            Assert.Equal("purple unicorn glitter spray", controller.SearchQuery);
            Assert.False(controller.EmptySearch);

            MessageBox.Answer = MessageBoxResult.OK;
            controller = Search("purple unicorn glitter spray");
            // With OK, the shortened search runs asynchronously, so the test waits until it is
            // flagged empty or failed.
            UiThread.WaitWhile(() => !controller.EmptySearch && !controller.ErrorSearch);

            // The first three words are searched; with three words, nothing found is just empty.
            Assert.Equal("purple unicorn glitter", controller.SearchQuery);
            Assert.True(controller.EmptySearch);
            Assert.Equal(2, MessageBox.Shown.Count);
        }

        [Fact]
        public void AnUnreachableSiteFailsTheSearch()
        {
            // Port 1 on loopback makes the connection fail.
            Config.Current.SearchUri = "http://127.0.0.1:1/skindeep/search.php?query={0:ue}";
            var controller = Search("lotion");

            Assert.True(controller.ErrorSearch);
            Assert.Empty(controller.SearchResult.ProductCollection);
            Assert.StartsWith("Something went wrong and we couldn't connect.", MessageBox.Shown.Single());
        }

        [Fact]
        public void AProductsDetailsAreReadFromItsPageAndCountedOnce()
        {
            // Resetting the count lets the test see exactly one added view.
            Config.Current.ProductPageViews = 0;
            var product = Search("rose honey").SearchResult.ProductCollection.Single();
            var controller = OpenProduct(product);

            var details = product.ProductDetails;
            Assert.False(controller.Error);
            Assert.Equal(new[] { 0.7, 0.3, 0.5, 0.6 }, new[] { details.OverallHazard, details.CancerHazard, details.DevelopmentalHazard, details.AllergiesHazard });
            Assert.Equal("Enhanced skin absorption", details.LowConcerns);
            Assert.Equal("Organ system toxicity", details.ModerateConcerns);
            Assert.Equal("Irritation (skin, eyes, or lungs)", details.HighConcerns);
            Assert.Equal(1, Config.Current.ProductPageViews);
        }

        [Fact]
        public void AProductPageThatCannotBeReadOrLacksAScoreIsAnError()
        {
            Config.Current.ProductPageViews = 0;
            foreach (var id in new[] { "/skindeep/product/999", "/skindeep/product/107" })
            {
                var controller = OpenProduct(new ProductInfo { Id = id, Name = id });

                Assert.True(controller.Error);
                Assert.Null(controller.ProductInfo.ProductDetails);
            }
            // Neither failed page counted as a view.
            Assert.Equal(0, Config.Current.ProductPageViews);
        }
    }
}
