/*
 * Wraps a plain string as an XPath value. It has an empty name, its Value is the string itself,
 * and it counts as true only when the string is non-empty. It equals another string value with the
 * same text, or a number value whose Value text matches exactly.
 */
namespace GalroLin.Lib.HapHelper
{
	public class HtmlStringAbstractor : HtmlAbstractor
	{
		public static readonly HtmlStringAbstractor EmptyString = new HtmlStringAbstractor("");

		public string String
		{
			get;
			set;
		}

		public override string Name
		{
			get
			{
				return "";
			}
		}

		public override string Value
		{
			get
			{
				return this.String;
			}
		}

		public HtmlStringAbstractor(string s)
		{
			this.String = s;
		}

		public override bool Equals(HtmlAbstractor other)
		{
			bool result;
			if (other is HtmlStringAbstractor)
			{
				// Uses ordinal string equality, so two null strings are equal.
				result = (((HtmlStringAbstractor)other).String == this.String);
			}
			else
			{
				if (other is HtmlNumberAbstractor)
				{
					result = this.Equals(new HtmlStringAbstractor(((HtmlNumberAbstractor)other).Value));
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		public override string ToString()
		{
			return string.Format("String: {0}", this.String);
		}

		public override bool ToBool()
		{
			// Both null and "" count as false.
			return !string.IsNullOrEmpty(this.String);
		}
	}
}
