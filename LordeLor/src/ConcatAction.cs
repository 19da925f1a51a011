/*
 * Holds two operands, each a reference or a literal, and the variable that receives their
 * concatenation.
 */
namespace LordeLor
{
    class ConcatAction : IMesiaAction
    {
        public ConcatAction(RefOrVal refOrVal1, RefOrVal refOrVal2, string result)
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
