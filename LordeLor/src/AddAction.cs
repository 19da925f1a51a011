/*
 * Holds the operands and target variable name for integer addition. ActAdd parses both operands as
 * int and stores the sum under Result.
 */
namespace LordeLor
{
    class AddAction : IMesiaAction
    {
        public AddAction(RefOrVal refOrVal1, RefOrVal refOrVal2, string result)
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
