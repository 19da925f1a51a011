/*
 * Holds the operands and target variable name for integer subtraction, computed as RefOrVal1 minus
 * RefOrVal2.
 */
namespace LordeLor
{
    class SubtractAction : IMesiaAction
    {
        public SubtractAction(RefOrVal refOrVal1, RefOrVal refOrVal2, string result)
        {
            RefOrVal1 = refOrVal1;
            RefOrVal2 = refOrVal2;
            Result = result;
        }

        public RefOrVal RefOrVal1 { get; }

        public RefOrVal RefOrVal2 { get; }

        public string Result { get; }
    }
}
