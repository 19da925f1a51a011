/*
 * Form item for a date field that submits the date as text and can return to the date it was built
 * with.
 */
using System.Xml.Linq;

namespace LordeLor
{
    internal class DateFormItem : FormItem
    {
        public System.DateTime Date { get; set; }
        public System.DateTime InitialDate { get; }

        public DateFormItem(XElement element, string name, System.DateTime date) : base(element, name)
        {
            Date = date;
            InitialDate = date;
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            // The invariant format info keeps the output in the Gregorian year-month-day digit
            // layout whatever the device culture, so the same date always produces the same text.
            var value = Date.ToString("yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            return new[] { new FormParameter(Name, value, false) };
        }

        public override void Reset()
        {
            Date = InitialDate;
        }

        public override bool IsMatch(XElement element)
        {
            if (Element == null || element == null)
                return false;

            return Element.Name == element.Name && Name == element.AttributeAsString("name");
        }
    }
}
