/*
 * Evaluating a number literal ignores the context and yields a single HtmlNumberAbstractor
 * carrying the number; Dump prints the number one level below the node.
 */
using System.Collections.Generic;

namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// A number literal of the query.
	/// </summary>
	public class NumberNode : XPathNode
	{
		public double Number { get; set; }

		public override void Dump(int indent)
		{
			base.Dump(indent);
			DumpString(indent + 1, "Number: {0}", Number);
		}

		protected override IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context)
		{
			yield return new HtmlNumberAbstractor(Number);
		}
	}
}
