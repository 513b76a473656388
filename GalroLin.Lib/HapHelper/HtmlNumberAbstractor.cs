using System;
using System.Globalization;

namespace GalroLin.Lib.HapHelper
{
  /// <summary>
  /// Represents a number inside the hierarchy
  /// </summary>
  public class HtmlNumberAbstractor : HtmlAbstractor
  {
    /// <summary>
    /// Gets/Sets the actual number
    /// </summary>
    /// <value>The number.</value>
    public double Number { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="HtmlNumberAbstractor" /> class.
    /// </summary>
    /// <param name="d">The number value.</param>
    public HtmlNumberAbstractor(double d)
    {
      Number = d;
    }

    /// <summary>
    /// Name of the property (empty)
    /// </summary>
    public override string Name
    {
      get { return ""; }
    }

    /// <summary>
    /// Gets the value of the property (as string)
    /// </summary>
    public override string Value
    {
      // Invariant culture keeps the decimal point a dot whatever the phone's locale, so 2.5 always
      // reads back as "2.5" and parses again in FromAbstractor.
      get { return Number.ToString(CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Creates a <see cref="HtmlNumberAbstractor" />Number element from a <see cref="HtmlAbstractor" />
    /// </summary>
    /// <param name="a">The HtmlAbstractor</param>
    /// <returns>the new HtmlNumberAbstractor, or null if the abstractor was no valid number.</returns>
    public static HtmlNumberAbstractor FromAbstractor(HtmlAbstractor a)
    {
      // An existing number is returned as the same instance, not copied.
      if (a is HtmlNumberAbstractor)
        return (HtmlNumberAbstractor) a;

      HtmlNumberAbstractor ret = null;
      double numVal;
      // NumberStyles.Float accepts surrounding whitespace, a sign, a decimal point and an
      // exponent, but no thousands separators, so "1e3" gives 1000 while "1,000" gives null.
      if (double.TryParse(a.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out numVal))
      {
        ret = new HtmlNumberAbstractor(numVal);
      }

      return ret;
    }

    #region Abstract Methods Implementation

    /// <summary>
    /// Tests abstractor for equality
    /// </summary>
    /// <param name="other">The other abstractor.</param>
    /// <returns><c>true</c> if both are equal; otherwise <c>false</c>.</returns>
    public override bool Equals(HtmlAbstractor other)
    {
      var ret = false;

      // if other is also a number, just copare numbers
      if (other is HtmlNumberAbstractor)
        ret = ((HtmlNumberAbstractor) other).Number == Number;

      // ok, maybe the other is a string that represents a number
      else
      {
        double other_double;
        // A string counts as equal only when it parses as a number, so "2.0" equals 2 but "abc"
        // never equals any number; other abstractor kinds are always unequal.
        if ((other is HtmlStringAbstractor) && double.TryParse(((HtmlStringAbstractor) other).String, NumberStyles.Float, CultureInfo.InvariantCulture, out other_double))
        {
          ret = (other_double == Number);
        }
      }

      return ret;
    }

    /// <summary>
    /// For debugging purposes
    /// </summary>
    public override string ToString()
    {
      return string.Format("Number: {0}", Number);
    }

    public override bool ToBool()
    {
      // Only positive values are true, so zero, negatives and NaN all count as false.
      return Number > 0;
    }

    #endregion
  }
}
