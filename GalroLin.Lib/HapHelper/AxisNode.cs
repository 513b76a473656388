using System.Collections.Generic;
using System.Xml.XPath;
using CodePlex.XPathParser;
namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// One location step of a parsed query: picks nodes along Axis from the context, then keeps
	/// those whose name matches Name, ignoring case.
	/// </summary>
	public class AxisNode : XPathNode
	{
		public XPathAxis Axis
		{
			get;
			set;
		}

		public XPathNodeType NodeType
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public override void Dump(int indent)
		{
			base.Dump(indent);
			base.DumpString(indent + 1, "Axis: {0}", new object[]
			{
				this.Axis
			});
			base.DumpString(indent + 1, "NodeType: {0}", new object[]
			{
				this.NodeType
			});
			base.DumpString(indent + 1, "Name: {0}", new object[]
			{
				this.Name
			});
		}

		protected override IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context)
		{
			IEnumerable<HtmlAbstractor> enumerable;
			// A null context yields an empty result rather than throwing, so later steps can chain
			// without checks.
			if (context == null)
			{
				enumerable = XPathNode.EmptyAbstractorArray;
			}
			else
			{
				IEnumerable<HtmlAbstractor> ime = null;
				switch (this.Axis)
				{
				case XPathAxis.Ancestor:
					ime = context.GetAncestors();
					break;
				case XPathAxis.AncestorOrSelf:
					ime = context.GetAncestorsOrSelf();
					break;
				case XPathAxis.Attribute:
					ime = context.GetAttributes();
					break;
				case XPathAxis.Child:
					ime = context.GetChildren();
					break;
				case XPathAxis.Descendant:
					ime = context.GetDescendants();
					break;
				case XPathAxis.DescendantOrSelf:
					ime = context.GetDescendantsOrSelf();
					break;
				case XPathAxis.FollowingSibling:
					ime = context.GetNextSibling();
					break;
				case XPathAxis.Following:
					ime = context.GetNext();
					break;
				case XPathAxis.Parent:
					ime = context.GetParent();
					break;
				case XPathAxis.PrecedingSibling:
					ime = context.GetPreviousSibling();
					break;
				case XPathAxis.Self:
					ime = context.GetSelf();
					break;
				case XPathAxis.Root:
					ime = context.GetRoot();
					break;
				// Unknown and any axis not listed leave ime null, which falls through to the empty
				// result below.
				case XPathAxis.Unknown:
					break;
				}
				if (ime == null)
				{
					enumerable = XPathNode.EmptyAbstractorArray;
				}
				else
				{
					// An empty or null Name keeps every node on the axis, which is how wildcard
					// steps match.
					enumerable = ime.GetNamed(this.Name);
				}
			}
			return enumerable;
		}
	}
}
