using System.Collections.Generic;
using System.Diagnostics;

namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// A node of a parsed query tree; evaluating it against a context gives the matching items.
	/// </summary>
	public abstract class XPathNode
	{
		public static readonly HtmlAbstractor[] EmptyAbstractorArray = new HtmlAbstractor[0];

		/// <summary>
		/// Never null: a node that gives no result gives an empty sequence.
		/// </summary>
		public IEnumerable<HtmlAbstractor> GetRelevant(HtmlAbstractor context)
		{
			return InnerGetRelevant(context) ?? EmptyAbstractorArray;
		}

		protected abstract IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context);

		/// <summary>
		/// Writes the tree below this node to the debug output, one level of indent a level.
		/// </summary>
		public virtual void Dump(int indent)
		{
			DumpString(indent, "{0}", GetType().Name);
		}

		public virtual void DumpString(int indent, string format, params object[] args)
		{
			Debug.WriteLine(new string(' ', indent * 2) + string.Format(format, args));
		}
	}
}
