/*
 * Names the variable that receives the client's app version.
 */
namespace LordeLor
{
    class GetVersionAction : IMesiaAction
    {
        public GetVersionAction(string var)
        {
            Var = var;
        }

        public string Var { get; }
    }
}
