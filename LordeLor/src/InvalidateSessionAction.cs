/*
 * Carries the URL prefix of the session that the actor invalidates.
 */
namespace LordeLor
{
    class InvalidateSessionAction : IMesiaAction
    {
        public InvalidateSessionAction(string urlPrefix)
        {
            UrlPrefix = urlPrefix;
        }

        public string UrlPrefix { get; }
    }
}
