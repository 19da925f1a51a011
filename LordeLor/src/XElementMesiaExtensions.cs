/*
 * Extension methods that map MesiaElementName values to XML element names for navigation and
 * identification. They also render element text, expanding output elements from a VariableSet and
 * format elements with padding and alignment. Element names are looked up through a dictionary
 * built once from every enum value's name string.
 */
using System.Collections.Generic;
using System.Linq;

namespace LordeLor
{
    static class XElementMesiaExtensions
    {
        static IEnumerable<MesiaElementName> MesiaElementNames = System.Enum.GetValues(typeof(MesiaElementName)).Cast<MesiaElementName>();
        /// <summary>
        /// ToDictionary throws during type initialization if two enum values share the same name
        /// string.
        /// </summary>
        static IDictionary<string, MesiaElementName> MesiaElementNameDictionary = MesiaElementNames.ToDictionary(v => v.ToNameString(), v => v);

        public static System.Xml.Linq.XElement Element(this System.Xml.Linq.XElement instance, MesiaElementName mesiaElementName)
            => instance.Element(mesiaElementName.ToNameString());

        public static IEnumerable<System.Xml.Linq.XElement> Elements(this System.Xml.Linq.XElement instance, MesiaElementName mesiaElementName)
            => instance.Elements(mesiaElementName.ToNameString());
        
        public static bool Is(this System.Xml.Linq.XElement instance, MesiaElementName mesiaElementName)
            => instance.Name.LocalName == mesiaElementName.ToNameString();

        public static bool IsMesiaElement(this System.Xml.Linq.XElement instance)
            => MesiaElementNameDictionary.ContainsKey(instance.Name.ToString());

        public static MesiaElementName? GetMesiaElementName(this System.Xml.Linq.XElement instance)
        {
            string elementName = instance.Name.ToString();
            if (MesiaElementNameDictionary.TryGetValue(elementName, out var element))
                return element;
            return null;
        }

        public static System.Xml.Linq.XElement Ancestor(this System.Xml.Linq.XElement instance, MesiaElementName mesiaElementName)
            => instance.Ancestor(mesiaElementName.ToNameString());
        public static IEnumerable<System.Xml.Linq.XElement> GatherElementsByMesiaElementName(this System.Xml.Linq.XElement instance, MesiaElementName name)
            => instance.GatherElementsByName(name.ToNameString());
        
        public static string NormalizedInnerText(this System.Xml.Linq.XElement instance)
        {
            // Takes only the direct text children; child elements and their text are skipped.
            return instance.Nodes()
                .Where(node => node is System.Xml.Linq.XText)
                .Select(node => (node as System.Xml.Linq.XText).NormalizedValue()).JoinedString();
        }
        public static string NormalizedInnerTextIncludesTextClassElement(this System.Xml.Linq.XElement instance, VariableSet variableSet)
        {
            // Walks the direct children in order. Output and format elements are replaced by their
            // rendered values, text is normalized, and every other node contributes an empty
            // string.
            return instance.Nodes()
                .Select(node =>
                {
                    switch (node.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            var element = (System.Xml.Linq.XElement)node;
                            switch (element.GetMesiaElementName())
                            {
                                case MesiaElementName.Output:
                                    return StringFromOutputElement(element, variableSet);
                                case MesiaElementName.Format:
                                    return StringFromFormatElement(element, variableSet);
                            }
                            break;
                        case System.Xml.XmlNodeType.Text:
                            var textElement = (System.Xml.Linq.XText)node;
                            return textElement.NormalizedValue();
                    }
                    return "";
                }).JoinedString();

        }
        public static string StringFromOutputElement(this System.Xml.Linq.XElement instance, VariableSet variableSet)
        {
            var name = instance.AttributeAsString("ref");
            // Returns null when there is no ref attribute; the variable set supplies the default
            // attribute value, or "", when the name is unset.
            if (string.IsNullOrEmpty(name))
                return null;
            var defaultValue = instance.AttributeAsString("default", "");
            return variableSet.Get(name, defaultValue);
        }

        public static string StringFromFormatElement(this System.Xml.Linq.XElement instance, VariableSet variableSet)
        {
            var type = instance.AttributeAsFormatType("type");
            var maybeLength = instance.AttributeAsInt("length");
            // Without a length attribute the element renders as null rather than as its text.
            if (maybeLength == null)
                return null;
            var padding = instance.AttributeAsString("padding", type.DefaultPadding());
            var align = instance.AttributeAsFormatAlign("align") ?? type.DefaultAlign();
            var value = instance.NormalizedInnerTextIncludesTextClassElement(variableSet);
            // Example: length 5, inner value "42", padding "0" and Right align give a repeatCount
            // of 3 and the result "00042". A value longer than the length is returned as is,
            // without truncation.
            var repeatCount = maybeLength.Value - value.Length;
            if (repeatCount > 0)
            {
                // Repeats the whole padding string, so a two-character padding doubles the added
                // width.
                var append = Enumerable.Range(0, repeatCount).Select(i => padding).JoinedString();
                switch (align)
                {
                    case FormatAlign.Right: value = append + value; break;
                    case FormatAlign.Left: value = value + append; break;
                }
            }
            return value;
        }
    }
}
