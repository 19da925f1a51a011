/*
 * Renders a year-and-month choice as an inline picker over every month between a minimum and a
 * maximum date. The constructor fills in missing bounds, drops an initial date outside them and
 * picks the starting item. CreateView builds the picker from these, keeps SelectedItem in step
 * with user choices and sizes the picker from a fixed-length sample string. BindFormItem links the
 * picker's year-month to a form item's Date.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    class RenderYearMonth : Renderer, IFormItemBindable
    {
        static readonly IStringWidthCalculator StringWidthCalculator = DependencyService.Get<IStringWidthCalculator>();

        public override Display Display => Display.Inline;

        string Name { get; }
        DateTime? InitialDate { get; }
        DateTime MinimumDate { get; }
        DateTime MaximumDate { get; }
        System.Collections.Generic.List<YearMonth> Items { get; }
        YearMonth SelectedItem { get; set; }
        MesiaFont Font { get; }

        public RenderYearMonth(XNode node, RendererCallback callback, string name, DateTime? initialDate, DateTime? minimumDate, DateTime? maximumDate, MesiaFont font)
            : base(node, callback)
        {
            Name = name;
            InitialDate = initialDate;
            // With only a maximum given, the minimum is 200 years before it; with neither bound
            // given, it is 100 years before now, and the maximum line mirrors this.
            MinimumDate = minimumDate ?? (maximumDate?.AddYears(-200) ?? DateTime.Now.AddYears(-100));
            MaximumDate = maximumDate ?? (minimumDate?.AddYears(200) ?? DateTime.Now.AddYears(100));
            Font = font;

            Items = YearMonth.Between(MinimumDate, MaximumDate).ToList();

            // An initial date that IsBetween rejects is treated as absent rather than shown.
            if (InitialDate != null && !InitialDate.Value.IsBetween(MinimumDate, MaximumDate))
            {
                InitialDate = null;
            }

            SelectedItem = InitialSelectedItem();
        }

        protected override View CreateView()
        {
            var picker = new YearMonthPicker(InitialDate, MinimumDate, MaximumDate)
            {
                ItemsSource = Items,
                SelectedItem = SelectedItem,
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes(),
            };

            // The user's choice is mapped back to its Items entry by index.
            picker.SelectedIndexChanged += (sender, e) => SelectedItem = Items[picker.SelectedIndex]; ;

            picker.WidthRequest = CalculateWidthRequest(picker.FontSize);

            return picker;
        }

        YearMonth InitialSelectedItem()
        {
            if (InitialDate != null)
            {
                return new YearMonth(InitialDate.Value);
            }
            else
            {
                var todayYM = new YearMonth(DateTime.Now);
                // Otherwise the middle item is chosen, for example index 2 of 5 items, and an
                // empty list leaves no selection.
                if (Items.Contains(todayYM)) return todayYM;
                else if (Items.Count > 0) return Items[Items.Count / 2];
                else return null;
            }
        }

        double CalculateWidthRequest(double fontSize)
        {
            // The width is that of YearMonth.StringLength copies of one full-width character at
            // this font size.
            var chars = Enumerable.Range(0, YearMonth.StringLength).Select(arg => '亜').ToArray();
            return StringWidthCalculator.CalculateStringWidth(new string(chars), fontSize);
        }

        public void BindFormItem(FormItem formItem)
        {
            if (formItem is null || View is null) return;

            var yearMonthFormItem = formItem as YearMonthFormItem;
            var yearMonthPicker = View as YearMonthPicker;

            yearMonthPicker.BindingContext = yearMonthFormItem;
            yearMonthPicker.SetBinding(YearMonthPicker.SelectedYearMonthProperty, "Date", BindingMode.TwoWay);
        }
    }
}
