using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using GalroLin.Lib;
using ToxicProducts.SearchUpc;

namespace ToxicProducts.ProductSearch
{
    public class SearchUpcCom : SearchForProduct
    {
        public override void SearchAsync(string upc)
        {
            var client = new UPCSearchSoapClient(new BasicHttpBinding(), new EndpointAddress(ConfigBase<Config>.Current.SearchUpcServiceUri));
            client.GetProductCompleted += Client_GetProductCompleted;
            client.GetProductAsync(upc, ConfigBase<Config>.Current.SearcUPCAccessToken);
        }

        /// <summary>
        /// Error and result are exclusive: args carries either the exception or the product array,
        /// never both.
        /// </summary>
        void Client_GetProductCompleted(object sender, GetProductCompletedEventArgs e)
        {
            var args = new SearchCompleteEventArgs();
            if (e.Error != null)
            {
                args.Exception = e.Error;
            }
            else
            {
                var products = new List<ScannedProductInfo>();

                var textReader = new StringReader(e.Result);
                // The first line of the result is skipped as a header; each further line that
                // holds a product starts with a quoted name.
                var lines = textReader.GetLines().Skip(1);
                foreach (var line in lines)
                {
                    // Takes the text between the leading quote and the first quote-comma pair; a
                    // line without that pair, such as a blank one, holds no product.
                    var nameEnd = line.IndexOf("\",");
                    if (nameEnd < 1)
                    {
                        continue;
                    }
                    var product = line.Substring(1, nameEnd - 1);
                    // Names differing only in case count as the same product, and the first
                    // spelling seen is kept.
                    var duplicate = products.FirstOrDefault(x => x.Name.Equals(product, StringComparison.OrdinalIgnoreCase));
                    if (duplicate == null)
                    {
                        products.Add(new ScannedProductInfo { Name = product });
                    }
                }

                args.Products = products.ToArray();
            }

            FireSearchComplete(args);
        }
    }
}
