/*
 * Form item for a drop-down with one choice; it stores the choices and a selected position and
 * submits the chosen value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal class SingleDropDownFormItem : FormItem
    {
        // ドロップダウングリッドに表示する値
        public IEnumerable<string> Values { get; set; }
        // 選ばれた項目のインデックス
        public int SelectedIndex { get; set; }
        public int InitialSelectedIndex { get; }

        public SingleDropDownFormItem(XElement element, string name, IEnumerable<string> values, int selectedIndex) : base(element, name)
        {
            Values = values;
            SelectedIndex = selectedIndex;
            InitialSelectedIndex = selectedIndex;
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            // A negative index means nothing is chosen, and the field is then left out of the
            // parameters entirely; -1 gives an empty sequence.
            if (SelectedIndex < 0)
                return new FormParameter[] { };

            // ElementAt walks Values to the position, so index 2 of a, b, c gives c; an index at
            // or beyond the count throws ArgumentOutOfRangeException.
            var value = Values.ElementAt(SelectedIndex);

            return new[] { new FormParameter(Name, value, true) };
        }

        public override void Reset()
        {
            SelectedIndex = InitialSelectedIndex;
        }

        public override bool IsMatch(XElement element)
        {
            if (Element == null || element == null)
                return false;

            return Element.Name == element.Name && Name == element.AttributeAsString("name");
        }
    }
}
