using System.Collections.Generic;
using System.Linq;

namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// One item of a query's result: an element, attribute or document of the page, or a number,
	/// string or boolean that a query computes. The axis methods give nothing unless a subclass
	/// walks the page.
	/// </summary>
	public abstract class HtmlAbstractor
	{
		public abstract string Name { get; }

		public abstract string Value { get; }

		public virtual IEnumerable<HtmlAbstractor> GetAncestors()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public virtual IEnumerable<HtmlAbstractor> GetAncestorsOrSelf()
		{
			return GetSelf().Concat(GetAncestors());
		}

		public virtual IEnumerable<HtmlAbstractor> GetAttributes()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public virtual IEnumerable<HtmlAbstractor> GetChildren()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public virtual IEnumerable<HtmlAbstractor> GetDescendants()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public virtual IEnumerable<HtmlAbstractor> GetDescendantsOrSelf()
		{
			return GetSelf().Concat(GetDescendants());
		}

		public virtual IEnumerable<HtmlAbstractor> GetNextSibling()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public virtual IEnumerable<HtmlAbstractor> GetNext()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public virtual IEnumerable<HtmlAbstractor> GetParent()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public virtual IEnumerable<HtmlAbstractor> GetPreviousSibling()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public virtual IEnumerable<HtmlAbstractor> GetSelf()
		{
			yield return this;
		}

		public virtual IEnumerable<HtmlAbstractor> GetRoot()
		{
			return XPathNode.EmptyAbstractorArray;
		}

		public abstract bool Equals(HtmlAbstractor other);

		/// <summary>
		/// A found element or attribute counts as true; numbers, strings and booleans have rules of
		/// their own.
		/// </summary>
		public virtual bool ToBool()
		{
			return true;
		}
	}
}
