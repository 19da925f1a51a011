/*
 * Exception carrying an integer code and a tag for where the event came from; both shorter
 * constructors default the tag to BaseMfiEvent, and the code-only one also uses an empty message.
 */
using System;

namespace MFCBindingLibrary.Exceptions
{
    public class MfiException : System.Exception
    {
        public eEventSource EventSource { get; }
        public int Code { get; }

        /// <summary>
        /// The upper-case members alias the first two values, so either spelling compares equal.
        /// </summary>
        public enum eEventSource
        {
            FelicaEvent,
            BaseMfiEvent,
            FELICA_EVENT = FelicaEvent,
            BASE_MFI_CALLBACK = BaseMfiEvent,
        }

        public MfiException(int code) : this(eEventSource.BaseMfiEvent, code, string.Empty)
        {
        }

        public MfiException(int code, string message) : this(eEventSource.BaseMfiEvent, code, message)
        {
        }

        public MfiException(eEventSource eventSource, int code, string message) : base(message)
        {
            EventSource = eventSource;
            Code = code;
        }
    }
}
