/*
 * Holds the fields for a new session: URL prefix, a type converted by ToSessionType, a name and an
 * identifier, passed to Session in that order.
 */
namespace LordeLor
{
    class StartSessionAction : IMesiaAction
    {
        public StartSessionAction(string urlPrefix, StartSessionType type, string name, string identifier)
        {
            UrlPrefix = urlPrefix;
            Type = type;
            Name = name;
            Identifier = identifier;
        }

        public string UrlPrefix { get; }

        public StartSessionType Type { get; }

        public string Name { get; }

        public string Identifier { get; }
    }
}
