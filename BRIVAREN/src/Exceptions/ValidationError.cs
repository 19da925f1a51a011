/*
 * Validation failure that carries an error code plus optional details, depending on the
 * constructor used. The min/max constructor fills Min and Max, and the charset constructor fills
 * Charsets.
 */
using System;
using System.Collections.Generic;
using BRIVAREN.Constants;

namespace BRIVAREN.Exceptions
{
    public class ValidationError : Exception
    {
        public ValidationErrorCode ErrorCode { get; }
        public int? Min { get; }
        public int? Max { get; }
        /// <summary>
        /// Stays null unless the charset constructor is used, just as Min and Max stay null outside
        /// the range constructor.
        /// </summary>
        public List<string> Charsets { get; } = null;

        public ValidationError(ValidationErrorCode errorCode) : base()
        {
            ErrorCode = errorCode;
        }

        public ValidationError(ValidationErrorCode errorCode, int min, int max): base()
        {
            ErrorCode = errorCode;
            Min = min;
            Max = max;
        }

        public ValidationError(ValidationErrorCode errorCode, List<string> charsets): base()
        {
            ErrorCode = errorCode;
            Charsets = charsets;
        }
    }
}
