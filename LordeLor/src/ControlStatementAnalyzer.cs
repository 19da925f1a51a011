/*
 * Picks the content of a switch element by evaluating one comparison between variables.
 * GetDisplayNodesFromSwitchElement reads ref1, ref2, val and comparison from the element and
 * resolves both sides through the shared VariableSet. Comparator decides between its two case
 * children. Malformed switches produce an empty sequence instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    /// <summary>
    /// switch caseなどの制御文を解析し、適切なcaseをに埋め込まれているノードを返す
    /// </summary>
    class ControlStatementAnalyzer
    {
        VariableSet VariableSet { get; }
        /// <summary>
        /// A fresh empty sequence returned on every invalid-input path, so callers can enumerate
        /// the result without a null check.
        /// </summary>
        IEnumerable<XNode> EmptyNodes => Enumerable.Empty<XNode>();

        public ControlStatementAnalyzer(VariableSet variableSet) { VariableSet = variableSet; }


        public IEnumerable<XNode> GetDisplayNodesFromSwitchElement(XElement element)
        {
            string ref1 = element.AttributeAsString("ref1");
            string ref2 = element.AttributeAsString("ref2");
            string val = element.AttributeAsString("val");
            // A missing comparison attribute falls back to Eq, so a switch with only ref1 and ref2
            // tests the two values for equality.
            var referenceDisplay = element.AttributeAsComparison("comparison") ?? Comparison.Eq;
            var caseElements = element.Elements("case");

            // Each guard returns no nodes: ref1 is required, at least one of ref2 or val must be
            // present, and there must be exactly two case children.
            if (ref1 == null)
                return EmptyNodes;
            if (ref2 == null && val == null)
                return EmptyNodes;
            if (caseElements.Count() != 2)
                return EmptyNodes;

            var left = VariableSet.Get(ref1);
            var right = VariableSet.Get(ref2, val);
            var condition = Comparator.Compare(left, referenceDisplay, right);
            // A true comparison selects the first case and false the second, so document order of
            // the case elements fixes which branch means "match".
            var caseElement = condition ? caseElements.ElementAt(0) : caseElements.ElementAt(1);
            var nodes = caseElement.Nodes();

            return nodes;
        }
    }
}
