/*
 * Form item for a text field that submits its current text and returns to its starting text on
 * Reset.
 */
using System.Xml.Linq;

namespace LordeLor
{
    internal class TextFormItem : FormItem
    {
        public string Text { get; set; }
        public string InitialText { get; }

        public TextFormItem(XElement element, string name, string text) : base(element, name)
        {
            Text = text;
            InitialText = text;
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            // Always yields one parameter, even when Text is empty or null, so the name is sent in
            // both cases.
            return new[] { new FormParameter(Name, Text, true) };
        }

        public override void Reset()
        {
            Text = InitialText;
        }

        public override bool IsMatch(XElement element)
        {
            if (Element == null || element == null)
                return false;

            return Element.Name == element.Name && Name == element.AttributeAsString("name");
        }
    }
}
