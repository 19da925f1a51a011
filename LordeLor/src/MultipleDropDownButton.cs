/*
 * Shows a list of choices as a button whose text sums up the chosen indexes. A tap hands a newly
 * built MultipleSelectionView to the caller's show action. Confirming in that view maps the
 * returned items back to positions in Values, stores them in SelectedIndexes, refreshes the text
 * and calls the hide action, while cancelling only hides it. Values and SelectedIndexes must stay
 * aligned, because each index is looked up in Values by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    class MultipleDropDownButton : Button
    {
        public IEnumerable<string> Values
        {
            get => (IEnumerable<string>)GetValue(ValuesProperty);
            set => SetValue(ValuesProperty, value);
        }
        public static readonly BindableProperty ValuesProperty =
            BindableProperty.Create(
                "Values",
                typeof(IEnumerable<string>),
                typeof(MultipleDropDownButton),
                default,
                BindingMode.TwoWay
            );

        public IEnumerable<int> SelectedIndexes
        {
            get => (IEnumerable<int>)GetValue(SelectedIndexesProperty);
            set => SetValue(SelectedIndexesProperty, value);
        }
        public static readonly BindableProperty SelectedIndexesProperty =
            BindableProperty.Create(
                "SelectedIndexes",
                typeof(IEnumerable<int>),
                typeof(MultipleDropDownButton),
                default,
                BindingMode.TwoWay
            );

        public Action<MultipleSelectionView> ShowSelectionView { get; }
        public Action HideSelectionView { get; }

        public MultipleDropDownButton(
            IEnumerable<string> values,
            IEnumerable<int> selectedIndexes,
            Action<MultipleSelectionView> showSelectionView,
            Action hideSelectionView)
        {
            Values = values;
            // selectedIndexes must be non-null, since UpdateText counts it before the constructor
            // returns.
            SelectedIndexes = selectedIndexes;
            ShowSelectionView = showSelectionView;
            HideSelectionView = hideSelectionView;
            Clicked += (sender, e) => OnClick();
            UpdateText();
        }

        void UpdateText()
        {
            var count = SelectedIndexes.Count();
            // Example: with Values A, B, C, the selection [2] shows C, no selection shows empty
            // text, and three selected shows 3項目.
            switch (count)
            {
            case 0:
                Text = "";
                break;

            case 1:
                Text = Values.ElementAt(SelectedIndexes.First());
                break;

            default:
                Text = $"{count}項目";
                break;
            }
        }

        void OnClick()
        {
            var items = Values
                .Select((value, index) =>
                {
                    var isSelected = SelectedIndexes.Contains(index);
                    return new MultipleSelectionItem(value, isSelected);
                })
                .ToArray();
            var view = new MultipleSelectionView(
                items: items,
                completion: selectedItems =>
                {
                    // Items are matched by reference, because MultipleSelectionItem doesn't
                    // override Equals, so the view has to hand back the same instances it got in
                    // items.
                    SelectedIndexes = items.IndexesWhere(item => selectedItems.Contains(item));
                    UpdateText();
                    HideSelectionView();
                },
                cancelHandler: HideSelectionView
            );
            ShowSelectionView(view);
        }
    }
}
