/*
 * Wraps an HtmlAgilityPack node so the XPath evaluation code can walk the HTML tree through the
 * shared HtmlAbstractor interface. Every navigation method is a lazy iterator that wraps each node
 * it reaches in a new abstractor, so nothing is walked until the result is enumerated. Axes with
 * at most one result yield zero or one item rather than null. Equality compares the wrapped nodes,
 * not the wrapper objects.
 */
using System;
using System.Collections.Generic;
using System.Web;
using HtmlAgilityPack;

namespace GalroLin.Lib.HapHelper
{
    public class HtmlElementAbstractor : HtmlAbstractor
    {
        /// <summary>
        /// The wrapped node, read afresh by every member, so reassigning it changes what later
        /// calls return.
        /// </summary>
        public HtmlNode Element { get; set; }
        public HtmlElementAbstractor(HtmlNode element)
        {
            Element = element;
        }

        public override string Value
        {
            get
            {
                // InnerText keeps entities, so decoding turns "&amp;" into "&" before string
                // comparisons.
                return HttpUtility.HtmlDecode(Element.InnerText);
            }
        }
        public override string Name
        {
            get
            {
                return Element.Name;
            }
        }

        /// <summary>
        /// Walks ParentNode upward, nearest parent first, and stops after the topmost node that has
        /// no parent.
        /// </summary>
        public override IEnumerable<HtmlAbstractor> GetAncestors()
        {
            var el = Element.ParentNode;
            while (el != null)
            {
                yield return new HtmlElementAbstractor(el);
                el = el.ParentNode;
            }
        }

        public override IEnumerable<HtmlAbstractor> GetAttributes()
        {
            foreach (var att in Element.Attributes)
                yield return new HtmlAttributeAbstractor(att);
        }

        /// <summary>
        /// ChildNodes holds text and comment nodes as well as elements, and each of them is wrapped
        /// as an element abstractor.
        /// </summary>
        public override IEnumerable<HtmlAbstractor> GetChildren()
        {
            foreach (var el in Element.ChildNodes)
                yield return new HtmlElementAbstractor(el);
        }

        /// <summary>
        /// Descendants() does not include this node itself.
        /// </summary>
        public override IEnumerable<HtmlAbstractor> GetDescendants()
        {
            foreach (var el in Element.Descendants())
            {
                yield return new HtmlElementAbstractor(el);
            }
        }

        public override IEnumerable<HtmlAbstractor> GetNextSibling()
        {
            var next = Element.NextSibling;
            if (next != null)
                yield return new HtmlElementAbstractor(next);
        }

        /// <summary>
        /// Walks forward in document order from this node to the end of the document: first child,
        /// else next sibling, else the next sibling of the nearest ancestor that has one. For
        /// &lt;a&gt;&lt;b/&gt;&lt;/a&gt;&lt;c/&gt;, starting at b there is no child or sibling, so
        /// the climb reaches a and yields c. The start node is excluded, but its own descendants
        /// are included.
        /// </summary>
        public override IEnumerable<HtmlAbstractor> GetNext()
        {
            HtmlNode current = Element;
            HtmlNode previous = null;

            while (current != null)
            {
                previous = current;

                // chil
                current = current.FirstChild;
                if (current == null)
                {
                    // sib
                    current = previous.NextSibling;
                }

                if (current == null)
                {
                    // If no ancestor has a next sibling, p ends as null and current stays null,
                    // which ends the outer loop.
                    var p = previous.ParentNode;
                    while (p != null && p.NextSibling == null)
                        p = p.ParentNode;
                    
                    if (p != null)
                        current = p.NextSibling;
                }

                // Needed because current is null on the final pass.
                if (current != null)
                    yield return new HtmlElementAbstractor(current);
            }
        }

        public override IEnumerable<HtmlAbstractor> GetPreviousSibling()
        {
            var prev = Element.PreviousSibling;
            if (prev != null)
                yield return new HtmlElementAbstractor(prev);
        }

        public override IEnumerable<HtmlAbstractor> GetParent()
        {
            var el = Element.ParentNode;
            if (el != null)
                yield return new HtmlElementAbstractor(el);
        }

        /// <summary>
        /// Yields the owning document, not the topmost element.
        /// </summary>
        public override IEnumerable<HtmlAbstractor> GetRoot()
        {
            yield return new HtmlDocumentAbstractor(Element.OwnerDocument);
        }

        /// <summary>
        /// Compares node references, so two wrappers made by separate calls for the same node are
        /// equal. Attribute or document abstractors never equal an element.
        /// </summary>
        public override bool Equals(HtmlAbstractor other)
        {
            Boolean match = false;
            if (other is HtmlElementAbstractor)
                match = ((HtmlElementAbstractor)other).Element == Element;
            return match;
        }

        public override string ToString()
        {
            return string.Format("Element: Tag={0}",Element.Name);
        }
    }
}
