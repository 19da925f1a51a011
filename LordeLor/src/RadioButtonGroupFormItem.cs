/*
 * Groups radio buttons that share a name, gathering their parameters, resetting them together, and
 * matching the group element by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal class RadioButtonGroupFormItem : ContainerFormItem
    {
        public RadioButtonGroupFormItem(XElement element, string name, IEnumerable<RadioButtonFormItem> items) : base(element, name, items)
        {
        }

        public IEnumerable<RadioButtonFormItem> RadioButtonFormItems
        {
            // Reads from a copy of Children, so later changes to Children do not reach a sequence
            // that has already been obtained.
            get { return new List<FormItem>(Children).Cast<RadioButtonFormItem>(); }
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            // With no button checked, this yields nothing, unlike the checkbox group's empty-value
            // parameter.
            return Children.SelectMany(item => item.Parameters());
        }

        public override void Reset()
        {
            Children.ForEach(item => item.Reset());
        }

        public override bool IsMatch(XElement element)
        {
            if (Element == null || element == null)
                return false;

            return Element.Name == element.Name && Name == element.AttributeAsString("name");
        }
    }
}
