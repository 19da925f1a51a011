/*
 * Keeps a list of sessions, each tied to a URL prefix, and rewrites URLs that fall under a prefix
 * so they carry that session's name and identifier. StartSession and InvalidateSession change the
 * list, and FindSession picks the session for a URL. AppendSessionID then either adds a path
 * parameter or sets a query parameter, depending on the session type. Query strings are decoded
 * and re-encoded as Shift-JIS through StringExtensions. Load and Store move the whole list to and
 * from JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;

namespace LanneTia.Session
{
    public class Session
    {
        public readonly string urlPrefix;
        public readonly SessionType type;
        public readonly string name;
        public readonly string identifier;

        public Session(string urlPrefix, SessionType type, string name, string identifier)
        {
            this.urlPrefix = urlPrefix;
            this.type = type;
            this.name = name;
            this.identifier = identifier;
        }
    }

    public enum SessionType
    {
        Query,
        J2EE,
        USER
    }

    public interface ISessionManager
    {
        void StartSession(Session session);
        void InvalidateSession(string urlPrefix);
        void InvalidateAllSessions();
        Session FindSession(Uri url);
        Session FindSession(string urlString);
        Uri AppendSessionID(Uri uri);
        string AppendSessionID(string urlString);
        void Load(string json);
        void Store(out string json);
    }

    public class SessionManager : ISessionManager
    {
        /// <summary>
        /// Order matters: FindSession returns the first prefix match, so where prefixes overlap,
        /// the one added earlier wins.
        /// </summary>
        private List<Session> Sessions { get; set; } = new List<Session>();

        public void StartSession(Session session)
        {
            // Dropping any session with the same prefix first keeps at most one session per exact
            // prefix.
            InvalidateSession(session.urlPrefix);
            Sessions.Add(session);
        }

        public void InvalidateSession(string urlPrefix)
        {
            Sessions = Sessions.Where(x => !x.urlPrefix.Equals(urlPrefix)).ToList();
        }

        public void InvalidateAllSessions()
        {
            Sessions.Clear();
        }

        public Session FindSession(Uri url)
        {
            return FindSession(url.AbsoluteUri);
        }

        public Session FindSession(string urlString)
        {
            return Sessions.Where(x => urlString.StartsWith(x.urlPrefix)).FirstOrDefault();
        }

        public Uri AppendSessionID(Uri uri)
        {
            Uri url;
            // If the rewritten string does not parse as an absolute URI, the original Uri comes
            // back unchanged.
            if (Uri.TryCreate(AppendSessionID(uri.AbsoluteUri), UriKind.Absolute, out url))
            {
                return url;
            }
            return uri;
        }

        public string AppendSessionID(string urlString)
        {
            var session = FindSession(urlString);
            if (session != null)
            {
                switch (session.type)
                {
                    case SessionType.J2EE:
                        return AppendJ2EESessionID(urlString, session.name, session.identifier);
                    case SessionType.Query:
                    // USER, like any value other than J2EE, is handled as a query parameter.
                    default:
                        return AppendQuerySessionID(urlString, session.name, session.identifier);
                }
            }
            return urlString;
        }

        private Uri AppendQuerySessionID(Uri url, string name, string identifier)
        {
            Uri result;
            // Goes through the string overload; if its result is not an absolute URI, the given
            // Uri is returned as is.
            if (Uri.TryCreate(AppendQuerySessionID(url.AbsoluteUri, name, identifier), UriKind.Absolute, out result))
            {
                return result;
            }
            return url;
        }

        private string AppendQuerySessionID(string urlString, string name, string identifier)
        {
            Uri url;
            // Relative or unparsable URLs are returned untouched, since UriBuilder needs an
            // absolute URI.
            if (!Uri.TryCreate(urlString, UriKind.Absolute, out url))
            {
                return urlString;
            }
            var builder = new UriBuilder(url);
            var queries = ParseQueryString(builder.Query.TrimStart('?'));
            // Removing the old pair before adding the new one replaces an existing id rather than
            // repeating it. For example, "?a=1&sid=old" with name "sid" and id "new" becomes
            // "?a=1&sid=new".
            queries = queries.Where(kvp => !kvp.Key.Equals(name)).ToList();
            queries.Add(new KeyValuePair<string, string>(name, identifier));
            // Re-encoding normalises other parameters too: a bare "flag" comes back as "flag=".
            builder.Query = QueryString(queries);
            return builder.Uri.AbsoluteUri;
        }

        private Uri AppendJ2EESessionID(Uri url, string name, string identifier)
        {
            Uri result;
            if (Uri.TryCreate(AppendJ2EESessionID(url.AbsoluteUri, name, identifier), UriKind.Absolute, out result))
            {
                return result;
            }
            return url;
        }

        private string AppendJ2EESessionID(string urlString, string name, string identifier)
        {
            // Name and id are Shift-JIS URL-encoded and appended to the path, before any query.
            // For example, "/app/page" with name "sid" and id "X" becomes "/app/page;sid=X".
            var idString = $";{name.URLEncoded()}={identifier.URLEncoded()}";
            var builder = new UriBuilder(urlString);
            builder.Path = builder.Path + idString;
            return builder.Uri.AbsoluteUri;
        }

        private static List<KeyValuePair<string, string>> ParseQueryString(string queryString)
        {
            var queries = new List<KeyValuePair<string, string>>();
            queryString.Split('&').ToList().ForEach(token =>
            {
                if (!string.IsNullOrEmpty(token))
                {
                    // Only the first '=' splits a token, so "k=a=b" gives key "k" and value "a=b".
                    // Empty tokens, as in "a=1&&b=2", are skipped.
                    var tokens = token.IndexOf('=');
                    if (tokens != -1)
                    {
                        var key = HttpUtility.UrlDecode(token.Substring(0, tokens), StringExtensions.SJIS);
                        var value = HttpUtility.UrlDecode(token.Substring(tokens + 1), StringExtensions.SJIS);
                        queries.Add(new KeyValuePair<string, string>(key, value));
                    }
                    else
                    {
                        var key = HttpUtility.UrlDecode(token, StringExtensions.SJIS);
                        var value = string.Empty;
                        queries.Add(new KeyValuePair<string, string>(key, value));
                    }
                }
            });
            return queries;
        }

        private static string QueryString(List<KeyValuePair<string, string>> queries)
        {
            var result = string.Empty;
            if (queries != null)
            {
                // Pairs with an empty value are written as "key=".
                result = string.Join("&", queries.Select(kvp => string.IsNullOrEmpty(kvp.Value)
                    ? $"{kvp.Key.URLEncoded()}="
                    : $"{kvp.Key.URLEncoded()}={kvp.Value.URLEncoded()}"));
            }
            return result;
        }

        public void Load(string json)
        {
            // Replaces the whole list, so any sessions started before Load are dropped.
            Sessions = JsonConvert.DeserializeObject<List<Session>>(json);
        }

        public void Store(out string json)
        {
            json = JsonConvert.SerializeObject(Sessions);
        }
    }
}
