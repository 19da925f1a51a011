/*
 * Names the variable that receives the balance as a string.
 */
namespace LordeLor
{
    class GetBalanceAction : IMesiaAction
    {
        public GetBalanceAction(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
