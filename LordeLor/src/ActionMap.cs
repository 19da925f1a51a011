/*
 * Maps each action name to its built sequence of actions.
 */
using System.Collections.Generic;

namespace LordeLor
{
    public class ActionMap : Dictionary<string, IEnumerable<IMesiaAction>>
    {
    }
}
