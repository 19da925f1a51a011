/*
 * A literal assignment: Value is stored under Name exactly as given, with no reference lookup.
 */
namespace LordeLor
{
    class SetvalueAction : IMesiaAction
    {
        public SetvalueAction(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }
}
