/*
 * CafisException carries the CafisResult of a failed call, so a catch block can inspect the
 * outcome; RegistCustomerAccessTokenFailedException narrows it to a failed customer access token
 * registration.
 */
using System;
using AlnoTec.Services;

namespace AlnoTec.Exceptions
{
    public class CafisException : Exception
    {
        public CafisResult Result { get; }

        public CafisException(CafisResult result)
        {
            Result = result;
        }
    }

    public class RegistCustomerAccessTokenFailedException : CafisException
    {
        public RegistCustomerAccessTokenFailedException(CafisResult result) : base(result)
        {
        }
    }
}
