/*
 * Converts between the two get/post enums, into the matching System.Net.Http HttpMethod, and from
 * StartSessionType to the session type of LanneTia.Session. Each switch covers only the named
 * members; any other value, such as an integer cast to the enum, throws ArgumentException with no
 * message.
 */
using System;
using System.Net.Http;

using LordeLor;

namespace LordeLor
{
    internal static class FormMethodExtensions
    {
        public static SubmitMethod ToSubmitMethod(this FormMethod instance)
        {
            switch (instance)
            {
                case FormMethod.Get: return SubmitMethod.Get;
                case FormMethod.Post: return SubmitMethod.Post;
                // ToSubmitMethod and ToFormMethod are inverses for Get and Post, so a round trip
                // returns the starting value.
                default: throw new ArgumentException();
            }
        }

        public static HttpMethod ToHttpMethod(this FormMethod instance)
        {
            switch (instance)
            {
                case FormMethod.Get: return HttpMethod.Get;
                case FormMethod.Post: return HttpMethod.Post;
                default: throw new ArgumentException();
            }
        }
    }

    internal static class SubmitMethodExtensions
    {
        public static FormMethod ToFormMethod(this SubmitMethod instance)
        {
            switch (instance)
            {
                case SubmitMethod.Get: return FormMethod.Get;
                case SubmitMethod.Post: return FormMethod.Post;
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Gives the same result as converting to FormMethod first and calling its ToHttpMethod.
        /// </summary>
        public static HttpMethod ToHttpMethod(this SubmitMethod instance)
        {
            switch (instance)
            {
                case SubmitMethod.Get: return HttpMethod.Get;
                case SubmitMethod.Post: return HttpMethod.Post;
                default: throw new ArgumentException();
            }
        }
    }

    internal static class StartSessionTypeExtensions
    {
        /// <summary>
        /// Query and J2EE map by name to the session type members of the same names.
        /// </summary>
        public static LanneTia.Session.SessionType ToSessionType(this StartSessionType instance)
        {
            switch (instance)
            {
                case StartSessionType.Query: return LanneTia.Session.SessionType.Query;
                case StartSessionType.J2EE: return LanneTia.Session.SessionType.J2EE;
                default: throw new ArgumentException();
            }
        }
    }
}
