/*
 * Holds the try and catch lists plus the variable names that receive a caught exception's error
 * code and message before the catch list starts.
 */
using System.Collections.Generic;

namespace LordeLor
{
    class TryCatchAction : IMesiaAction
    {
        public TryCatchAction(IEnumerable<IMesiaAction> tryActions, IEnumerable<IMesiaAction> catchActions, string errorCodeRef, string errorMessageRef)
        {
            TryActions = tryActions;
            CatchActions = catchActions;
            ErrorCodeRef = errorCodeRef;
            ErrorMessageRef = errorMessageRef;
        }

        public IEnumerable<IMesiaAction> TryActions { get; }

        public IEnumerable<IMesiaAction> CatchActions { get; }

        public string ErrorCodeRef { get; }

        public string ErrorMessageRef { get; }
    }
}
