/*
 * Carries a URL that is opened through Device.OpenUri exactly as given.
 */
namespace LordeLor
{
    class LaunchBrowserAction : IMesiaAction
    {
        public LaunchBrowserAction(string href)
        {
            Href = href;
        }

        public string Href { get; }
    }
}
