/*
 * Renders a DatePicker styled from the given font, applying the initial, minimum and maximum dates
 * only when they are present. BindFormItem then ties the picker's Date two-way to a DateFormItem
 * once the view exists.
 */
using System;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderDate : Renderer, IFormItemBindable
    {
        public override Display Display => Display.Inline;

        private string Name { get; }
        private DateTime? InitialDate { get; }
        private DateTime? MinimumDate { get; }
        private DateTime? MaximumDate { get; }
        private MesiaFont Font { get; }


        public RenderDate(XNode node, RendererCallback callback, string name, DateTime? initialDate, DateTime? minimumDate, DateTime? maximumDate, MesiaFont font)
            : base(node, callback)
        {
            Name = name;
            InitialDate = initialDate;
            MinimumDate = minimumDate;
            MaximumDate = maximumDate;
            Font = font;
        }

        protected override View CreateView()
        {
            var view = new DatePicker
            {
                Format = "yyyy年MM月dd日(ddd)",
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes()
            };
            // A missing value leaves the picker's own default for that property.
            if (InitialDate.HasValue) view.Date = InitialDate.Value;
            if (MinimumDate.HasValue) view.MinimumDate = MinimumDate.Value;
            if (MaximumDate.HasValue) view.MaximumDate = MaximumDate.Value;

            return view;
        }

        public void BindFormItem(FormItem formItem)
        {
            // Call after InitializeView; before then View is null and nothing is bound.
            if (formItem == null || View == null) return;
            var dateFormItem = formItem as DateFormItem;
            var datePicker = View as DatePicker;
            datePicker.BindingContext = dateFormItem;
            datePicker.SetBinding(DatePicker.DateProperty, nameof(DateFormItem.Date), BindingMode.TwoWay);
        }
    }
}
