/*
 * Exception types that carry a payload for catch blocks. ErrorResponse<T> stores any value as
 * Response, and each subclass fixes T to one response type, so handlers can tell failures apart by
 * exception type. UnexpectedScreenID carries a screen ID string instead.
 */
using System;
using BRIVAREN.Response;

namespace BRIVAREN.Exceptions
{
    public class ErrorResponse<T>: Exception
    {
        public T Response { get; private set; }

        /// <summary>
        /// The payload is stored as given, without checks, so Response can be null.
        /// </summary>
        public ErrorResponse(T response): base()
        {
            this.Response = response;
        }
    }

    public class UnexpectedResponse: ErrorResponse<object>
    {
        public UnexpectedResponse(object response): base(response)
        {
        }
    }

    public class CommonErrorResponse: ErrorResponse<MsMessageResponseData>
    {
        public CommonErrorResponse(MsMessageResponseData response): base(response)
        {
        }
    }

    public class MesiaErrorResponse: ErrorResponse<MesiaXML>
    {
        public MesiaErrorResponse(MesiaXML response): base(response)
        {
        }
    }
    
    public class InvalidDataContents: ErrorResponse<TargetDataContents>
    {
        public InvalidDataContents(TargetDataContents response): base(response)
        {
        }
    }

    public class UnexpectedScreenID: Exception
    {
        public string ScreenID { get; private set; }

        public UnexpectedScreenID(string screenID)
        {
            ScreenID = screenID;
        }
    }
}
