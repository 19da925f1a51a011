/*
 * Form item that combines a date and a separate time of day into one submitted value, and restores
 * both on Reset.
 */
using System;
using System.Xml.Linq;

namespace LordeLor
{
    internal class DateTimeFormItem : FormItem
    {
        public DateTime Date { get; set; }
        public DateTime InitialDate { get; }
        public TimeSpan Time { get; set; }
        public TimeSpan InitialTime { get; }

        public DateTimeFormItem(XElement element, string name, DateTime date, TimeSpan time) : base(element, name)
        {
            Date = date;
            InitialDate = date;
            Time = time;
            InitialTime = time;
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            // Joins date and time with one space; hh takes only the hours component of the
            // TimeSpan, so whole days are dropped: 1 day 9 hours 5 minutes gives 09:05 after the
            // date.
            var value = Date.ToString("yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo) + " " + Time.ToString(@"hh\:mm");

            return new[] { new FormParameter(Name, value, false) };
        }

        public override void Reset()
        {
            Date = InitialDate;
            Time = InitialTime;
        }

        public override bool IsMatch(XElement element)
        {
            if (Element == null || element == null)
                return false;

            return Element.Name == element.Name && Name == element.AttributeAsString("name");
        }
    }
}
