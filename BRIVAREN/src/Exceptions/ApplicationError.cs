/*
 * Exception that carries an ApplicationErrorCode fixed at construction, with no message passed to
 * the base.
 */
using System;
using BRIVAREN.Constants;

namespace BRIVAREN.Exceptions
{
    public class ApplicationError : Exception
    {
        public ApplicationErrorCode Code { get; private set; }

        public ApplicationError(ApplicationErrorCode code)
        {
            this.Code = code;
        }
    }
}
