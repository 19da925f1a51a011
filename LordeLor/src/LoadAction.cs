/*
 * Target of a content load. Recursive keeps the current list running afterwards, and Inherit is
 * passed on to the client.
 */
namespace LordeLor
{
    class LoadAction : IMesiaAction
    {
        public LoadAction(string href, bool inherit, bool recursive)
        {
            Href = href;
            Inherit = inherit;
            Recursive = recursive;
        }

        public string Href { get; }

        public bool Inherit { get; }

        public bool Recursive { get; }
    }
}
