/*
 * Renders a multi-select drop-down as a MultipleDropDownButton listing each option's Value, with
 * the selected options' indexes preselected. Showing and hiding the selection UI is handed to
 * Callback, and the button is widened to fit the longest option. BindFormItem binds the selected
 * indexes two-way to a MultipleDropDownFormItem.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;

namespace LordeLor
{
    internal class RenderMultipleDropDown : Renderer, IFormItemBindable
    {
        public override Display Display => Display.Inline;

        /// <summary>
        /// Resolved once through DependencyService when the class is first used, and shared by
        /// every instance.
        /// </summary>
        private static readonly IStringWidthCalculator StringWidthCalculator = DependencyService.Get<IStringWidthCalculator>();

        private string Name { get; set; }
        private IEnumerable<Option> Options { get; set; }
        private MesiaFont Font { get; }


        public RenderMultipleDropDown(XNode node, RendererCallback callback, string name, IEnumerable<Option> options, MesiaFont font)
            : base(node, callback)
        {
            Name = name;
            Options = options;
            Font = font;
        }

        protected override View CreateView()
        {
            var stringOptions = Options.Select(option => option.Value).ToArray();
            var selectedIndexes = Options.IndexesWhere(option => option.Selected);
            var button = new MultipleDropDownButton(stringOptions, selectedIndexes, 
                view => Callback.ShowMultipleSelection(view), () => Callback.HideMultipleSelection())
            {
                TextColor = Font.Color,
                FontSize = Font.FontSize.RawSize(),
                FontFamily = Font.FontFace.FontFamily(),
                FontAttributes = Font.FontStyle.FontAttributes()
            };
            button.Effects.Add(new FontSizeConversionEffect());
            // Measured at button.FontSize, which is already set above. Example: option widths 40,
            // 96 and 70 give 96, so WidthRequest becomes 128 with the added 32.
            var width = Options.Select(option => option.ToString()).Select(str => StringWidthCalculator.CalculateStringWidth(str, button.FontSize)).Max();
            button.WidthRequest = width + 32;

            return button;
        }

        public void BindFormItem(FormItem formItem)
        {
            if (formItem == null || View == null) return;
            var checkboxFormItem = formItem as MultipleDropDownFormItem;
            var button = View as MultipleDropDownButton;
            button.BindingContext = checkboxFormItem;
            button.SetBinding(MultipleDropDownButton.SelectedIndexesProperty, nameof(MultipleDropDownFormItem.SelectedIndexes), BindingMode.TwoWay);
        }
    }
}
