/*
 * Models one checkbox, or one option of a checkbox-style select, as a form item that contributes
 * its value only while checked and can return to the checked state it was built with. IsMatch ties
 * the item back to an XML element by element name, field name and value.
 */
using System.Xml.Linq;

namespace LordeLor
{
    internal class CheckBoxFormItem : FormItem
    {
        public string Value { get; set; }
        public bool IsChecked { get; set; }
        public bool InitialIsChecked { get; private set; }

        public CheckBoxFormItem(XElement element, string name, string value, bool isChecked) : base(element, name)
        {
            Value = value;
            IsChecked = isChecked;
            InitialIsChecked = isChecked;
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            // An unchecked box yields an empty sequence rather than a parameter with an empty
            // value, so its name is absent from the submitted parameters.
            return IsChecked ? new[] { new FormParameter(Name, Value, true) } : new FormParameter[] { };
        }

        public override void Reset()
        {
            IsChecked = InitialIsChecked;
        }

        public override bool IsMatch(XElement element)
        {
            if (Element == null || element == null)
                return false;

            // xml:select > xml:option のときは xml:select で判定する
            if (element.Is(MesiaElementName.Option))
            {
                return Element.Name == element.Name && Name == element.Ancestor(MesiaElementName.Select).AttributeAsString("name") && Value == element.AttributeAsString("value");
            }
            else
            {
                return Element.Name == element.Name && Name == element.AttributeAsString("name") && Value == element.AttributeAsString("value");
            }
        }
    }
}
