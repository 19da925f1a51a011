/*
 * Form item with a fixed name and value that is always submitted and has nothing to reset.
 */
using System.Xml.Linq;

namespace LordeLor
{
    internal class HiddenFormItem : FormItem
    {
        public string Value { get; }

        public HiddenFormItem(XElement element, string name, string value)
            : base(element, name)
        {
            Value = value;
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            return new[] { new FormParameter(Name, Value, false) };
        }

        public override void Reset()
        {
        }

        public override bool IsMatch(XElement element)
        {
            if (Element == null || element == null)
                return false;

            // Value takes part in matching, so two hidden elements with one name but different
            // values map to different items.
            return Element.Name == element.Name && Name == element.AttributeAsString("name") && Value == element.AttributeAsString("value");
        }
    }
}
