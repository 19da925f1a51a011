/*
 * Renders a time input as an inline picker styled by the given font, showing two-digit 24-hour
 * hours and minutes, each followed by a literal character; once the view exists, its time is bound
 * two-way to a form item.
 */
using System;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    class RenderTime : Renderer, IFormItemBindable
    {
        public override Display Display => Display.Inline;

        string Name { get; }
        TimeSpan? InitialTime { get; }
        TimeSpan? MinimumTime { get; }
        TimeSpan? MaximumTime { get; }
        MesiaFont Font { get; }

        public RenderTime(XNode node, RendererCallback callback, string name, TimeSpan? initialTime, TimeSpan? minimumTime, TimeSpan? maximumTime, MesiaFont font)
            : base(node, callback)
        {
            Name = name;
            InitialTime = initialTime;
            MinimumTime = minimumTime;
            MaximumTime = maximumTime;
            Font = font;
        }

        protected override View CreateView()
        {
            var timePicker = new TimePicker
            {
                Format = "HH時mm分",
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes(),
            };

            // Without an initial time, the picker keeps its own default time.
            if (InitialTime.HasValue) timePicker.Time = InitialTime.Value;

            return timePicker;
        }

        public void BindFormItem(FormItem formItem)
        {
            // Calls before CreateView are ignored, as there is no picker to bind.
            if (formItem is null || View is null) return;

            var timeFormItem = formItem as TimeFormItem;
            var timePicker = View as TimePicker;

            timePicker.BindingContext = timeFormItem;
            // From here on, the form item's Time follows every user change, and changes to it
            // update the picker.
            timePicker.SetBinding(TimePicker.TimeProperty, "Time", BindingMode.TwoWay);
        }
    }
}
