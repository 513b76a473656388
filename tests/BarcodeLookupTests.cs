using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Servers;
using SoapCore;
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
            // The address is stored in the app's config and stays set for the tests that follow.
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

        /// <summary>
        /// A service whose answer holds, beside a product, a blank line and a line of plain text.
        /// </summary>
        public class PlainLinesService : IUpcSearch
        {
            public string GetProduct(string upc, string accesstoken)
            {
                // The answer holds a quoted header, one quoted product row, an empty line and an
                // unquoted line; only the product's name is expected back.
                return "\"productname\",\"storename\"\n\"Lavender Bar Soap\",\"Corner Pharmacy\"\n\nNo more products for " + upc;
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task LinesWithoutAQuotedNameAreNoProducts()
        {
            // Port 0 lets the system pick a free port; app.Urls gives the bound address once
            // StartAsync has run.
            var builder = WebApplication.CreateBuilder(new[] { "--urls", "http://127.0.0.1:0" });
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<PlainLinesService>();
            var app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<PlainLinesService>("/service/UPCSearch.asmx", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            await app.StartAsync();
            try
            {
                var result = LookUp(app.Urls.First() + "/service/UPCSearch.asmx", "036000291452");

                Assert.Null(result.Exception);
                Assert.Equal(new[] { "Lavender Bar Soap" }, result.Products.Select(p => p.Name));
            }
            finally
            {
                await app.StopAsync();
            }
        }

        [Fact]
        public void AnUnreachableServiceGivesTheException()
        {
            // Nothing is expected to listen on port 1, so the failure comes back in the result's
            // Exception with no products, rather than being thrown.
            var result = LookUp("http://127.0.0.1:1/service/UPCSearch.asmx", "012345678905");

            Assert.NotNull(result.Exception);
            Assert.Null(result.Products);
        }
    }
}
