using System;
using System.Linq;
using Start;
using ToxicProducts;
using ToxicProducts.ProductSearch;
using Xunit;

namespace Tests
{
    public class BarcodeLookupTests
    {
        static SearchCompleteEventArgs LookUp(string serviceUri, string code)
        {
            Config.Current.SearchUpcServiceUri = serviceUri;
            var result = Program.StartLookUp(code);
            Assert.NotNull(result);
            return result;
        }

        [Fact]
        public void ACodeGivesItsNamesOnceEachInTheirFirstSpelling()
        {
            var result = LookUp(StandInServers.Address + "/service/UPCSearch.asmx", "012345678905");

            Assert.Null(result.Exception);
            Assert.Equal(new[] { "Rose & Honey Body Lotion", "Rose Honey Lotion 8 oz" }, result.Products.Select(p => p.Name));
        }

        [Fact]
        public void AnUnreachableServiceGivesTheException()
        {
            var result = LookUp("http://127.0.0.1:1/service/UPCSearch.asmx", "012345678905");

            Assert.NotNull(result.Exception);
            Assert.Null(result.Products);
        }
    }
}
