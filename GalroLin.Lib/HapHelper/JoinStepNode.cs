using System.Collections.Generic;

namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// Two steps of a path: each result of Left, in order, is the context of Right.
	/// </summary>
	public class JoinStepNode : XPathNode
	{
		public XPathNode Left { get; set; }
		public XPathNode Right { get; set; }

		public override void Dump(int indent)
		{
			base.Dump(indent);
			DumpString(indent + 1, "Left:");
			Left.Dump(indent + 2);
			DumpString(indent + 1, "Right:");
			Right.Dump(indent + 2);
		}

		protected override IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context)
		{
			foreach (var l in Left.GetRelevant(context))
			{
				foreach (var r in Right.GetRelevant(l))
				{
					yield return r;
				}
			}
		}
	}
}
