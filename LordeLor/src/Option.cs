/*
 * Represents one combo-box entry built from an XML element. From parses the value, selected and
 * text parts. Equality depends only on Value, and ToString supplies the display text. Selection
 * changes go through CopyWithSelected, which returns a new instance that shares the same Element.
 */
using System;
using System.Xml.Linq;

namespace LordeLor
{
    /// <summary>
    /// コンボボックス画面で表示する項目
    /// </summary>
    public class Option : IEquatable<Option>
    {
        public XElement Element { get; set; }
        public string Value { get; set; }
        public bool Selected { get; set; }
        public string Text { get; set; }

        public Option(XElement element, string value, bool selected, string text)
        {
            Element = element;
            Value = value;
            Selected = selected;
            Text = text;
        }

        public static Option From(XElement element)
        {
            string value = element.AttributeAsString("value");
            // Elements without a usable value attribute produce null, so callers must filter nulls
            // when converting a list of elements.
            if (string.IsNullOrEmpty(value))
                return null;

            // Only the exact string "selected" counts; selected="true" or an empty attribute
            // leaves the option unselected.
            bool selected = element.AttributeAsString("selected") == "selected";
            string text = element.NormalizedInnerText();

            return new Option(element, value, selected, text);
        }

        /// <summary>
        /// The original object is left unchanged, which keeps an option already in a list
        /// unaffected until the copy replaces it.
        /// </summary>
        public Option CopyWithSelected(bool selected)
        {
            return new Option(Element, Value, selected, Text);
        }

        public override string ToString()
        {
            return Text;
        }

        public bool Equals(Option other)
        {
            // Two options with the same Value but different Text or Selected compare equal.
            return Value == other.Value;
        }
    }
}
