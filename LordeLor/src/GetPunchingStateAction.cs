/*
 * Gives a variable name and which punching state to query; the actor stores "1" or "0".
 */
namespace LordeLor
{
    class GetPunchingStateAction : IMesiaAction
    {
        public GetPunchingStateAction(string name, GetPunchingStateType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }

        public GetPunchingStateType Type { get; }
    }
}
