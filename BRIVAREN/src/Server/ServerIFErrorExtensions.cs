/*
 * Maps each ServerIFError value to the ApplicationErrorCode it is reported with. A malformed URL
 * becomes C002, and the four response and data problems all share C001.
 */
using BRIVAREN.Constants;
using BRIVAREN.Exceptions;
using System;

namespace BRIVAREN.Server
{
    public static class ServerIFErrorExtensions
    {
        public static ApplicationErrorCode ErrorCode(this ServerIFError error)
        {
            switch (error)
            {
                case ServerIFError.MalformedURL:
                    return ApplicationErrorCode.C002;

                case ServerIFError.EmptyResponseData:
                    return ApplicationErrorCode.C001;

                case ServerIFError.UnexpectedResponseType:
                    return ApplicationErrorCode.C001;

                case ServerIFError.UnexpectedScreenID:
                    return ApplicationErrorCode.C001;

                case ServerIFError.InvalidDataContents:
                    return ApplicationErrorCode.C001;

                // Any value without a case throws instead of falling back to a default code. This
                // includes an integer cast into the enum, so every new ServerIFError member needs
                // its own case here.
                default:
                    throw new NotImplementedException(string.Format("ApplicationErrorCode.FromServerIFError({0}) not implemented.", error));
            }
        }
    }
}
