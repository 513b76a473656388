using System;
using System.IO;
using GalroLin.Lib.HapHelper;
using HtmlAgilityPack;

namespace XPathQuery
{
    /// <summary>
    /// Prints every result of an XPath query (with the se- functions) over an HTML file:
    /// XPathQuery QUERY FILE
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: XPathQuery QUERY FILE");
                return 2;
            }

            var doc = new HtmlDocument();
            doc.LoadHtml(File.ReadAllText(args[1]));
            foreach (var result in HapExtensions.SelectNodes(doc.DocumentNode, args[0]))
            {
                Console.WriteLine("{0} | {1}", result, result == null ? "" : result.Value.Trim());
            }
            return 0;
        }
    }
}
