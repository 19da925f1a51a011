/*
 * Carries a phone number that the actor opens as a tel: URI.
 */
namespace LordeLor
{
    class CallAction : IMesiaAction
    {
        public CallAction(string number)
        {
            Number = number;
        }

        public string Number { get; }
    }
}
