/*
 * Form item for a year and month, held as a DateTime whose day and time are ignored on submit;
 * Reset returns it to the starting value.
 */
using System;
using System.Xml.Linq;

namespace LordeLor
{
    internal class YearMonthFormItem : FormItem
    {
        public DateTime Date { get; set; }
        public DateTime InitialDate { get; }

        public YearMonthFormItem(XElement element, string name, DateTime date) : base(element, name)
        {
            Date = date;
            InitialDate = date;
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            // Writes only the four-digit year and the two-digit month, joined by a hyphen, using
            // invariant format info so the device culture does not change the text.
            var value = Date.ToString("yyyy-MM", System.Globalization.DateTimeFormatInfo.InvariantInfo);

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
