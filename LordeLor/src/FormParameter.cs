/*
 * Immutable name and value pair produced by form items, with the Inheritable flag that each item
 * type sets when creating it.
 */
namespace LordeLor
{
    public class FormParameter
    {
        public string Name { get; }
        public string Value { get; }
        public bool Inheritable { get; }

        public FormParameter(string name, string value, bool inheritable)
        {
            Name = name;
            Value = value;
            Inheritable = inheritable;
        }
    }
}
