/*
 * Parser callbacks that build the query tree bottom-up: each call wraps children the parser has
 * already built into one new node, and EndBuild returns the finished root unchanged. The builder
 * keeps no fields, so StartBuild has nothing to reset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.XPath;
using CodePlex.XPathParser;

namespace GalroLin.Lib.HapHelper
{
	/// <summary>
	/// Turns what the parser reads into the tree of XPathNodes that HapExtensions evaluates.
	/// </summary>
	public class XPathBuilder : IXPathBuilder<XPathNode>
	{
		public void StartBuild()
		{
		}

		public XPathNode EndBuild(XPathNode result)
		{
			return result;
		}

		public XPathNode String(string value)
		{
			return new StringNode { String = value };
		}

		public XPathNode Number(string value)
		{
			// The invariant culture makes "1.5" read as one and a half whatever the phone's
			// locale.
			return new NumberNode { Number = double.Parse(value, CultureInfo.InvariantCulture) };
		}

		public XPathNode Operator(XPathOperator op, XPathNode left, XPathNode right)
		{
			return new OperatorNode { Operator = op, Left = left, Right = right };
		}

		public XPathNode Axis(XPathAxis xpathAxis, XPathNodeType nodeType, string prefix, string name)
		{
			// The prefix is dropped, so a step is matched by local name alone.
			return new AxisNode { Axis = xpathAxis, NodeType = nodeType, Name = name };
		}

		public XPathNode JoinStep(XPathNode left, XPathNode right)
		{
			return new JoinStepNode { Left = left, Right = right };
		}

		public XPathNode Predicate(XPathNode node, XPathNode condition, bool reverseStep)
		{
			// reverseStep is dropped; only the node and its condition are kept.
			return new PredicateNode { Node = node, Condition = condition };
		}

		public XPathNode Variable(string prefix, string name)
		{
			// A query that uses $name fails here, while the tree is being built.
			throw new NotSupportedException("XPath variables are not supported");
		}

		public XPathNode Function(string prefix, string name, IList<XPathNode> args)
		{
			return new FunctionNode(prefix, name, args);
		}
	}
}
