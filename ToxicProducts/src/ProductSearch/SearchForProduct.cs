/*
 * Base for product lookups by UPC: a subclass starts work in SearchAsync and reports through
 * FireSearchComplete, which raises SearchComplete.
 */
using System;

namespace ToxicProducts.ProductSearch
{
    public abstract class SearchForProduct
    {
        public abstract void SearchAsync(string upc);

        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        protected void FireSearchComplete(SearchCompleteEventArgs args)
        {
            var handler = SearchComplete;
            if (handler != null) handler(this, args);
        }
    }
}
