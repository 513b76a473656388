/*
 * Wraps an HtmlAgilityPack attribute so it can be navigated like the other abstractor nodes.
 * Siblings are the neighbouring attributes of the same owner element, found by index. The parent
 * is that owner element. Ancestors come from an element abstractor over the owner, and the root is
 * the owner document. Two instances are equal only when they wrap the same attribute.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;

namespace GalroLin.Lib.HapHelper
{
	public class HtmlAttributeAbstractor : HtmlAbstractor
	{
		public HtmlAttribute Attribute { get; set; }

		public HtmlAttributeAbstractor(HtmlAttribute attribute)
		{
			Attribute = attribute;
		}

		public override string Value
		{
			get
			{
				return Attribute.Value;
			}
		}

		public override string Name
		{
			get
			{
				return Attribute.Name;
			}
		}

		#region Abstract Methods Implementation
		public override IEnumerable<HtmlAbstractor> GetAncestors()
		{
			// The owner element counts as an ancestor of the attribute, so the "or self" form of
			// the owner's ancestor list is used.
			return new HtmlElementAbstractor(Attribute.OwnerNode).GetAncestorsOrSelf();
		}

		public override IEnumerable<HtmlAbstractor> GetNextSibling()
		{
			var el = Attribute.OwnerNode;
			var i = el.Attributes.IndexOf(Attribute);
			// With attributes a, b, c, the attribute b sits at index 1, so index 2 yields c. For
			// c, index 3 is not below the count of 3, so nothing is yielded.
			i++;
			if(i < el.Attributes.Count)
			{
				yield return new HtmlAttributeAbstractor(el.Attributes[i]);
			}
		}

		public override IEnumerable<HtmlAbstractor> GetNext()
		{
			return GetNextSibling();
		}
		
		public override IEnumerable<HtmlAbstractor> GetParent()
		{
			yield return new HtmlElementAbstractor(Attribute.OwnerNode);
		}

		public override IEnumerable<HtmlAbstractor> GetPreviousSibling()
		{
			var el = Attribute.OwnerNode;
			var i = el.Attributes.IndexOf(Attribute);
			i--;
			// The first attribute has index 0, which becomes -1 and yields nothing.
			if(i >= 0)
			{
				yield return new HtmlAttributeAbstractor(el.Attributes[i]);
			}
		}

		public override IEnumerable<HtmlAbstractor> GetRoot()
		{
			yield return new HtmlDocumentAbstractor(Attribute.OwnerDocument);
		}

		public override bool Equals(HtmlAbstractor other)
		{
			var ret = false;
			if(other is HtmlAttributeAbstractor)
			{
				var att = (HtmlAttributeAbstractor) other;
				// This compares the wrapped attribute objects with ==, not their names or values.
				ret = (att.Attribute == Attribute);
			}
			return ret;
		}

	    public override string ToString()
        {
            return string.Format("Attribute: {0}='{1}'", Attribute.Name, Attribute.Value);
        }
        #endregion

	}
}
