/*
 * Evaluates the operator nodes of a parsed XPath expression tree against HtmlAbstractor sequences.
 * InnerGetRelevant first obtains both operand sequences for the same context and then dispatches
 * on Operator to a helper. Arithmetic helpers use the first number found on each side. Comparisons
 * use the first item on each side and choose numeric or string comparison. And and Or report truth
 * by yielding True and falsity by yielding nothing. Almost every helper is an iterator, so its
 * work, including any InvalidXPathTypeException, runs only when the result is enumerated.
 */
using CodePlex.XPathParser;
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;

namespace GalroLin.Lib.HapHelper
{
    public class OperatorNode : XPathNode
    {
        /// <summary>
        /// Either operand may be null; InnerGetRelevant then passes the helper a null sequence
        /// instead of evaluating that operand.
        /// </summary>
        public XPathNode Left { get; set; }
        public XPathNode Right { get; set; }

        public XPathOperator Operator { get; set; }

        /// <summary>
        /// Prints the operator and then each operand two levels deeper, writing "(null)" for a
        /// missing operand so the tree shape stays readable.
        /// </summary>
        public override void Dump(int indent)
        {
            base.Dump(indent);
            DumpString(indent + 1, "Operator: {0}", Operator);
            DumpString(indent + 1, "Left:");
            if (Left == null)
                DumpString(indent + 2, "(null)");
            else
                Left.Dump(indent + 2);
            DumpString(indent + 1, "Right:");
            if (Right == null)
                DumpString(indent + 2, "(null)");
            else
                Right.Dump(indent + 2);
        }

        /// <summary>
        /// Both operand sequences are obtained before dispatch, even for And and Or. An operator
        /// missing from the switch leaves retEnum null, and null is returned.
        /// </summary>
        protected override IEnumerable<HtmlAbstractor> InnerGetRelevant(HtmlAbstractor context)
        {
            var left = Left == null ? null : Left.GetRelevant(context);
            var right = Right == null ? null : Right.GetRelevant(context);
            IEnumerable<HtmlAbstractor> retEnum = null;

            switch (Operator)
            {
                case XPathOperator.Or:
                    retEnum = OpOr(context, left, right); 
                    break;
                case XPathOperator.And:
                    retEnum = OpAnd(context, left, right);
                    break;
                case XPathOperator.Eq:
                    retEnum = OpEq(context, left, right);
                    break;
                case XPathOperator.Ne:
                    retEnum = OpNe(context, left, right);
                    break;
                case XPathOperator.Lt:
                    retEnum = OpLt(context, left, right);
                    break;
                case XPathOperator.Le:
                    retEnum = OpLe(context, left, right);
                    break;
                case XPathOperator.Gt:
                    retEnum =  OpGt(context, left, right);
                    break;
                case XPathOperator.Ge:
                    retEnum = OpGe(context, left, right);
                    break;
                case XPathOperator.Plus:
                    retEnum = OpPlus(context, left, right);
                    break;
                case XPathOperator.Minus:
                    retEnum = OpMinus(context, left, right);
                    break;
                case XPathOperator.Multiply:
                    retEnum = OpMultiply(context, left, right);
                    break;
                case XPathOperator.Divide:
                    retEnum = OpDivide(context, left, right);
                    break;
                case XPathOperator.Modulo:
                    retEnum = OpModulo(context, left, right);
                    break;
                case XPathOperator.UnaryMinus:
                    retEnum = OpUnaryMinus(context, left, right);
                    break;
                case XPathOperator.Union:
                    retEnum = OpUnion(context, left, right);
                    break;
            }

            return retEnum;
        }

        /// <summary>
        /// Yields the left items, then the right items, lazily, and skips an absent side.
        /// </summary>
        IEnumerable<HtmlAbstractor> OpUnion(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            if (left != null)
                foreach (var l in left) yield return l;
            if (right != null)
                foreach (var r in right) yield return r;
        }

        IEnumerable<HtmlAbstractor> OpUnaryMinus(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            // Negates the first number in the left operand and ignores right; for example, 3
            // becomes -3. If left holds no number, the exception is thrown on enumeration.
            var lb = left.OfType<HtmlNumberAbstractor>()
                .FirstOrDefault();

            if (lb != null)
                yield return new HtmlNumberAbstractor((-1.0) * lb.Number);
            else
                throw new InvalidXPathTypeException();
        }

        IEnumerable<HtmlAbstractor> OpModulo(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            // Both values are truncated to int before the remainder is taken, so 7.9 mod 2.5
            // becomes 7 % 2 = 1. A right value between -1 and 1 truncates to 0, and integer % then
            // throws DivideByZeroException.
            var result = NumericOperationHelper(left, right, (x, y) => (int)x % (int)y);
            yield return result;
        }

        IEnumerable<HtmlAbstractor> OpDivide(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            // Uses double division, so dividing by zero gives infinity or NaN rather than
            // throwing.
            var result = NumericOperationHelper(left, right, (x, y) => x / y);
            yield return result;
        }

        /// <summary>
        /// Takes the first HtmlNumberAbstractor on each side and skips items of other types rather
        /// than converting them. For example, left [text, 4] and right [2] under subtraction give
        /// 2. If either side has no number, the method throws.
        /// </summary>
        static HtmlAbstractor NumericOperationHelper(IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right, Func<double, double, double> op)
        {
            var l = left.OfType<HtmlNumberAbstractor>().FirstOrDefault();
            var r = right.OfType<HtmlNumberAbstractor>().FirstOrDefault();

            if (l != null && r != null)
            {
                var result = op(l.Number, r.Number);
                return new HtmlNumberAbstractor(result);
            }
            else
                throw new InvalidXPathTypeException();
        }

        IEnumerable<HtmlAbstractor> OpMultiply(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            var result = NumericOperationHelper(left, right, (x, y) => x * y);
            yield return result;
        }

        IEnumerable<HtmlAbstractor> OpMinus(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            var result = NumericOperationHelper(left, right, (x, y) => x - y);
            yield return result;
        }

        IEnumerable<HtmlAbstractor> OpPlus(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            var result = NumericOperationHelper(left, right, (x, y) => x + y);
            yield return result;
        }

        IEnumerable<HtmlAbstractor> OpGe(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            var result = CrossCoerceOperation(left, right,
                (x, y) => x >= y,
                (x, y) => x.CompareTo(y) >= 0);

            return result;
        }

        /// <summary>
        /// Always yields exactly one boolean, unlike OpAnd and OpOr, which yield nothing for false.
        /// </summary>
        IEnumerable<HtmlAbstractor> CrossCoerceOperation(IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right,
            Func<double, double, bool> numOp, Func<string, string, bool> strOp)
        {
            // An empty side is treated as the False boolean rather than skipping the comparison.
            var lb = left.FirstOrDefault() ?? HtmlBooleanAbstractor.False;
            var rb = right.FirstOrDefault() ?? HtmlBooleanAbstractor.False;

            bool isNum = false;
            bool result = false;
            // The numeric path is taken only when at least one side is a number and FromAbstractor
            // converts both sides. Otherwise the comparison falls back to the sides' Value
            // strings.
            if (lb is HtmlNumberAbstractor || rb is HtmlNumberAbstractor)
            {
                var numLeft = HtmlNumberAbstractor.FromAbstractor(lb);
                var numRight = HtmlNumberAbstractor.FromAbstractor(rb);
                if (numLeft != null && numRight != null)
                {
                    result = numOp(numLeft.Number, numRight.Number);
                    isNum = true;
                }
            }

            if (!isNum)
            {
                // String.CompareTo is a culture-sensitive text comparison, so "10" orders before
                // "9" here.
                result = strOp(lb.Value, rb.Value);
            }

            yield return result ? HtmlBooleanAbstractor.True : HtmlBooleanAbstractor.False;
        }

        IEnumerable<HtmlAbstractor> OpGt(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            var result = CrossCoerceOperation(left, right, 
                (x, y) => x > y,
                (x, y) => x.CompareTo(y) > 0);

            return result;
        }

        IEnumerable<HtmlAbstractor> OpLe(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            return CrossCoerceOperation(left, right,
                (x, y) => x <= y,
                (x, y) => x.CompareTo(y) <= 0);
        }

        IEnumerable<HtmlAbstractor> OpLt(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            return CrossCoerceOperation(left, right,
                (x, y) => x < y,
                (x, y) => x.CompareTo(y) < 0);
        }

        IEnumerable<HtmlAbstractor> OpNe(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            return CrossCoerceOperation(left, right, 
                (x, y) => x != y,
                (x, y) => x.CompareTo(y) != 0);
        }

        IEnumerable<HtmlAbstractor> OpEq(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            return CrossCoerceOperation(left, right, 
                (x, y) => x == y,
                (x, y) => x.CompareTo(y) == 0);
        }

        /// <summary>
        /// Yields True only when both sides have a first item and both convert to true; every other
        /// case yields nothing. Right is enumerated only when left has at least one item.
        /// </summary>
        IEnumerable<HtmlAbstractor> OpAnd(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            var lb = left.FirstOrDefault();
            if (lb != null)
            {
                var rb = right.FirstOrDefault();
                if (rb != null)
                {
                    if (lb.ToBool() && rb.ToBool())
                        yield return HtmlBooleanAbstractor.True;
                }
            }
        }
        /// <summary>
        /// Checks each side independently and yields True once for each true side, so the result
        /// can hold two items. Right is enumerated even when left is already true.
        /// </summary>
        IEnumerable<HtmlAbstractor> OpOr(HtmlAbstractor context, IEnumerable<HtmlAbstractor> left, IEnumerable<HtmlAbstractor> right)
        {
            var lb = left.FirstOrDefault();
            if (lb != null && lb.ToBool())
                yield return HtmlBooleanAbstractor.True;
            var rb = right.FirstOrDefault();
            if (rb != null && rb.ToBool())
                yield return HtmlBooleanAbstractor.True;
        }
    }
}
