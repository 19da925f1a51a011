/*
 * Names one variable to remove from the variable set.
 */
namespace LordeLor
{
    class RemoveVarAction : IMesiaAction
    {
        public RemoveVarAction(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
