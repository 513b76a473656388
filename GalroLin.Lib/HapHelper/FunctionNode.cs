/*
 * Evaluates a named function call inside an XPath-style expression tree over HTML abstractors.
 * InnerGetRelevant picks one private evaluator by Name. Each evaluator resolves its argument nodes
 * through GetRelevant, usually against the same context and usually keeping only the first result,
 * then yields one string, number or boolean abstractor, or for if and se-contextchange an
 * argument's own result, which may be null. Because the evaluators are iterator methods, argument
 * checks and thrown exceptions happen only when the returned sequence is enumerated, not when
 * InnerGetRelevant returns. An argument with no result generally becomes an empty string, 0, false
 * or -1 instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

namespace GalroLin.Lib.HapHelper
{
    /// <summary>
    /// Represents a function that can be evaluate
    /// </summary>
    public class FunctionNode : XPathNode
    {
        /// <summary>
        /// The namespace that this function belongs to
        /// </summary>
        public string Prefix { get; set; }

        /// <summary>
        /// the name of the function
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Any arguments that the function might have.
        /// </summary>
        public IList<XPathNode> Args { get; set; }

        /// <summary>
        /// Instantiate a new function node
        /// </summary>
        /// <param name="prefix">the namespace that this function belongs to</param>
        /// <param name="name">The name of the function</param>
        /// <param name="args">Any arguments that the function might have.</param>
        public FunctionNode(string prefix, string name, IList<XPathNode> args)
        {
            // Args is stored as given. Every evaluator except true, false, se-version and
            // element-position reads Args or Args.Count, so those need a non-null list.
            Prefix = prefix;
            Name = name;
            Args = args;
        }

        /// <summary>
        /// Find all of the HtmlAbstractors that are relevent.
        /// </summary>
        /// <param name="context">The current context</param>
        /// <returns>The list of HtmlAbstractors that are relevent.</returns>
        protected override IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context)
        {
            IEnumerable<HtmlAbstractor> result = null;
            // Names are compared exactly and case-sensitively, and Prefix is never consulted, so a
            // prefixed call with a known name runs the same function as the bare name.
            if (Name == "count")
            {
                result = CountFunction(context);
            }
            else if (Name == "local-name")
            {
                result = NameFunction(context);
            }
            else if (Name == "element-position")
            {
                result = PositionFunction(context);
            }
            else if (Name == "concat")
            {
                result = ConcatFunction(context);
            }
            else if (Name == "contains")
            {
                result = ContainsFunction(context);
            }
            else if (Name == "normalize-space")
            {
                result = TrimFunction(context);
            }
            else if (Name == "starts-with")
            {
                result = StartsWithFunction(context);
            }
            else if (Name == "string")
            {
                result = StringFunction(context);
            }
            else if (Name == "string-length")
            {
                result = StringLengthFunction(context);
            }
            else if (Name == "substring")
            {
                result = SubstringFunction(context);
            }
            else if (Name == "boolean")
            {
                result = BooleanFunction(context);
            }
            else if (Name == "true")
            {
                result = TrueFunction(context);
            }
            else if (Name == "false")
            {
                result = FalseFunction(context);
            }
            else if (Name == "not")
            {
                result = NotFunction(context);
            }
            else if (Name == "number")
            {
                result = NumberFunction(context);
            }
            else if (Name == "se-upper")
            {
                result = UpperFunction(context);
            }
            else if (Name == "se-lower")
            {
                result = LowerFunction(context);
            }
            else if (Name == "se-stopif")
            {
                result = StopIfFunction(context);
            }
            else if (Name == "se-stringindexof")
            {
                result = StringIndexOfFunction(context);
            }
            else if (Name == "se-contextchange")
            {
                result = ContextChangeFunction(context);
            }
            else if (Name == "se-regex")
            {
                result = RegexFunction(context);
            }
            else if (Name == "se-outerhtml")
            {
                result = OuterHtmlFunction(context);
            }
            else if (Name == "se-innerhtml")
            {
                result = InnerHtmlFunction(context);
            }
            else if (Name == "se-version")
            {
                result = VersionFunction(context);
            }
            else if (Name == "if")
            {
                result = IfFunction(context);
            }
            else
            {
                // An unrecognised name yields an empty sequence rather than throwing, so a
                // misspelt function silently matches nothing.
                result = EmptyAbstractorArray;
            }

            return result;
        }

        private IEnumerable<HtmlAbstractor> IfFunction(HtmlAbstractor context)
        {
            // All three arguments are resolved before the condition is tested, so both branch
            // arguments have GetRelevant called on them whichever branch is taken.
            ValidateArgCount(3);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();
            HtmlAbstractor arg2 = Args[1].GetRelevant(context).FirstOrDefault();
            HtmlAbstractor arg3 = Args[2].GetRelevant(context).FirstOrDefault();

            bool val = false;
            // A condition with no result counts as false, so if(x, a, b) with an empty x yields b.
            // The chosen branch is yielded as is, which is null when that argument had no result.
            if (arg1 != null)
                val = arg1.ToBool();

            if (val)
                yield return arg2;
            else
                yield return arg3;
        }

        private IEnumerable<HtmlAbstractor> VersionFunction(HtmlAbstractor context)
        {
            // Takes no arguments and ignores the context; it always yields the library's XPath
            // version as a number.
            yield return new HtmlNumberAbstractor(HapExtensions.GalroLinXPathVersion);
        }

        private IEnumerable<HtmlAbstractor> OuterHtmlFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            // OfType drops non-element results, so the first element in the argument's result is
            // used even when strings or numbers come before it. If there is none, the result is an
            // empty string.
            HtmlElementAbstractor abs = Args[0].GetRelevant(context).OfType<HtmlElementAbstractor>().FirstOrDefault();

            string val;
            if (abs == null)
                val = "";
            else
                val = abs.Element.OuterHtml;

            yield return new HtmlStringAbstractor(val);
        }
        private IEnumerable<HtmlAbstractor> InnerHtmlFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            // Same selection as se-outerhtml, but yields the element's inner markup, which
            // excludes the element's own tags.
            HtmlElementAbstractor abs = Args[0].GetRelevant(context).OfType<HtmlElementAbstractor>().FirstOrDefault();

            string val;
            if (abs == null)
                val = "";
            else
                val = abs.Element.InnerHtml;

            yield return new HtmlStringAbstractor(val);

        }


        private IEnumerable<HtmlAbstractor> RegexFunction(HtmlAbstractor context)
        {
            ValidateArgCount(2);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();
            HtmlAbstractor arg2 = Args[1].GetRelevant(context).FirstOrDefault();
            // The optional third argument names a capture group. When it is absent, the whole
            // match is returned.
            HtmlAbstractor arg3 = Args.Count > 2 ? Args[2].GetRelevant(context).FirstOrDefault() : null;

            string val;
            if (arg1 == null || arg2 == null)
            {
                val = "";
            }
            else
            {
                // The pattern is built anew from the second argument's Value each time the result
                // is enumerated. An invalid pattern throws ArgumentException. If nothing matches,
                // Match(...).Value is empty, so se-regex("id-42", "\d+") gives "42" and
                // se-regex("id", "\d+") gives "".
                Regex regex = new Regex(arg2.Value);
                if (arg3 == null)
                {
                    val = regex.Match(arg1.Value).Value;
                }
                else
                {
                    // The group is looked up by arg3's string Value. A name that is not in the
                    // pattern, or a group that did not take part in the match, gives an empty
                    // string instead of throwing.
                    val = regex.Match(arg1.Value).Groups[arg3.Value].Value;
                }
            }
            yield return new HtmlStringAbstractor(val);
        }

        private IEnumerable<HtmlAbstractor> ContextChangeFunction(HtmlAbstractor context)
        {
            //changes the context

            ValidateArgCount(2);

            // Only the first result of the first argument becomes the new context. If it has none,
            // the second argument is evaluated with a null context.
            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            HtmlAbstractor arg2 = Args[1].GetRelevant(arg1).FirstOrDefault();

            //keep in mind, context is being changed for the rest of this relative path.
            yield return arg2;

        }

        private IEnumerable<HtmlAbstractor> StringIndexOfFunction(HtmlAbstractor context)
        {

            ValidateArgCount(2);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();
            HtmlAbstractor arg2 = Args[1].GetRelevant(context).FirstOrDefault();
            // The optional third argument is a start index. It must be a number abstractor; a
            // string such as "3" leaves the result at -1.
            HtmlAbstractor arg3 = Args.Count > 2 ? Args[2].GetRelevant(context).FirstOrDefault() : null;

            int val = -1;
            if (arg1 == null || arg2 == null)
            {
                val = -1;
            }
            else
            {
                if (arg3 == null)
                {
                    // The one-argument IndexOf(string) overload compares using the current
                    // culture. For example, searching "abcabc" for "c" gives 2, and with start 3
                    // it gives 5.
                    val = arg1.Value.IndexOf(arg2.Value);
                }
                else if (arg3 is HtmlNumberAbstractor)
                {
                    HtmlNumberAbstractor arg3Num = (HtmlNumberAbstractor)arg3;
                    // The number is truncated toward zero, so 2.9 starts the search at 2. It is
                    // clamped into the string as substring's start is, so a start past the end
                    // finds nothing and a negative one searches from 0.
                    int start = Math.Min(Math.Max((int)arg3Num.Number, 0), arg1.Value.Length);
                    val = arg1.Value.IndexOf(arg2.Value, start);
                }
            }
            // The index is zero-based, and -1 means not found, a missing input, or a start that is
            // not a number.
            yield return new HtmlNumberAbstractor(val);
        }

        private IEnumerable<HtmlAbstractor> StopIfFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            bool val = false;
            if (arg1 != null)
                val = arg1.ToBool();

            // A true condition throws SoftStopException when enumerated. Otherwise it yields True,
            // so a passing stop check reads as true in any enclosing expression.
            if (val)
                throw new SoftStopException();
            else
                yield return HtmlBooleanAbstractor.True;
        }

        private IEnumerable<HtmlAbstractor> LowerFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            string val;
            // ToLower and ToUpper use the current culture. A missing argument gives an empty
            // string, not an error.
            if (arg1 == null)
                val = "";
            else
                val = arg1.Value.ToLower();

            yield return new HtmlStringAbstractor(val);
        }

        private IEnumerable<HtmlAbstractor> UpperFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            string val;
            if (arg1 == null)
                val = "";
            else
                val = arg1.Value.ToUpper();

            yield return new HtmlStringAbstractor(val);
        }

        private IEnumerable<HtmlAbstractor> NumberFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg = Args[0].GetRelevant(context).FirstOrDefault();
            double val = 0;
            if (arg != null)
            {
                string str = arg.Value;
                // When parsing fails, TryParse sets val to 0, so non-numeric text gives 0 rather
                // than NaN. The allowed styles exclude thousands separators, so "1,000" gives 0,
                // while " -1.5e2 " gives -150 under the invariant culture.
                double.TryParse(str,
                                NumberStyles.AllowLeadingSign |
                                NumberStyles.AllowDecimalPoint |
                                NumberStyles.AllowExponent |
                                NumberStyles.AllowLeadingWhite |
                                NumberStyles.AllowTrailingWhite,
                                CultureInfo.InvariantCulture,
                                out val);
            }
            yield return new HtmlNumberAbstractor(val);
        }

        private IEnumerable<HtmlAbstractor> NotFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            bool val = false;
            if (arg1 != null)
                val = arg1.ToBool();

            // A missing argument counts as false, so not() of an empty result is true.
            yield return HtmlBooleanAbstractor.FromBool(!val);
        }

        private IEnumerable<HtmlAbstractor> FalseFunction(HtmlAbstractor context)
        {
            yield return HtmlBooleanAbstractor.False;
        }

        private IEnumerable<HtmlAbstractor> TrueFunction(HtmlAbstractor context)
        {
            yield return HtmlBooleanAbstractor.True;
        }

        private IEnumerable<HtmlAbstractor> BooleanFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            bool val = false;
            // Truthiness comes from the abstractor's own ToBool. Only a missing argument is forced
            // to false here.
            if (arg1 != null)
                val = arg1.ToBool();

            yield return HtmlBooleanAbstractor.FromBool(val);
        }

        private IEnumerable<HtmlAbstractor> SubstringFunction(HtmlAbstractor context)
        {
            ValidateArgCount(2);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();
            HtmlAbstractor arg2 = Args[1].GetRelevant(context).FirstOrDefault();
            HtmlAbstractor arg3 = Args.Count > 2 ? Args[2].GetRelevant(context).FirstOrDefault() : null;

            string str;
            // The start must already be a number abstractor. A numeric string such as "2" makes
            // the whole result an empty string.
            if (arg1 == null || arg2 == null || !(arg2 is HtmlNumberAbstractor))
            {
                str = "";
            }
            else
            {
                HtmlNumberAbstractor arg2Num = (HtmlNumberAbstractor)arg2;
                // The start is a zero-based index truncated toward zero, so 1.9 becomes 1.
                int val = (int)arg2Num.Number;
                // An out-of-range start is pulled back to the last character, so "hello" with
                // start 9 becomes start 4 and yields "o". For an empty string this gives -1, which
                // the next check raises to 0.
                if (val >= arg1.Value.Length)
                    val = arg1.Value.Length - 1;
                if (val < 0)
                    val = 0;

                if (arg3 == null)
                {
                    // Without a length argument, the rest of the string from the clamped start is
                    // returned.
                    str = arg1.Value.Substring(val);
                }
                else if (arg3 is HtmlNumberAbstractor)
                {
                    HtmlNumberAbstractor arg3Num = (HtmlNumberAbstractor)arg3;
                    int length = (int)arg3Num.Number;
                    // The length is trimmed to the end of the string. For "hello" with start 3 and
                    // length 5, the length becomes 2 and the result is "lo". A negative length
                    // becomes 0.
                    if (val + length > arg1.Value.Length)
                        length = arg1.Value.Length - val;
                    if (length < 0)
                        length = 0;

                    str = arg1.Value.Substring(val, length);
                }
                else
                {
                    // A length argument that is present but not a number yields an empty string,
                    // not the rest of the string.
                    str = "";
                }
            }
            yield return new HtmlStringAbstractor(str);
        }

        private IEnumerable<HtmlAbstractor> StringLengthFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            int val;
            // A missing argument has length 0, so string-length of an empty result equals that of
            // "".
            if (arg1 == null)
                val = 0;
            else
                val = arg1.Value.Length;

            yield return new HtmlNumberAbstractor(val);
        }

        private IEnumerable<HtmlAbstractor> StringFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            string val;
            // Converts any abstractor to its Value, so numbers and booleans are yielded as their
            // string forms.
            if (arg1 == null)
                val = "";
            else
                val = arg1.Value;

            yield return new HtmlStringAbstractor(val);
        }

        private IEnumerable<HtmlAbstractor> StartsWithFunction(HtmlAbstractor context)
        {
            ValidateArgCount(2);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();
            HtmlAbstractor arg2 = Args[1].GetRelevant(context).FirstOrDefault();

            bool val;
            if (arg1 == null || arg2 == null)
                val = false;
            else
                val = arg1.Value.StartsWith(arg2.Value);

            yield return HtmlBooleanAbstractor.FromBool(val);
        }

        private IEnumerable<HtmlAbstractor> TrimFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();

            string val;
            if (arg1 == null)
                val = "";
            else
                val = arg1.Value.Trim();

            yield return new HtmlStringAbstractor(val);
        }

        private IEnumerable<HtmlAbstractor> ContainsFunction(HtmlAbstractor context)
        {
            ValidateArgCount(2);

            HtmlAbstractor arg1 = Args[0].GetRelevant(context).FirstOrDefault();
            HtmlAbstractor arg2 = Args[1].GetRelevant(context).FirstOrDefault();

            bool val;
            if (arg1 == null || arg2 == null)
                val = false;
            else
                val = arg1.Value.Contains(arg2.Value);

            yield return HtmlBooleanAbstractor.FromBool(val);
        }

        private IEnumerable<HtmlAbstractor> ConcatFunction(HtmlAbstractor context)
        {
            StringBuilder sb = new StringBuilder();
            // No minimum is checked here. With zero arguments the result is "", and arguments with
            // no result are skipped, so concat("a", missing, "b") gives "ab".
            foreach (var a in Args)
            {
                var b = a.GetRelevant(context).FirstOrDefault();
                if (b != null)
                    sb.Append(b.Value);
            }
            yield return new HtmlStringAbstractor(sb.ToString());
        }

        private IEnumerable<HtmlAbstractor> PositionFunction(HtmlAbstractor context)
        {
            int num;
            // Arguments are ignored; the position is always that of the current context.
            if (context is HtmlElementAbstractor)
            {
                var node = ((HtmlElementAbstractor)context).Element;
                if (node.ParentNode != null)
                    num = node.ParentNode.ChildNodes.IndexOf(node) + 1;
                else
                    num = 1;
            }
            else
            {
                // A context that is not an element, such as a string or number, gives -1.
                num = -1;
            }

            yield return new HtmlNumberAbstractor(num);
        }

        private IEnumerable<HtmlAbstractor> NameFunction(HtmlAbstractor context)
        {
            // This overload falls back to the context itself when no argument is given, so
            // local-name() names the current node.
            IEnumerable<HtmlAbstractor> set = GetArgRelevant(0, context);
            var abs = set.FirstOrDefault();
            string result = "";

            if (abs != null)
                result = abs.Name;

            yield return new HtmlStringAbstractor(result);
        }

        private IEnumerable<HtmlAbstractor> CountFunction(HtmlAbstractor context)
        {
            ValidateArgCount(1);

            // Unlike the other functions, count enumerates the whole sequence rather than its
            // first item, so every result of the argument is produced.
            IEnumerable<HtmlAbstractor> set = Args[0].GetRelevant(context);
            var count = set.Count();

            yield return new HtmlNumberAbstractor(count);
        }

        private void ValidateArgCount(int minCount)
        {
            // Only a minimum is enforced. Arguments beyond those a function reads are ignored, and
            // a short list throws InvalidFunctionParametersException when the result is
            // enumerated.
            if (Args.Count < minCount)
                throw new InvalidFunctionParametersException();
        }

        /// <summary>
        /// Returns def unchanged when argument i does not exist; otherwise returns the full result
        /// of that argument.
        /// </summary>
        private IEnumerable<HtmlAbstractor> GetArgRelevant(int i, HtmlAbstractor context, IEnumerable<HtmlAbstractor> def)
        {
            IEnumerable<HtmlAbstractor> result = def;

            if (i < Args.Count)
                result = Args[i].GetRelevant(context);
            return result;
        }

        /// <summary>
        /// An absent argument becomes a one-item set holding the context, which gives the
        /// XPath-style default of "the current node".
        /// </summary>
        private IEnumerable<HtmlAbstractor> GetArgRelevant(int i, HtmlAbstractor context)
        {
            IEnumerable<HtmlAbstractor> result = null;
            if (i < Args.Count)
                result = (Args[i].GetRelevant(context));
            else
                result = new HtmlAbstractor[] { context };

            return result;
        }
    }
}
