/*
 * Carries the outcome of a finished product search: the products found, or an exception that was
 * raised.
 */
using System;
using System.Xml.XPath;
using HtmlAgilityPack;
using GalroLin.Lib;

namespace ToxicProducts.ProductSearch
{
    public class SearchCompleteEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
        public ScannedProductInfo[] Products { get; set; }
    }
}
