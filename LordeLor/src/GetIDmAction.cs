/*
 * Names the variable that receives the actor's IDm if it has one.
 */
namespace LordeLor
{
    class GetIDmAction : IMesiaAction
    {
        public GetIDmAction(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
