/*
 * Form item for a time of day that submits hours and minutes and restores the starting time on
 * Reset.
 */
using System;
using System.Xml.Linq;

namespace LordeLor
{
    internal class TimeFormItem : FormItem
    {
        public TimeSpan Time { get; set; }
        public TimeSpan InitialTime { get; }

        public TimeFormItem(XElement element, string name, TimeSpan time) : base(element, name)
        {
            Time = time;
            InitialTime = time;
        }

        public override System.Collections.Generic.IEnumerable<FormParameter> Parameters()
        {
            // hh and mm give two-digit hours and minutes components; 9 hours 5 minutes gives
            // 09:05, and seconds and whole days are dropped.
            var value = Time.ToString(@"hh\:mm");

            return new[] { new FormParameter(Name, value, false) };
        }

        public override void Reset()
        {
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
