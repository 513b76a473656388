/*
 * Filters the nodes that a child expression selects. A numeric condition picks one node by its
 * 1-based position. Otherwise each node is kept when the first result of the condition, evaluated
 * on that node, converts to true.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalroLin.Lib.HapHelper
{
	public class PredicateNode : XPathNode
	{
		public PredicateNode()
		{
		}
		
		public XPathNode Node {get;set;}
		public XPathNode Condition {get;set;}
		
		public override void Dump(int indent)
		{
			base.Dump(indent);
			DumpString(indent + 1, "Node:");
			Node.Dump(indent+2);
			DumpString(indent + 1, "Condition:");
			Condition.Dump(indent + 2);
		}

		protected override IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context)
		{
			// The condition is first evaluated with no context, to find out whether it is a plain
			// number.
			var cond_relevs = Condition.GetRelevant(null);
			var num = cond_relevs.OfType<HtmlNumberAbstractor>().FirstOrDefault();
			var relev = Node.GetRelevant(context);
			if(num != null)
			{
				// Position 2 maps to element index 1. A position that is out of range yields
				// nothing.
				var el = relev.ElementAtOrDefault((int) num.Number-1);
				if(el != null) yield return el;
			}
			else
			{
				foreach(var el in relev)
				{
					var res = Condition.GetRelevant(el).FirstOrDefault();
					if(res != null && res.ToBool()) yield return el;
				}
		 	}
		}
	}
}
