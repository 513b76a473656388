/*
 * Runs an XPath string against an HtmlAgilityPack node. The string is parsed into an XPathNode
 * tree through XPathBuilder, and the tree is evaluated from the element wrapped as an
 * HtmlElementAbstractor. Matches are yielded lazily. GetNamed filters abstractor sequences by name
 * for axis steps.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;
using CodePlex.XPathParser;
namespace GalroLin.Lib.HapHelper
{
	public static class HapExtensions
	{
		public const double GalroLinXPathVersion = 1.1;

		public static IEnumerable<HtmlAbstractor> SelectNodes(this HtmlNode el, string xpath)
		{
			IEnumerator<HtmlAbstractor> enumerator =
				new XPathParser<XPathNode>().Parse(xpath, new XPathBuilder()).GetRelevant(new HtmlElementAbstractor(el)).GetEnumerator();
			while (true)
			{
				bool hasNext;
				// C# forbids yield return inside a try that has a catch, so MoveNext runs here and
				// the element is yielded outside the try.
				try
				{
					hasNext = enumerator.MoveNext();
				}
				catch (SoftStopException)
				{
					// A SoftStopException ends the sequence quietly and keeps the results already
					// yielded; other exceptions still propagate.
					hasNext = false;
				}
				if (!hasNext)
				{
					yield break;
				}
				yield return enumerator.Current;
			}
		}

		public static IEnumerable<HtmlAbstractor> GetNamed(this IEnumerable<HtmlAbstractor> list, string name, StringComparison comparison)
		{
			// With no name there is nothing to filter, so the same sequence is returned.
			if (string.IsNullOrEmpty(name))
			{
				return list;
			}
			return GetNamedCore(list, name, comparison);
		}

		/// <summary>
		/// Kept apart from GetNamed so that the empty-name check runs at call time rather than
		/// being deferred.
		/// </summary>
		private static IEnumerable<HtmlAbstractor> GetNamedCore(IEnumerable<HtmlAbstractor> list, string name, StringComparison comparison)
		{
			foreach (var hap in list)
			{
				if (name.Equals(hap.Name, comparison))
				{
					yield return hap;
				}
			}
			yield break;
		}

		public static IEnumerable<HtmlAbstractor> GetNamed(this IEnumerable<HtmlAbstractor> list, string name)
		{
			return list.GetNamed(name, StringComparison.OrdinalIgnoreCase);
		}
	}
}
