/*
 * Form item for a list that allows several selections; it stores the choices and the selected
 * positions and submits one parameter per selected position.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LordeLor
{
    internal class MultipleDropDownFormItem : FormItem
    {
        // ドロップダウングリッドに表示する値
        public IEnumerable<string> Values { get; set; }
        // 選ばれた項目のインデックス
        public IEnumerable<int> SelectedIndexes { get; set; }
        public IEnumerable<int> InitialSelectedIndexes { get; }

        public MultipleDropDownFormItem(XElement element, string name, IEnumerable<string> values, IEnumerable<int> selectedIndexes) : base(element, name)
        {
            Values = values;
            SelectedIndexes = selectedIndexes;
            InitialSelectedIndexes = selectedIndexes;
        }

        public override IEnumerable<FormParameter> Parameters()
        {
            // The query is lazy and reads SelectedIndexes and Values only when enumerated. An
            // empty selection yields nothing, a repeated index repeats its value, and an index
            // outside Values throws ArgumentOutOfRangeException at that point.
            return SelectedIndexes.Select(i => Values.ElementAt(i)).Select(value => new FormParameter(Name, value, true));
        }

        public override void Reset()
        {
            SelectedIndexes = InitialSelectedIndexes;
        }

        public override bool IsMatch(XElement element)
        {
            if (Element == null || element == null)
                return false;

            return Element.Name == element.Name && Name == element.AttributeAsString("name");
        }
    }
}
