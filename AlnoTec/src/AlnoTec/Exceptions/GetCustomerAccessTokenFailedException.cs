/*
 * Exception type that only forwards an optional message and inner cause to the base Exception
 * constructors.
 */
using System;

namespace AlnoTec.Exceptions
{
    public class GetCustomerAccessTokenFailedException : Exception
    {
        public GetCustomerAccessTokenFailedException() : base() { }

        public GetCustomerAccessTokenFailedException(string message) : base(message) { }

        /// <summary>
        /// Keeps the wrapped failure available through InnerException.
        /// </summary>
        public GetCustomerAccessTokenFailedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
