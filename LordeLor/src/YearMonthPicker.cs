/*
 * A picker over the months between a minimum and a maximum date that keeps SelectedYearMonth in
 * step with the chosen entry. The constructor fills in missing bounds, drops an initial date that
 * falls outside them and picks the starting month; after that, each index change is mapped back
 * through YearMonths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    class YearMonthPicker : Picker
    {
        public DateTime SelectedYearMonth
        {
            get => (DateTime)GetValue(SelectedYearMonthProperty);
            set => SetValue(SelectedYearMonthProperty, value);
        }
        public static readonly BindableProperty SelectedYearMonthProperty =
            BindableProperty.Create(
                "SelectedYearMonth",
                typeof(DateTime),
                typeof(YearMonthPicker),
                DateTime.Now,
                BindingMode.TwoWay
            );

        public DateTime? InitialDate { get; }

        public DateTime MinimumDate { get; }
        public DateTime MaximumDate { get; }

        IEnumerable<YearMonth> YearMonths { get; }
        
        public YearMonthPicker(DateTime? initialDate, DateTime? minimumDate, DateTime? maximumDate)
        {
            InitialDate = initialDate;
            // A missing bound is set 200 years from the other one, or 100 years either side of now
            // if both are missing; with only a maximum M, the range runs from M minus 200 years to
            // M.
            MinimumDate = minimumDate ?? maximumDate?.AddYears(-200) ?? DateTime.Now.AddYears(-100);
            MaximumDate = maximumDate ?? minimumDate?.AddYears(200) ?? DateTime.Now.AddYears(100);
            YearMonths = YearMonth.Between(MinimumDate, MaximumDate);
            if (InitialDate?.IsBetween(MinimumDate, MaximumDate) == false)
            {
                InitialDate = null;
            }

            SelectedYearMonth = InitialSelectedYearMonth().ToDateTime();
            SelectedIndexChanged += (sender, e) =>
            {
                SelectedYearMonth = YearMonths.ElementAt(SelectedIndex).ToDateTime();
            };
        }

        YearMonth InitialSelectedYearMonth()
        {
            if (InitialDate.HasValue)
                return new YearMonth(InitialDate.Value);

            var now = new YearMonth(DateTime.Now);
            if (YearMonths.Contains(now))
                return now;

            if (YearMonths.Any())
                return YearMonths.ElementAt(YearMonths.Count() / 2);

            return null;
        }
    }
}
