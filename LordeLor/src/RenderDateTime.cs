/*
 * Renders a date and time input as a horizontal stack holding a DatePicker and a TimePicker, both
 * styled from the same font. One optional initial value seeds both pickers, while the minimum and
 * maximum bound only the date. BindFormItem finds the pickers by type and binds them two-way to
 * the Date and Time of a single DateTimeFormItem.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderDateTime : Renderer, IFormItemBindable
    {
        public override Display Display => Display.Inline;

        private string Name { get; }
        private DateTime? InitialDateTime { get; }
        private DateTime? MinimumDateTime { get; }
        private DateTime? MaximumDateTime { get; }
        private MesiaFont Font { get; }


        public RenderDateTime(XNode node, RendererCallback callback, string name, DateTime? initialDateTime, DateTime? minimumDateTime, DateTime? maximumDateTime, MesiaFont font)
            : base(node, callback)
        {
            Name = name;
            InitialDateTime = initialDateTime;
            MinimumDateTime = minimumDateTime;
            MaximumDateTime = maximumDateTime;
            Font = font;
        }

        protected override View CreateView()
        {
            var datePicker = new DatePicker
            {
                Format = "yyyy年MM月dd日(ddd)",
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes()
            };
            if (InitialDateTime.HasValue) datePicker.Date = InitialDateTime.Value;
            // Minimum and maximum are applied to the date picker only; the time picker has no
            // range.
            if (MinimumDateTime.HasValue) datePicker.MinimumDate = MinimumDateTime.Value;
            if (MaximumDateTime.HasValue) datePicker.MaximumDate = MaximumDateTime.Value;

            var timePicker = new TimePicker
            {
                Format = "HH時mm分",
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes()
            };
            // Only the time of day is taken: an initial value at 14:30 sets this picker to 14:30,
            // while the date picker above receives the full value.
            if (InitialDateTime.HasValue) timePicker.Time = InitialDateTime.Value.TimeOfDay;

            var rootLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 8 };
            rootLayout.Children.Add(datePicker);
            rootLayout.Children.Add(timePicker);

            return rootLayout;
        }

        public void BindFormItem(FormItem formItem)
        {
            if (formItem == null || View == null) return;
            var dateTimeFormItem = formItem as DateTimeFormItem;
            var rootLayout = View as StackLayout;
            // Relies on the stack CreateView builds, which holds exactly one picker of each type.
            // First throws if none matches.
            var datePicker = rootLayout.Children.First(v => v is DatePicker) as DatePicker;
            var timePicker = rootLayout.Children.First(v => v is TimePicker) as TimePicker;
            datePicker.BindingContext = dateTimeFormItem;
            timePicker.BindingContext = dateTimeFormItem;
            datePicker.SetBinding(DatePicker.DateProperty, nameof(DateTimeFormItem.Date), BindingMode.TwoWay);
            timePicker.SetBinding(TimePicker.TimeProperty, nameof(DateTimeFormItem.Time), BindingMode.TwoWay);
        }
    }
}
