/*
 * Implements one XPath location step over the HTML abstraction: for a given context it collects
 * the nodes along its Axis and keeps those whose name matches Name. A null context, or an axis
 * with no matching case, gives the shared empty array. Filtering goes through GetNamed in
 * HapExtensions. Dump prints this step's settings beneath the base output.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using CodePlex.XPathParser;
namespace GalroLin.Lib.HapHelper
{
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

		/// <summary>
		/// Writes the base node's output first, then this step's three properties one indent level
		/// deeper.
		/// </summary>
		public override void Dump(int indent)
		{
			base.Dump(indent);
			base.DumpString(indent + 1, "Axis: {0}", this.Axis);
			base.DumpString(indent + 1, "NodeType: {0}", this.NodeType);
			base.DumpString(indent + 1, "Name: {0}", this.Name);
		}

		protected override IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context)
		{
			IEnumerable<HtmlAbstractor> enumerable;
			// A missing context gives an empty result rather than throwing.
			if (context == null)
			{
				enumerable = XPathNode.EmptyAbstractorArray;
			}
			else
			{
				IEnumerable<HtmlAbstractor> axisNodes = null;
				switch (this.Axis)
				{
				case XPathAxis.Ancestor:
					axisNodes = context.GetAncestors();
					break;
				case XPathAxis.AncestorOrSelf:
					axisNodes = context.GetAncestorsOrSelf();
					break;
				case XPathAxis.Attribute:
					axisNodes = context.GetAttributes();
					break;
				case XPathAxis.Child:
					axisNodes = context.GetChildren();
					break;
				case XPathAxis.Descendant:
					axisNodes = context.GetDescendants();
					break;
				case XPathAxis.DescendantOrSelf:
					axisNodes = context.GetDescendantsOrSelf();
					break;
				case XPathAxis.FollowingSibling:
					axisNodes = context.GetNextSibling();
					break;
				case XPathAxis.Following:
					axisNodes = context.GetNext();
					break;
				case XPathAxis.Parent:
					axisNodes = context.GetParent();
					break;
				case XPathAxis.PrecedingSibling:
					axisNodes = context.GetPreviousSibling();
					break;
				case XPathAxis.Self:
					axisNodes = context.GetSelf();
					break;
				case XPathAxis.Root:
					axisNodes = context.GetRoot();
					break;
				// Unknown and any axis not listed leave axisNodes null, which falls through to the
				// empty result below.
				case XPathAxis.Unknown:
					break;
				}
				if (axisNodes == null)
				{
					enumerable = XPathNode.EmptyAbstractorArray;
				}
				else
				{
					// The comparison ignores case, and a null or empty Name keeps every node, so a
					// step with Name "" on the Child axis returns all children.
					enumerable = axisNodes.GetNamed(this.Name);
				}
			}
			return enumerable;
		}
	}
}
