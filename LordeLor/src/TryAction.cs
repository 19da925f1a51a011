/*
 * Wraps a list whose MesiaExceptions the default handler reports instead of letting them reach the
 * enclosing list.
 */
using System.Collections.Generic;

namespace LordeLor
{
    class TryAction : IMesiaAction
    {
        public TryAction(IEnumerable<IMesiaAction> tryActions)
        {
            TryActions = tryActions;
        }

        public IEnumerable<IMesiaAction> TryActions { get; }
    }
}
