/*
 * Wraps one group of XML elements that share an element name and a name attribute, and works out
 * which kind of form item the group represents from its first element. Input elements are
 * classified by their type attribute. Select elements are classified by their type attribute or,
 * failing that, by the multiple attribute. Anything not matched falls back to InputCheckBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal class FormItemElementGroup
    {
        /// <summary>
        /// Grouping key made of element name plus name. Equality needs both parts to be equal, and
        /// the hash combines them with XOR.
        /// </summary>
        public class Key : IEquatable<Key>
        {
            public MesiaElementName ElementName { get; }
            public string Name { get; }

            public Key(MesiaElementName elementName, string name)
            {
                ElementName = elementName;
                Name = name;
            }

            public bool Equals(Key other)
            {
                return ElementName == other.ElementName && Name == other.Name;
            }

            public override int GetHashCode()
            {
                // Name.GetHashCode throws if Name is null, so every key needs a name.
                return ElementName.GetHashCode() ^ Name.GetHashCode();
            }
        }

        public IGrouping<Key, XElement> Group { get; }
        public FormItemType Type { get; }

        public XElement FirstElemnet { get; }
        public MesiaElementName ElementName => Group.Key.ElementName;
        public string Name => Group.Key.Name;
        public IEnumerable<XElement> Elements => Group;

        public FormItemElementGroup(IGrouping<Key, XElement> group)
        {
            Group = group;
            // First throws on an empty group. Groups produced by GroupBy always contain at least
            // one element.
            FirstElemnet = group.First();
            Type = DetectType();
        }

        private FormItemType DetectType()
        {
            var elementName = FirstElemnet.GetMesiaElementName();
            if (elementName != null)
            {
                switch (elementName)
                {
                    case MesiaElementName.Input:
                        // A missing or unrecognized type attribute is treated as a text input.
                        switch (FirstElemnet.AttributeAsInputType("type") ?? InputType.Text)
                        {
                            case InputType.Text: return FormItemType.InputText;
                            case InputType.Password: return FormItemType.InputPassword;
                            case InputType.Checkbox: return FormItemType.InputCheckBox;
                            case InputType.Radio: return FormItemType.InputRadio;
                            case InputType.Submit: return FormItemType.InputSubmit;
                            case InputType.Reset: return FormItemType.InputReset;
                            case InputType.Hidden: return FormItemType.InputHidden;
                            case InputType.Date: return FormItemType.InputDate;
                            case InputType.Time: return FormItemType.InputTime;
                            case InputType.DateTime: return FormItemType.InputDateTime;
                            case InputType.YearMonth: return FormItemType.InputYearMonth;
                        }
                        break;
                    case MesiaElementName.Select:
                        // Only the exact attribute value "multiple" counts as a multiple select.
                        bool multiple = FirstElemnet.AttributeAsString("multiple") == "multiple";
                        // An explicit type wins. For example, with no type and
                        // multiple="multiple", this gives SelectType.Multiple and so
                        // SelectMultiple; with neither attribute it gives SelectSingle.
                        switch (FirstElemnet.AttributeAsSelectType("type") ?? ((multiple) ? SelectType.Multiple : SelectType.Single))
                        {
                            case SelectType.Single: return FormItemType.SelectSingle;
                            case SelectType.Multiple: return FormItemType.SelectMultiple;
                            case SelectType.Checkbox: return FormItemType.SelectCheckBox;
                            case SelectType.Radio: return FormItemType.SelectRadio;
                        }
                        break;
                }
            }
            // Reached for non-input, non-select elements, for unknown names, and for enum values
            // that no case handles.
            return FormItemType.InputCheckBox;
        }
    }
}
