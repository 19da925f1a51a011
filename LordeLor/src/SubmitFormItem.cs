/*
 * Form item for a submit button whose fixed name and value are always emitted and which has
 * nothing to reset.
 */
using System.Xml.Linq;

namespace LordeLor
{
    internal class SubmitFormItem : FormItem
    {
        public string Value { get; }

        public SubmitFormItem(XElement element, string name, string value)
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

            // Unlike the hidden item, the value is not compared, so any element of this kind with
            // the same name matches.
            return Element.Name == element.Name && Name == element.AttributeAsString("name");
        }
    }
}
