/*
 * Groups checkbox items under one name so that the group always yields at least one parameter, and
 * resets or matches them as a unit.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal class CheckBoxGroupFormItem : ContainerFormItem
    {
        public CheckBoxGroupFormItem(XElement element, string name, IEnumerable<CheckBoxFormItem> items) : base(element, name, items)
        {
        }

        // グループに属するいずれかのチェックボックスが選択されていればそのパラメータを、
        // どれも選択されていなければ値が空文字列のパラメータを返す
        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            var parameters = Children.SelectMany(item => item.Parameters());

            // Any() runs the lazy child query once; the same query is returned and runs again when
            // the caller enumerates it, so the result reflects IsChecked at that later moment.
            return parameters.Any() ? parameters : new[] { new FormParameter(Name, "", true) };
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
