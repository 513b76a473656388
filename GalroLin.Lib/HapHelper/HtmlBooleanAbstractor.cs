namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// The result of a comparison or a boolean function. It is not a number, so a predicate never
	/// takes it as a position.
	/// </summary>
	public class HtmlBooleanAbstractor : HtmlAbstractor
	{
		public static readonly HtmlBooleanAbstractor True = new HtmlBooleanAbstractor(true);
		public static readonly HtmlBooleanAbstractor False = new HtmlBooleanAbstractor(false);

		public bool Boolean { get; private set; }

		private HtmlBooleanAbstractor(bool b)
		{
			Boolean = b;
		}

		public static HtmlBooleanAbstractor FromBool(bool b)
		{
			return b ? True : False;
		}

		public override string Name
		{
			get { return ""; }
		}

		public override string Value
		{
			get { return Boolean ? "true" : "false"; }
		}

		public override bool Equals(HtmlAbstractor other)
		{
			return (other is HtmlBooleanAbstractor) && ((HtmlBooleanAbstractor)other).Boolean == Boolean;
		}

		public override string ToString()
		{
			return string.Format("Boolean: {0}", Value);
		}

		public override bool ToBool()
		{
			return Boolean;
		}
	}
}
