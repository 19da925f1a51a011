/*
 * Names a saved file whose variables are merged back into the variable set.
 */
namespace LordeLor
{
    class RestoreAction : IMesiaAction
    {
        public RestoreAction(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
