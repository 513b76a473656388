/*
 * Evaluating a string literal ignores the context and yields a single HtmlStringAbstractor
 * carrying the text; Dump prints the text one level below the node.
 */
using System.Collections.Generic;

namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// A string literal of the query.
	/// </summary>
	public class StringNode : XPathNode
	{
		public string String { get; set; }

		public override void Dump(int indent)
		{
			base.Dump(indent);
			DumpString(indent + 1, "String: {0}", String);
		}

		protected override IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context)
		{
			yield return new HtmlStringAbstractor(String);
		}
	}
}
