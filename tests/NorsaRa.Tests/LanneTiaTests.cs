/*
 * Stores a started session as JSON, loads it into a new SessionManager, and checks which URLs the
 * loaded manager gives the session id.
 */
using LanneTia.Session;
using Xunit;

namespace NorsaRa.Tests
{
    public class LanneTiaTests
    {
        [Fact]
        public void SessionManager_StoredSessions_LoadBackAndAppendTheirId()
        {
            var manager = new SessionManager();
            manager.StartSession(new Session("http://127.0.0.1/frms/", SessionType.USER, "Session", "S1"));
            manager.Store(out var json);

            var loaded = new SessionManager();
            loaded.Load(json);

            Assert.Equal("http://127.0.0.1/frms/a.aspx?x=1&Session=S1", loaded.AppendSessionID("http://127.0.0.1/frms/a.aspx?x=1"));
            // A URL outside the session's /frms/ base comes back unchanged.
            Assert.Equal("http://127.0.0.1/other.aspx", loaded.AppendSessionID("http://127.0.0.1/other.aspx"));
        }
    }
}
