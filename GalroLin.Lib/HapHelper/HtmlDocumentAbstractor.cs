using System.Collections.Generic;
using System.Web;
using HtmlAgilityPack;

namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// The root of a page: what the root step of a query starts from. Its children and descendants
	/// are those of the document node.
	/// </summary>
	public class HtmlDocumentAbstractor : HtmlAbstractor
	{
		public HtmlDocument Document { get; set; }

		public HtmlDocumentAbstractor(HtmlDocument document)
		{
			Document = document;
		}

		public override string Name
		{
			get
			{
				return Document.DocumentNode.Name;
			}
		}

		public override string Value
		{
			get
			{
				return HttpUtility.HtmlDecode(Document.DocumentNode.InnerText);
			}
		}

		public override IEnumerable<HtmlAbstractor> GetChildren()
		{
			return new HtmlElementAbstractor(Document.DocumentNode).GetChildren();
		}

		public override IEnumerable<HtmlAbstractor> GetDescendants()
		{
			return new HtmlElementAbstractor(Document.DocumentNode).GetDescendants();
		}

		public override IEnumerable<HtmlAbstractor> GetRoot()
		{
			return GetSelf();
		}

		public override bool Equals(HtmlAbstractor other)
		{
			var ret = false;
			if (other is HtmlDocumentAbstractor)
				ret = ((HtmlDocumentAbstractor)other).Document == Document;
			return ret;
		}

		public override string ToString()
		{
			return "Document";
		}
	}
}
