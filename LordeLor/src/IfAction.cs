/*
 * Holds a condition and two branches. Ref1 is a variable name, RefOrVal2 a reference or literal,
 * and Comparison decides whether ThenActions or ElseActions runs as a nested list.
 */
using System.Collections.Generic;

namespace LordeLor
{
    class IfAction : IMesiaAction
    {
        public IfAction(string ref1, RefOrVal refOrVal2, Comparison comparison, IEnumerable<IMesiaAction> thenActions, IEnumerable<IMesiaAction> elseActions)
        {
            Ref1 = ref1;
            RefOrVal2 = refOrVal2;
            Comparison = comparison;
            ThenActions = thenActions;
            ElseActions = elseActions;
        }

        public string Ref1 { get; }

        public RefOrVal RefOrVal2 { get; }

        public Comparison Comparison { get; }

        public IEnumerable<IMesiaAction> ThenActions { get; }

        public IEnumerable<IMesiaAction> ElseActions { get; }
    }
}
